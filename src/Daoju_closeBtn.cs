/*
 * Passes a click to UIController.instance.closeBtnClick to handle.
 */
using UnityEngine;

public class Daoju_closeBtn : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.closeBtnClick();
    }
}
