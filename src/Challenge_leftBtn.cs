/*
 * Passes a click to UI_playing.instance.challenge_leftBtnClick to handle.
 */
using UnityEngine;

public class Challenge_leftBtn : MonoBehaviour {

	void OnClick()
    {
        UI_playing.instance.challenge_leftBtnClick();
    }
}
