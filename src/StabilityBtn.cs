/*
 * Passes a click to UIController.instance.stabilityBtnClick to handle.
 */
using UnityEngine;

public class StabilityBtn : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.stabilityBtnClick();
	}
}
