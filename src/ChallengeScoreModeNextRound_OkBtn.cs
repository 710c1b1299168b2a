/*
 * Passes a click to UIController.instance.challengeScoreModeOkBtnClick to handle.
 */
using UnityEngine;

public class ChallengeScoreModeNextRound_OkBtn : MonoBehaviour
{
    void OnClick()
    {
        UIController.instance.challengeScoreModeOkBtnClick();
    }
}
