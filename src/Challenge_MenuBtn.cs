/*
 * Passes a click to UIController.instance.challengemodeMenuBtnClick to handle.
 */
using UnityEngine;

public class Challenge_MenuBtn : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.challengemodeMenuBtnClick();
    }
}
