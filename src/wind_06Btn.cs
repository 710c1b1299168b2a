/*
 * Passes a click to UIController.instance.wind_06BtnClick to handle.
 */
using UnityEngine;

public class wind_06Btn : MonoBehaviour {


	
    void OnClick()
    {
        UIController.instance.wind_06BtnClick();
    }
}
