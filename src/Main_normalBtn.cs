/*
 * Passes a click to UI_playing.instance.main_NormalBtnClick to handle.
 */
using UnityEngine;

public class Main_normalBtn : MonoBehaviour {

	
	void OnClick()
    {
        UI_playing.instance.main_NormalBtnClick();
    }
}
