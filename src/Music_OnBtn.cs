/*
 * Passes a click to UI_playing.instance.option_MusicOnClick to handle.
 */
using UnityEngine;

public class Music_OnBtn : MonoBehaviour {


	
    void OnClick()
    {
        UI_playing.instance.option_MusicOnClick();
    }
}
