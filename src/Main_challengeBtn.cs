/*
 * Calls main_ChallengeBtnClick, and only after that clears GameDate.isBonusLevel.
 */
using UnityEngine;

public class Main_challengeBtn : MonoBehaviour {

	void OnClick()
    {
        UI_playing.instance.main_ChallengeBtnClick();
        GameDate.isBonusLevel = false;
    }
}
