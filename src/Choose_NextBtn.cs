/*
 * On click, runs choose_NextBtnClick first, then shows LevelsPnl.
 */
using UnityEngine;

public class Choose_NextBtn : MonoBehaviour {


    void OnClick()
    {
        UI_playing.instance.choose_NextBtnClick();
        LevelsPnl.instance.ShowLevelsPnl();
    }
}
