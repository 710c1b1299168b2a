/*
 * Holds the game's logic state in static fields, so every script reads and changes the same single
 * value.
 */
using UnityEngine;
public class GameState //游戏逻辑状态
{
    public enum State
    {
        Null,
        Prepare,
        NormalLevel,
        Pause,
        GoldLevel,
        GameOver,
        PassLevel,
        Tutorial,
        GoldLevelOver,
        ChallengeModeOver,
        ChallengeScoreModeOver,
        TwoPlayerModeOver

    };

    /// <summary>
    /// Starts as Null until other code assigns a state.
    /// </summary>
    public static State state = State.Null;


    public static State preState;
}
