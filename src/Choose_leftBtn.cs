/*
 * Passes a click to UI_playing.instance.choose_leftBtnClick to handle.
 */
using UnityEngine;

public class Choose_leftBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.choose_leftBtnClick();
    }
}
