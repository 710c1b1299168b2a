/*
 * Passes a click to UI_playing.instance.option_SoundOnClick to handle.
 */
using UnityEngine;

public class Sound_OnBtn : MonoBehaviour {

	
	void OnClick()
    {
        UI_playing.instance.option_SoundOnClick();
    }
}
