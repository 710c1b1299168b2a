/*
 * Passes a click to UI_playing.instance.challenge_playBtnClick to handle.
 */
using UnityEngine;

public class Challenge_playBtn : MonoBehaviour {

	void OnClick()
    {
        UI_playing.instance.challenge_playBtnClick();
    }
}
