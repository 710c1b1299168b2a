/*
 * Passes a click to UI_playing.instance.shop_daojuAnClick to handle.
 */
using UnityEngine;

public class Shop_daojuAnBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.shop_daojuAnClick();
    }
}
