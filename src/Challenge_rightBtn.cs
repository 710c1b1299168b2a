/*
 * Passes a click to UI_playing.instance.challenge_rightBtnClick to handle.
 */
using UnityEngine;

public class Challenge_rightBtn : MonoBehaviour {

	void OnClick()
    {
        UI_playing.instance.challenge_rightBtnClick();
    }
}
