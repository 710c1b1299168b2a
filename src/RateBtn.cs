/*
 * Forwards a rate-button click to OnGoRateBtnClick on the shared UI_playing instance.
 */
using UnityEngine;

public class RateBtn : MonoBehaviour {

	public void OnClick()
    {
        UI_playing.instance.OnGoRateBtnClick();
    }
}
