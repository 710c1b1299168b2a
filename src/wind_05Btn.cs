/*
 * Passes a click to UIController.instance.wind_05BtnClick to handle.
 */
using UnityEngine;

public class wind_05Btn : MonoBehaviour {

	

    void OnClick()
    {
        UIController.instance.wind_05BtnClick();
    }
}
