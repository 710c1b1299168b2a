/*
 * Declares ball colours and the sound identifiers passed to AudioCtroller.instance.playClip, such
 * as the button click sound.
 */
using UnityEngine;

/// <summary>
/// Declaration order gives Red 0, Yellow 1 and Blue 2 as underlying values.
/// </summary>
public enum BallType
{
    Red,
    Yellow,
    Blue,
}

public enum AudioName
{
    _audiomainMenuBgMusic,
    _audiobutton,
    _audiodailyCoins,
    _audiochallengeLevelChange,
    _audioGameSceneBgMusic_shejianchang,
    _audioGameSceneBgMusic_shulin,
    _audioGameSceneBgMusic_xuedi,
    _audioGameSceneBgMusic_shamo,
    _audioarrowShoot,
    _audioarrowShootSlow,
    _audioarrow_hitBull,
    _audioarrow_hitBullEye,
    _audioarrow_hitBalloon,
    _audiolagong,
    _audiowin,
    _audiofail,
    _audiobird1,
    _audiobird2,
    _audiobird3,
    _audioEquip,
    _audioPenalty,
    _audioBearDeath,
    _audioStagDeath,
}
