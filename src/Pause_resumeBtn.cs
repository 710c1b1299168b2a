/*
 * Passes a click to UIController.instance.pause_resumeBtnClick to handle.
 */
using UnityEngine;

public class Pause_resumeBtn : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.pause_resumeBtnClick();
    }
}
