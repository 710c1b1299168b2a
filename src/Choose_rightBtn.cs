/*
 * Passes a click to UI_playing.instance.choose_rightBtnClick to handle.
 */
using UnityEngine;

public class Choose_rightBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.choose_rightBtnClick();
    }
}
