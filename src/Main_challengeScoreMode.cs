/*
 * Calls main_ChallengeScoreModeBtnClick, and only after that clears GameDate.isBonusLevel.
 */
using UnityEngine;

public class Main_challengeScoreMode : MonoBehaviour {

	
	void OnClick()
    {
        UI_playing.instance.main_ChallengeScoreModeBtnClick();
        GameDate.isBonusLevel = false;
    }
}
