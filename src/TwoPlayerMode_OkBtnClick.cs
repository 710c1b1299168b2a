/*
 * Passes a click to UIController.instance.twoPlayerModeOkBtnClick to handle.
 */
using UnityEngine;

public class TwoPlayerMode_OkBtnClick : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.twoPlayerModeOkBtnClick();
    }
}
