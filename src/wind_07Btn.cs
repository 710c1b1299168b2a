/*
 * Passes a click to UIController.instance.wind_07BtnClick to handle.
 */
using UnityEngine;

public class wind_07Btn : MonoBehaviour {


	
	void OnClick()
    {
        UIController.instance.wind_07BtnClick();
    }
}
