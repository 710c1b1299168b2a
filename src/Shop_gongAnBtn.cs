/*
 * Passes a click to UI_playing.instance.shop_gongAnClick to handle.
 */
using UnityEngine;

public class Shop_gongAnBtn : MonoBehaviour {


    void OnClick()
    {
        UI_playing.instance.shop_gongAnClick();
    }
}
