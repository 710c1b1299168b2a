/*
 * Passes a click to UI_playing.instance.shop_upgradeBtnClick to handle.
 */
using UnityEngine;

public class shop_UpgradeBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.shop_upgradeBtnClick();
    }
}
