/*
 * Passes a click to UI_playing.instance.choose_fanhuiBtnClick to handle.
 */
using UnityEngine;

public class Choose_fanhuiBtn : MonoBehaviour {

	void OnClick()
    {
        UI_playing.instance.choose_fanhuiBtnClick();
    }
}
