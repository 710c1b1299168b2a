/*
 * Passes a click to UIController.instance.wind_01BtnClick to handle.
 */
using UnityEngine;

public class wind_01Btn : MonoBehaviour {


    void OnClick()
    {
        UIController.instance.wind_01BtnClick();
    }
}
