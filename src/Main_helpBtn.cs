/*
 * Passes a click to UI_playing.instance.main_HelpBtnClick to handle.
 */
using UnityEngine;

public class Main_helpBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.main_HelpBtnClick();
    }
}
