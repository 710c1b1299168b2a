/*
 * Passes a click to UIController.instance.challengemodeShopBtnClick to handle.
 */
using UnityEngine;

public class Challenge_ShopBtn : MonoBehaviour {

	
    void OnClick()
    {
        UIController.instance.challengemodeShopBtnClick();
    }
}
