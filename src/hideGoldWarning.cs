/*
 * Hides the not-enough-gold warning through UI_playing when clicked.
 */
using UnityEngine;

public class hideGoldWarning : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.hideWarningGoldIsNotEnough();
    }
}
