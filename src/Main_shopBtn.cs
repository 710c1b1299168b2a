/*
 * Passes a click to UI_playing.instance.main_ShopBtnClick to handle.
 */
using UnityEngine;

public class Main_shopBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.main_ShopBtnClick();
    }
}
