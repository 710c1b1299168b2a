/*
 * Passes a click to UI_playing.instance.main_RateBtnClick to handle.
 */
using UnityEngine;

public class Main_rateBtn : MonoBehaviour {

    void OnClick()
    {
        UI_playing.instance.main_RateBtnClick();
    }
}
