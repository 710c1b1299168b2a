/*
 * Passes a click to UIController.instance.pause_musicOnClick to handle.
 */
using UnityEngine;

public class Pause_MusicOn : MonoBehaviour {


    void OnClick()
    {
        UIController.instance.pause_musicOnClick();
    }
}
