/*
 * Passes a click to UIController.instance.goldLevel_retryBtnClick to handle.
 */
using UnityEngine;

public class GoldLevel_retryBtn : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.goldLevel_retryBtnClick();
    }
}
