/*
 * Passes a click to UI_playing.instance.choose_unLockBtnClick to handle.
 */
using UnityEngine;

public class Choose_LockBtn : MonoBehaviour {

	void OnClick()
    {
        UI_playing.instance.choose_unLockBtnClick();
    }
}
