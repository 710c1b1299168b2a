/*
 * Passes a click to UIController.instance.pauseBtnClick to handle.
 */
using UnityEngine;

public class PauseBtnClick : MonoBehaviour {

	
	void OnClick()
    {
        UIController.instance.pauseBtnClick();
    }
}
