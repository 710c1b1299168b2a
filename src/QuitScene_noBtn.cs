/*
 * Passes a click to UI_playing.instance.quit_noBtnClick to handle.
 */
using UnityEngine;

public class QuitScene_noBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.quit_noBtnClick();
    }
}
