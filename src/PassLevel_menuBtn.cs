/*
 * Passes a click to UIController.instance.passLevel_menuBtnClick to handle.
 */
using UnityEngine;

public class PassLevel_menuBtn : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.passLevel_menuBtnClick();
    }
}
