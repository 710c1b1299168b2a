/*
 * Passes a click to UI_playing.instance.option_closeBtnClick to handle.
 */
using UnityEngine;

public class Option_CloseBtn : MonoBehaviour {


    void OnClick()
    {
        UI_playing.instance.option_closeBtnClick();
    }
}
