/*
 * Passes a click to UIController.instance.passLevel_retryBtnClick to handle.
 */
using UnityEngine;

public class PassLevel_retryBtn : MonoBehaviour {


	
	void OnClick()
    {
        UIController.instance.passLevel_retryBtnClick();
    }
}
