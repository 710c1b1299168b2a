/*
 * Passes a click to UIController.instance.mission_offsetHide to handle.
 */
using UnityEngine;

public class misson_OkBtnClick : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.mission_offsetHide();
    }
}
