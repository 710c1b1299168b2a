/*
 * Passes a click to UIController.instance.pause_retryBtnClick to handle.
 */
using UnityEngine;

public class Pause_retryBtn : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.pause_retryBtnClick();
    }
}
