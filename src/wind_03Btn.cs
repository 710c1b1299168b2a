/*
 * Passes a click to UIController.instance.wind_03BtnClick to handle.
 */
using UnityEngine;

public class wind_03Btn : MonoBehaviour {


    void OnClick()
    {
        UIController.instance.wind_03BtnClick();
    }
}
