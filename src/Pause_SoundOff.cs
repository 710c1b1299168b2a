/*
 * Passes a click to UIController.instance.pause_soundOffClick to handle.
 */
using UnityEngine;

public class Pause_SoundOff : MonoBehaviour {


    void OnClick()
    {
        UIController.instance.pause_soundOffClick();
    }
}
