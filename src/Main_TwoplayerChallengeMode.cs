/*
 * Calls main_PlayerChallengeModeBtnClick, and only after that clears GameDate.isBonusLevel.
 */
using UnityEngine;

public class Main_TwoplayerChallengeMode : MonoBehaviour {
	

    void OnClick()
    {
        UI_playing.instance.main_PlayerChallengeModeBtnClick();
        GameDate.isBonusLevel = false;
    }
}
