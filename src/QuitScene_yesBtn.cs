/*
 * Passes a click to UI_playing.instance.quit_yesBtnClick to handle.
 */
using UnityEngine;

public class QuitScene_yesBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.quit_yesBtnClick();
    }
}
