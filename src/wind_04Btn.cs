/*
 * Passes a click to UIController.instance.wind_04BtnClick to handle.
 */
using UnityEngine;

public class wind_04Btn : MonoBehaviour {


    void OnClick()
    {
        UIController.instance.wind_04BtnClick();
    }
}
