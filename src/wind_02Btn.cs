/*
 * Passes a click to UIController.instance.wind_02BtnClick to handle.
 */
using UnityEngine;

public class wind_02Btn : MonoBehaviour {


    void OnClick()
    {
        UIController.instance.wind_02BtnClick();
    }
}
