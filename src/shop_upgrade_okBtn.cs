/*
 * Passes a click to UI_playing.instance.shop_upgrade_OkBtnClick to handle.
 */
using UnityEngine;

public class shop_upgrade_okBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.shop_upgrade_OkBtnClick();
    }
}
