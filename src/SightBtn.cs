/*
 * Passes a click to UIController.instance.sightBtnClick to handle.
 */
using UnityEngine;

public class SightBtn : MonoBehaviour {

	
	void OnClick()
    {
        UIController.instance.sightBtnClick();
    }
}
