/*
 * Passes a click to UI_playing.instance.shop_jueseAnClick to handle.
 */
using UnityEngine;

public class Shop_jueseAnBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.shop_jueseAnClick();
    }
}
