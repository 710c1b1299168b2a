/*
 * Passes a click to UIController.instance.failed_retryBtnClick to handle.
 */
using UnityEngine;

public class Failed_retryBtn : MonoBehaviour {


	
	void OnClick()
    {
        UIController.instance.failed_retryBtnClick();
    }
}
