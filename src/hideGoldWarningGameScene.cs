/*
 * Hides the not-enough-gold warning through UIController when clicked.
 */
using UnityEngine;

public class hideGoldWarningGameScene : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.hideWarningGoldIsNotEnough();
    }
}
