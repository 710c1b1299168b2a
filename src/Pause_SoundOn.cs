/*
 * Passes a click to UIController.instance.pause_soundOnClick to handle.
 */
using UnityEngine;

public class Pause_SoundOn : MonoBehaviour {


    void OnClick()
    {
        UIController.instance.pause_soundOnClick();
    }
}
