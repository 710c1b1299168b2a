/*
 * Passes a click to UI_playing.instance.option_MusicOffClick to handle.
 */
using UnityEngine;

public class Music_OffBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.option_MusicOffClick();
    }
}
