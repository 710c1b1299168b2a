/*
 * Passes a click to UI_playing.instance.option_SoundOffClick to handle.
 */
using UnityEngine;

public class Sound_OffBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.option_SoundOffClick();
    }
}
