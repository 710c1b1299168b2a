/*
 * Passes a click to UIController.instance.pause_musicOffClick to handle.
 */
using UnityEngine;

public class Pause_MusicOff : MonoBehaviour {

    void OnClick()
    {
        UIController.instance.pause_musicOffClick();
    }
}
