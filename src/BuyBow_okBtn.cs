/*
 * Passes a click to UIController.instance.buyBowDialogeOkBtnClick to handle.
 */
using UnityEngine;

public class BuyBow_okBtn : MonoBehaviour
{
    void OnClick()
    {
        UIController.instance.buyBowDialogeOkBtnClick();
    }
}
