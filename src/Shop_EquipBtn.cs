/*
 * Passes a click to UI_playing.instance.shop_equipBtnClick to handle.
 */
using UnityEngine;

public class Shop_EquipBtn : MonoBehaviour {


	
    void OnClick()
    {
        UI_playing.instance.shop_equipBtnClick();
    }
}
