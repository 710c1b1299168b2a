/*
 * Passes a click to UI_playing.instance.shop_upgrade_CloseBtnClick to handle.
 */
using UnityEngine;

public class shop_upgrade_closeBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.shop_upgrade_CloseBtnClick();
    }
}
