/*
 * Passes a click to UI_playing.instance.shop_leftBtnClick to handle.
 */
using UnityEngine;

public class Shop_leftBtn : MonoBehaviour {


    void OnClick()
    {
        UI_playing.instance.shop_leftBtnClick();
    }
}
