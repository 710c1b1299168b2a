/*
 * Passes a click to UIController.instance.windDecreaseBtnClick to handle.
 */
using UnityEngine;

public class Wind_DecreastBtn : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.windDecreaseBtnClick();
	}
}
