/*
 * Passes a click to UI_playing.instance.shop_rightBtnClick to handle.
 */
using UnityEngine;

public class Shop_rightBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.shop_rightBtnClick();
    }
}
