/*
 * Passes a click to UIController.instance.buyBowDialogeCancleBtnClick to handle.
 */
using UnityEngine;

public class BuyBow_cancelBtn : MonoBehaviour
{
    void OnClick()
    {
        UIController.instance.buyBowDialogeCancleBtnClick();
    }
}
