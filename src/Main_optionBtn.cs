/*
 * Passes a click to UI_playing.instance.main_OptionBtnClick to handle.
 */
using UnityEngine;

public class Main_optionBtn : MonoBehaviour {

    void OnClick()
	{
        UI_playing.instance.main_OptionBtnClick();
	}
}
