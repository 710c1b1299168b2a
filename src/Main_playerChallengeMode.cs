/*
 * Calls main_PlayerChallengeModeBtnClick and leaves GameDate.isBonusLevel as it is.
 */
using UnityEngine;

public class Main_playerChallengeMode : MonoBehaviour {
	

    void OnClick()
    {
        UI_playing.instance.main_PlayerChallengeModeBtnClick();
    }
}
