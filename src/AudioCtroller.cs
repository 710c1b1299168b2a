/*
 * Plays, pauses and stops the game's sounds through one AudioSource per named child object, which
 * other code reaches through the static instance and an AudioName value. Awake finds the children
 * by name and caches their sources, and only after that does it set instance. Music tracks and the
 * three bird sounds play only while GameDate.musicOn is true; the other effects play only while
 * GameDate.soundOn is true. Which of the four game tracks a call touches comes from
 * GameDate.showWhichScene, or in challenge score mode from
 * ChallengeScoreModeController.roundLevel. The slow shot sound fades through a flag that stopClip
 * sets, playClip clears and Update reads.
 */
using UnityEngine;

public class AudioCtroller : MonoBehaviour {

    /// <summary>
    /// Child objects found by name in findChild; each exists here only to reach the AudioSource on
    /// it.
    /// </summary>
    private GameObject mainMenuBgMusic;
    private GameObject button;
    private GameObject dailyCoins;
    private GameObject challengeLevelChange;
    private GameObject GameSceneBgMusic_shejianchang;
    private GameObject GameSceneBgMusic_shulin;
    private GameObject GameSceneBgMusic_xuedi;
    private GameObject GameSceneBgMusic_shamo;
    private GameObject arrowShoot;
    private GameObject arrowShootSlow;
    private GameObject arrow_hitBull;
    private GameObject arrow_hitBullEye;
    private GameObject arrow_hitBalloon;
    private GameObject lagong;
    private GameObject win;
    private GameObject fail;
    private GameObject bird1;
    private GameObject bird2;
    private GameObject bird3;
    private GameObject equip;
    private GameObject Penalty;
    private GameObject stagDeath;
    private GameObject bearDeath;
    

    /// <summary>
    /// Cached sources, filled in Awake; every play, pause and stop goes through these. A child
    /// without an AudioSource leaves null here, and the first call that uses it throws.
    /// </summary>
    private AudioSource _audioSourcemainMenuBgMusic;
    private AudioSource _audioSourcebutton;
    private AudioSource _audioSourcedailyCoins;
    private AudioSource _audioSourcechallengeLevelChange;
    private AudioSource _audioSourceGameSceneBgMusic_shejianchang;
    private AudioSource _audioSourceGameSceneBgMusic_shulin;
    private AudioSource _audioSourceGameSceneBgMusic_xuedi;
    private AudioSource _audioSourceGameSceneBgMusic_shamo;
    private AudioSource _audioSourcearrowShoot;
    private AudioSource _audioSourcearrowShootSlow;
    private AudioSource _audioSourcearrow_hitBull;
    private AudioSource _audioSourcearrow_hitBullEye;
    private AudioSource _audioSourcearrow_hitBalloon;
    private AudioSource _audioSourcelagong;
    private AudioSource _audioSourcewin;
    private AudioSource _audioSourcefail;
    private AudioSource _audioSourcebird1;
    private AudioSource _audioSourcebird2;
    private AudioSource _audioSourcebird3;
    private AudioSource _audioSourceEquip;
    private AudioSource _audioSourcePenalty;
    private AudioSource _audioSourceBearDeath;
    private AudioSource _audioSourceStagDeath;

    /// <summary>
    /// While true, Update lowers the slow shot volume every frame. stopClip(_audioarrowShootSlow)
    /// sets it and playClip of the same sound clears it.
    /// </summary>
    private bool sollowMotionVolumeDown = false;
    /// <summary>
    /// Set in Awake; if several objects carry this component, the last one to run Awake is the one
    /// every caller reaches.
    /// </summary>
    public static AudioCtroller instance;

 
    /// <summary>
    /// findChild must run first, because the GetComponent calls below read the GameObject fields it
    /// fills. If any child is missing, findChild throws before instance is assigned.
    /// </summary>
    public void Awake()
    {
        findChild();
        instance = this;
        _audioSourcemainMenuBgMusic = mainMenuBgMusic.GetComponent<AudioSource>();
        _audioSourcebutton = button.GetComponent<AudioSource>();
        _audioSourcedailyCoins = dailyCoins.GetComponent<AudioSource>();
        _audioSourcechallengeLevelChange = challengeLevelChange.GetComponent<AudioSource>();
        _audioSourceGameSceneBgMusic_shejianchang = GameSceneBgMusic_shejianchang.GetComponent<AudioSource>();
        _audioSourceGameSceneBgMusic_shulin = GameSceneBgMusic_shulin.GetComponent<AudioSource>();
        _audioSourceGameSceneBgMusic_xuedi = GameSceneBgMusic_xuedi.GetComponent<AudioSource>();
        _audioSourceGameSceneBgMusic_shamo = GameSceneBgMusic_shamo.GetComponent<AudioSource>();
        _audioSourcearrowShoot = arrowShoot.GetComponent<AudioSource>();
        _audioSourcearrowShootSlow = arrowShootSlow.GetComponent<AudioSource>();
        _audioSourcearrow_hitBull = arrow_hitBull.GetComponent<AudioSource>();
        _audioSourcearrow_hitBullEye = arrow_hitBullEye.GetComponent<AudioSource>();
        _audioSourcearrow_hitBalloon = arrow_hitBalloon.GetComponent<AudioSource>();
        _audioSourcelagong = lagong.GetComponent<AudioSource>();
        _audioSourcewin = win.GetComponent<AudioSource>();
        _audioSourcefail = fail.GetComponent<AudioSource>();
        _audioSourcebird1 = bird1.GetComponent<AudioSource>();
        _audioSourcebird2 = bird2.GetComponent<AudioSource>();
        _audioSourcebird3 = bird3.GetComponent<AudioSource>();
        _audioSourceEquip = equip.GetComponent<AudioSource>();
        _audioSourcePenalty = Penalty.GetComponent<AudioSource>();
        _audioSourceBearDeath = bearDeath.GetComponent<AudioSource>();
        _audioSourceStagDeath = stagDeath.GetComponent<AudioSource>();


        
    }
    /// <summary>
    /// Starts the music that fits the loaded scene: Scene_UI gets the menu track, and Scene1 to
    /// Scene4 get a game track. In both cases playClip leaves an already playing track alone, and
    /// it stops the track when music is off.
    /// </summary>
    public void reset()
    {
        if (Application.loadedLevelName.CompareTo("Scene_UI")==0)
        {
            playClip(AudioName._audiomainMenuBgMusic);
        }
        if (Application.loadedLevelName.CompareTo("Scene1") == 0 || 
            Application.loadedLevelName.CompareTo("Scene2") == 0 ||
            Application.loadedLevelName.CompareTo("Scene3") == 0 ||
            Application.loadedLevelName.CompareTo("Scene4") == 0)
        {
            // The game track is picked by GameDate.showWhichScene, not by the scene name. Scene2
            // loaded with showWhichScene 0 plays shejianchang, and any value outside 0 to 3 plays
            // nothing.
            switch (GameDate.showWhichScene)
            {
                case 0: playClip(AudioName._audioGameSceneBgMusic_shejianchang);
                    break;
                case 1: playClip(AudioName._audioGameSceneBgMusic_shulin);
                    break;
                case 2: playClip(AudioName._audioGameSceneBgMusic_xuedi);
                    break;
                case 3: playClip(AudioName._audioGameSceneBgMusic_shamo);
                    break;
                default:
                    break;
            }
        }
    }
    
    /// <summary>
    /// Each frame takes 0.05 off the volume, so a full volume of 1 reaches 0 after 20 frames, about
    /// a third of a second at 60 frames per second. The source is never stopped here and keeps
    /// playing at the lowered volume.
    /// </summary>
    void Update()
    {
        if (sollowMotionVolumeDown)
        {
            _audioSourcearrowShootSlow.volume -= 0.05f;
        }
    }
    /// <summary>
    /// transform.Find looks for these exact, case-sensitive child names under this object, and
    /// several differ from the field names, such as ButtonClick for button. A missing child makes
    /// Find return null, and .gameObject then throws, which ends Awake early.
    /// </summary>
    public void findChild()
    {
        mainMenuBgMusic = transform.Find("Menu_bgMusic").gameObject;
        button = transform.Find("ButtonClick").gameObject;
        dailyCoins = transform.Find("dailyCoins").gameObject;
        challengeLevelChange = transform.Find("ChallengeLevelChange").gameObject;
        GameSceneBgMusic_shejianchang = transform.Find("GameScene_bgMusic_shejianchang").gameObject;
        GameSceneBgMusic_shulin = transform.Find("GameScene_bgMusic_shulin").gameObject;
        GameSceneBgMusic_xuedi = transform.Find("GameScene_bgMusic_xuedi").gameObject;
        GameSceneBgMusic_shamo = transform.Find("GameScene_bgMusic_shamo").gameObject;
        arrowShoot = transform.Find("ArrowShoot").gameObject;
        arrowShootSlow = transform.Find("ArrowShootSlow").gameObject;
        arrow_hitBull = transform.Find("Arrow_hitBull").gameObject;
        arrow_hitBullEye = transform.Find("Arrow_hitBullEye").gameObject;
        arrow_hitBalloon = transform.Find("Arrow_hitBalloon").gameObject;
        lagong = transform.Find("lagong").gameObject;
        win = transform.Find("win").gameObject;
        fail=transform.Find("fail").gameObject;
        bird1 = transform.Find("bird1").gameObject;
        bird2 = transform.Find("bird2").gameObject;
        bird3 = transform.Find("bird3").gameObject;
        equip=transform.Find("equip").gameObject;
        Penalty = transform.Find("Penalty").gameObject;
        stagDeath = transform.Find("StagDeath").gameObject;
        bearDeath = transform.Find("BearDeath").gameObject;
    }
    /// <summary>
    /// For the track that belongs to the current mode, records whether it was playing, then pauses
    /// it only if it was. A track that was not playing is left untouched.
    /// </summary>
    public void pause()
    {
        // Needs GameController.instance to exist already; the flag picks between the scene index
        // and the challenge round mapping.
        if (!GameController.instance.flag_challengeScoreModeOn)
        {
            switch (GameDate.showWhichScene)
            {
                case 0:
                    if (_audioSourceGameSceneBgMusic_shejianchang.isPlaying)
                    {
                        flag_gameSceneBgMusic_isPlaying = true;
                        _audioSourceGameSceneBgMusic_shejianchang.Pause();
                    }
                    else
                    {
                        flag_gameSceneBgMusic_isPlaying = false;
                    }
                    
                    break;
                case 1:
                    if (_audioSourceGameSceneBgMusic_shulin.isPlaying)
                    {
                        flag_gameSceneBgMusic_isPlaying = true;
                        _audioSourceGameSceneBgMusic_shulin.Pause();
                    }
                    else
                    {
                        flag_gameSceneBgMusic_isPlaying = false;
                    }
                    
                    break;
                case 2:
                    if (_audioSourceGameSceneBgMusic_xuedi.isPlaying)
                    {
                        flag_gameSceneBgMusic_isPlaying = true;
                        _audioSourceGameSceneBgMusic_xuedi.Pause();
                    }
                    else
                    {
                        flag_gameSceneBgMusic_isPlaying = false;
                    }
                    
                    break;
                case 3:
                    if (_audioSourceGameSceneBgMusic_shamo.isPlaying)
                    {
                        flag_gameSceneBgMusic_isPlaying = true;
                        _audioSourceGameSceneBgMusic_shamo.Pause();
                    }
                    else
                    {
                        flag_gameSceneBgMusic_isPlaying = false;
                    }
                    
                    break;
                default:
                    break;
            }
        }
        else//挑战模式
        {
            // Rounds cycle through the four tracks: round 1 gives 0, round 4 gives 3 and round 5
            // wraps to 0. A roundLevel of 0 gives -1 under C#'s remainder, which falls to default
            // and pauses nothing.
            switch ((ChallengeScoreModeController.roundLevel-1) % 4)
            {
                case 0:
                    if (_audioSourceGameSceneBgMusic_shejianchang.isPlaying)
                    {
                        flag_gameSceneBgMusic_isPlaying = true;
                        _audioSourceGameSceneBgMusic_shejianchang.Pause();
                    }
                    else
                    {
                        flag_gameSceneBgMusic_isPlaying = false;
                    }
                       
                    break;
                case 1:
                    if (_audioSourceGameSceneBgMusic_shulin.isPlaying)
                    {
                        flag_gameSceneBgMusic_isPlaying = true;
                        _audioSourceGameSceneBgMusic_shulin.Pause();
                    }
                    else
                    {
                        flag_gameSceneBgMusic_isPlaying = false;
                    }
                       
                    break;
                case 2:
                    if (_audioSourceGameSceneBgMusic_xuedi.isPlaying)
                    {
                        flag_gameSceneBgMusic_isPlaying = true;
                        _audioSourceGameSceneBgMusic_xuedi.Pause();
                    }
                    else
                    {
                        flag_gameSceneBgMusic_isPlaying = false;
                    }
                       
                    break;
                case 3:
                    if (_audioSourceGameSceneBgMusic_shamo.isPlaying)
                    {
                        flag_gameSceneBgMusic_isPlaying = true;
                        _audioSourceGameSceneBgMusic_shamo.Pause();
                    }
                    else
                    {
                        flag_gameSceneBgMusic_isPlaying = false;
                    }
                       
                    break;
                default:
                    break;
            }
        }
        // The birds are muted, not paused, so their playback keeps running silently until resume
        // unmutes them.
        _audioSourcebird1.mute = true;
        _audioSourcebird2.mute = true;
        _audioSourcebird3.mute = true;
        
    }
    /// <summary>
    /// Written by pause: true when the current game track was playing at the moment it was paused.
    /// </summary>
    private bool flag_gameSceneBgMusic_isPlaying = false;
    /// <summary>
    /// Calls Play on the track for the current mode, chosen the same way as in pause, but only
    /// while music is on. The bird sounds are unmuted either way.
    /// </summary>
    public void resume()
    {
        if (GameDate.musicOn == true)
        {
            if (!GameController.instance.flag_challengeScoreModeOn)
            {
                switch (GameDate.showWhichScene)
                {
                    case 0:
                         _audioSourceGameSceneBgMusic_shejianchang.Play();
                        break;
                    case 1:
                         _audioSourceGameSceneBgMusic_shulin.Play();
                        break;
                    case 2:
                        _audioSourceGameSceneBgMusic_xuedi.Play();
                        break;
                    case 3:
                        _audioSourceGameSceneBgMusic_shamo.Play();
                        break;
                    default:
                        break;
                }
            }
            else//挑战模式
            {
                switch ((ChallengeScoreModeController.roundLevel-1)%4)
                {
                    case 0:
                        _audioSourceGameSceneBgMusic_shejianchang.Play();
                        break;
                    case 1:
                        _audioSourceGameSceneBgMusic_shulin.Play();
                        break;
                    case 2:
                        _audioSourceGameSceneBgMusic_xuedi.Play();
                        break;
                    case 3:
                        _audioSourceGameSceneBgMusic_shamo.Play();
                        break;
                    default:
                        break;
                }
            }
        }
        _audioSourcebird1.mute = false;
        _audioSourcebird2.mute = false;
        _audioSourcebird3.mute = false;
    }
    public void retry()
    {
    }
    /// <summary>
    /// Music sources are set to volume 0.35 and effects to 1 each time they play, so a volume
    /// changed elsewhere is reset here. The music cases, the bird sounds and hitBullEye skip the
    /// call when their source is already playing, so repeated calls do not restart them. The other
    /// effects call Play again, which restarts a sound that is already playing.
    /// </summary>
    public void playClip(AudioName name)
    {
        switch (name)
        {
            case AudioName._audioBearDeath:
                if (GameDate.soundOn)
                {
                    _audioSourceBearDeath.volume = 1;
                    _audioSourceBearDeath.Play();
                    
                }
                break;

            case AudioName._audioStagDeath:
                if (GameDate.soundOn)
                {
                    _audioSourceStagDeath.volume = 1;
                    _audioSourceStagDeath.Play();
                    
                }
                break;

            // With music turned off, a play request stops the menu track instead. The same call
            // therefore also silences it after the setting changes.
            case AudioName._audiomainMenuBgMusic:
                if(GameDate.musicOn)
                 {
                     if (_audioSourcemainMenuBgMusic.isPlaying == false)
                     {
                         _audioSourcemainMenuBgMusic.volume = 0.35f;
                         _audioSourcemainMenuBgMusic.Play();
                     }
                 }
                 else
                 {
                     stopClip(AudioName._audiomainMenuBgMusic);

                 }
                        
                 break;
            // The button sound has no action, so requesting it does nothing.
            case AudioName._audiobutton:
                break;
            // Starts 0.2 seconds after the call.
            case AudioName._audiodailyCoins:
                if (GameDate.soundOn)
                {
                    _audioSourcedailyCoins.volume = 1;
                    _audioSourcedailyCoins.PlayDelayed(0.2f);
                    
                }
                else
                {

                }
                break;
            case AudioName._audiochallengeLevelChange:
                if (GameDate.soundOn)
                {
                    _audioSourcechallengeLevelChange.volume = 1;
                    _audioSourcechallengeLevelChange.Play();
                    
                }
                else
                {

                }
                break;
            case AudioName._audioGameSceneBgMusic_shejianchang:
                if (GameDate.musicOn)
                {
                    if (_audioSourceGameSceneBgMusic_shejianchang.isPlaying==false)
                    {
                        _audioSourceGameSceneBgMusic_shejianchang.volume = 0.35f;
                        _audioSourceGameSceneBgMusic_shejianchang.Play();
                    }
                }
                else
                {
                    stopClip(AudioName._audioGameSceneBgMusic_shejianchang);

                }
                break;
            case AudioName._audioGameSceneBgMusic_shulin:
                if (GameDate.musicOn)
                {
                    if (_audioSourceGameSceneBgMusic_shulin.isPlaying==false)
                    {
                        _audioSourceGameSceneBgMusic_shulin.volume = 0.35f;
                        _audioSourceGameSceneBgMusic_shulin.Play();
                    }
                }
                else
                {
                    stopClip(AudioName._audioGameSceneBgMusic_shulin);

                }
                break;
            case AudioName._audioGameSceneBgMusic_xuedi:
                if (GameDate.musicOn)
                {
                    if (_audioSourceGameSceneBgMusic_xuedi.isPlaying==false)
                    {
                        _audioSourceGameSceneBgMusic_xuedi.volume = 0.35f;
                        _audioSourceGameSceneBgMusic_xuedi.Play();
                    }
                }
                else
                {
                    stopClip(AudioName._audioGameSceneBgMusic_xuedi);

                }
                break;
            case AudioName._audioGameSceneBgMusic_shamo:
                if (GameDate.musicOn)
                {
                    if (_audioSourceGameSceneBgMusic_shamo.isPlaying==false)
                    {
                        _audioSourceGameSceneBgMusic_shamo.volume = 0.35f;
                        _audioSourceGameSceneBgMusic_shamo.Play();
                    }
                }
                else
                {
                    stopClip(AudioName._audioGameSceneBgMusic_shamo);

                }
                break;
            case AudioName._audioarrowShoot:
                if (GameDate.soundOn)
                {
                    _audioSourcearrowShoot.volume = 1;
                    _audioSourcearrowShoot.Play();
                }
                else
                {

                }
                break;
            // Clearing the fade flag and restoring volume 1 cancels any fade that is still running
            // from an earlier stopClip, so a new slow shot is heard at full volume.
            case AudioName._audioarrowShootSlow:
                if (GameDate.soundOn)
                {
                    sollowMotionVolumeDown = false;
                    _audioSourcearrowShootSlow.volume = 1;
                    _audioSourcearrowShootSlow.Play();
                }
                else
                {

                }
                break;
            case AudioName._audioarrow_hitBull:
                if (GameDate.soundOn)
                {
                    _audioSourcearrow_hitBull.volume = 1;
                    _audioSourcearrow_hitBull.Play();
                }
                else
                {

                }
                break;
            // Unlike the other hit sounds, this one plays only when the source is idle, so hits in
            // quick succession do not cut it off.
            case AudioName._audioarrow_hitBullEye:
                if (GameDate.soundOn)
                {
                    if (_audioSourcearrow_hitBullEye.isPlaying == false)
                    {
                        _audioSourcearrow_hitBullEye.volume = 1;
                        _audioSourcearrow_hitBullEye.Play();
                    }
                }
                else
                {

                }
                break;
            case AudioName._audioarrow_hitBalloon:
                if (GameDate.soundOn)
                {
                    _audioSourcearrow_hitBalloon.volume = 1;
                    _audioSourcearrow_hitBalloon.Play();
                }
                else
                {

                }
                break;
            case AudioName._audiolagong:
                if (GameDate.soundOn)
                {
                    _audioSourcelagong.volume = 1;
                    _audioSourcelagong.Play();
                }
                else
                {

                }
                break;
            case AudioName._audiowin:
                if (GameDate.soundOn)
                {
                    _audioSourcewin.volume = 1;
                    _audioSourcewin.Play();
                }
                else
                {

                }
                break;
            case AudioName._audiofail:
                if (GameDate.soundOn)
                {
                    _audioSourcefail.volume = 1;
                    _audioSourcefail.Play();
                }
                else
                {

                }
                break;
            // The bird sounds follow the music setting, not the sound setting, and do not restart
            // while playing.
            case AudioName._audiobird1:
                if (GameDate.musicOn)
                {
                    if (_audioSourcebird1.isPlaying==false)
                    {
                        _audioSourcebird1.volume = 1;
                        _audioSourcebird1.Play();
                    }
                }
                
                break;
            case AudioName._audiobird2:
                if (GameDate.musicOn)
                {
                    if (_audioSourcebird2.isPlaying==false)
                    {
                        _audioSourcebird2.volume = 1;
                        _audioSourcebird2.Play();
                    }
                }
                
                break;
            case AudioName._audiobird3:
                if (GameDate.musicOn)
                {
                    if (_audioSourcebird3.isPlaying==false)
                    {
                        _audioSourcebird3.volume = 1;
                        _audioSourcebird3.Play();
                    }
                }
                
                break;
            case AudioName._audioEquip:
                  if (GameDate.soundOn)
                {
                    _audioSourceEquip.volume = 1;
                    _audioSourceEquip.Play();
                }
                else
                {

                }
                break;

            case AudioName._audioPenalty:
                  if (GameDate.soundOn)
                {
                    _audioSourcePenalty.volume = 1;
                    _audioSourcePenalty.Play();
                }
                else
                {

                }
                break;
            
            default:
                break;
        }
    }
    /// <summary>
    /// Only the menu track, the four game tracks and lagong are actually stopped. Cases with an
    /// empty body, and sounds with no case such as the penalty and death sounds, are left playing.
    /// </summary>
    public void stopClip(AudioName name)
    {
        switch (name)
        {
            case AudioName._audiomainMenuBgMusic:
               _audioSourcemainMenuBgMusic.Stop();
               
                break;
            case AudioName._audiobutton:
                break;
            case AudioName._audiodailyCoins:
                break;
            case AudioName._audiochallengeLevelChange:
                break;
            case AudioName._audioGameSceneBgMusic_shejianchang:
                _audioSourceGameSceneBgMusic_shejianchang.Stop();
                break;
            case AudioName._audioGameSceneBgMusic_shulin:
                _audioSourceGameSceneBgMusic_shulin.Stop();
                break;
            case AudioName._audioGameSceneBgMusic_xuedi:
                _audioSourceGameSceneBgMusic_xuedi.Stop();
                break;
            case AudioName._audioGameSceneBgMusic_shamo:
                _audioSourceGameSceneBgMusic_shamo.Stop();
                break;
            case AudioName._audioarrowShoot:
                break;
            case AudioName._audioarrowShootSlow:
                // Starts the Update fade instead of stopping at once; playClip of the same sound
                // ends the fade.
                sollowMotionVolumeDown = true;
                break;
            case AudioName._audioarrow_hitBull:
                break;
            case AudioName._audioarrow_hitBullEye:
                break;
            case AudioName._audioarrow_hitBalloon:
                break;
            case AudioName._audiolagong:
                 _audioSourcelagong.Stop();
                break;
            case AudioName._audiowin:
                break;
            case AudioName._audiofail:
                break;
            case AudioName._audiobird1:
                break;
            case AudioName._audiobird2:
                break;
            case AudioName._audiobird3:
                break;
            case AudioName._audioEquip:
                break;
                
            default:
                break;
        }
    }
    /// <summary>
    /// Stops the game track chosen by GameDate.showWhichScene alone, without the challenge round
    /// mapping that pause and resume use.
    /// </summary>
    public void stopGameSceneClip()
    {
        switch (GameDate.showWhichScene)
        {
            case 0:
                _audioSourceGameSceneBgMusic_shejianchang.Stop();
                break;
            case 1:
                _audioSourceGameSceneBgMusic_shulin.Stop();
                break;
            case 2:
                _audioSourceGameSceneBgMusic_xuedi.Stop();
                break;
            case 3:
                _audioSourceGameSceneBgMusic_shamo.Stop();
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Stops all four game tracks whichever is playing; the menu track is not touched.
    /// </summary>
    public void stopAllBg()
    {
        _audioSourceGameSceneBgMusic_shejianchang.Stop();
        _audioSourceGameSceneBgMusic_shulin.Stop();
        _audioSourceGameSceneBgMusic_xuedi.Stop();
        _audioSourceGameSceneBgMusic_shamo.Stop();
    }
    public void stopAllClip()
    {
      
    }
}
