/*
 * Passes a click to UIController.instance.goldLevel_menuBtnClick to handle.
 */
using UnityEngine;

public class GoldLevel_menuBtn : MonoBehaviour {
    
    void OnClick()
    {
        UIController.instance.goldLevel_menuBtnClick();
    }
}
