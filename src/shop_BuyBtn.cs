/*
 * Passes a click to UI_playing.instance.shop_buyBtnClick to handle.
 */
using UnityEngine;

public class shop_BuyBtn : MonoBehaviour {


    void OnClick()
    {
        UI_playing.instance.shop_buyBtnClick();
    }
}
