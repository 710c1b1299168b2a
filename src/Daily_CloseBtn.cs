/*
 * Passes this object's OnClick message on to UI_playing's colseDailyBtnClick.
 */
using UnityEngine;

public class Daily_CloseBtn : MonoBehaviour {

	void OnClick()
    {
        UI_playing.instance.colseDailyBtnClick();
    }
}
