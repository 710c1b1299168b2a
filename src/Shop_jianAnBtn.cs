/*
 * Passes a click to UI_playing.instance.shop_jianAnClick to handle.
 */
using UnityEngine;

public class Shop_jianAnBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.shop_jianAnClick();
    }
}
