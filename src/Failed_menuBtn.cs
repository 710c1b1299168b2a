/*
 * Passes a click to UIController.instance.failed_menuBtnClick to handle.
 */
using UnityEngine;

public class Failed_menuBtn : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.failed_menuBtnClick();
    }
}
