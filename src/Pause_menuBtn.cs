/*
 * Passes a click to UIController.instance.pause_menuBtnClick to handle.
 */
using UnityEngine;

public class Pause_menuBtn : MonoBehaviour {


	void OnClick()
    {
        UIController.instance.pause_menuBtnClick();
    }
}
