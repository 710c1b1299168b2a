/*
 * Passes a click to UI_playing.instance.shop_InformationBtnClick to handle.
 */
using UnityEngine;

public class shop_InformationBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.shop_InformationBtnClick();
    }
}
