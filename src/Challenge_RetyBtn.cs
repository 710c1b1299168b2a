/*
 * Passes a click to UIController.instance.challengemodeRetyBtnClick to handle.
 */
using UnityEngine;

public class Challenge_RetyBtn : MonoBehaviour {

	void OnClick()
    {
        UIController.instance.challengemodeRetyBtnClick();
    }
}
