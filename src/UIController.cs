/*
 * Runs the in-game display and every overlay panel of an archery scene. That covers the shot
 * timer, wind readout, score and arrow counters, and mission briefing. It also covers the pass,
 * fail and bonus result panels, the pause menu, item purchase dialogs, challenge and two-player
 * result screens, and the loading bar. reset lays out the widgets for the active mode and re-arms
 * the one-shot flags. Update then polls every frame to animate the counters, run the shot
 * countdown and send the Escape key to whichever dialog is open. Other scripts call the public
 * show, judge and button methods, which write into GameDate, GameState, PlayerState and the
 * controller references. Every scene change takes one path: set the UI_playing target label, call
 * showLoading, then start loadScene, guarded by sceneLoadOnce.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class UIController : MonoBehaviour {

	/// <summary>
	/// Set in Awake so other scripts reach the active instance through UIController.instance; a
	/// second instance in the scene would overwrite it with itself.
	/// </summary>
	public static UIController instance;
	
	/// <summary>
	/// Controller references are assigned in the Inspector. Methods below dereference them without
	/// checks, so each one must be wired in every scene that uses this component.
	/// </summary>
	public PlayerAnimationCtroller playerCtrl;	
	public GameController gameCtrl;				
	public CameraController camCtrl;
    public ChallengeModeController challengeModeCtrl;
    public ChallengeScoreModeController challengeScoreModeCtrl;
    public TwoPlayerChallengeModeController twoPlayerModeCtrl;

    /// <summary>
    /// While true, and the game is in a normal, gold or tutorial state, Update counts timeToShoot
    /// down. resetTimeToShoot clears it, and this class never sets it true, so starting the
    /// countdown is up to callers.
    /// </summary>
    public bool bool_ToStartCountTime;
    /// <summary>
    /// Seconds left for the current shot. resetTimeToShoot sets it to 10, and Update pins it to 0
    /// once it falls below 0.1.
    /// </summary>
    private float timeToShoot;
	/// <summary>
	/// Makes playerCtrl.timeForShoot fire once per expiry. Each running frame sets it true, and it
	/// is cleared right after the call.
	/// </summary>
	private bool runOnce = false;

    /// <summary>
    /// Holds the three wind-strength icons that changeStrengthWind_tex picks from by index 0, 1 or
    /// 2.
    /// </summary>
    public Texture[] strength_wind_tex;
    public UITexture strength_wind;
    public UITexture wind_left;
    public UITexture wind_right;
    public UILabel wind_forceRangelabel;
    public UITexture timeCountTex;
	public UILabel timeShow;
	public UILabel score_title;
	public UILabel score;
    public UILabel scoreTarget;
    public UILabel arrow_CanUse;
    public UILabel arrow_MaxXieXian;
    public UILabel arrow_Max;
    public UITexture arrow_tex;
    public UILabel player1, player2;
    public UILabel CurrentPlayerInfoLabel;
    public GameObject black_bg_twoplayermode;

	/////mission panel
	private float currentScore;
	/// <summary>
	/// pre_Score is the displayed score, and it chases currentScore in Update. It rises one point
	/// per frame during play and four per frame on result screens, which gives a count-up effect.
	/// currentScore is the value it aims at.
	/// </summary>
	private float pre_Score;
	/// <summary>
	/// Displayed arrow count, kept as a float so Update can step it toward gameCtrl.arrow_InitCount
	/// in 0.15 steps. The label shows its truncated integer value.
	/// </summary>
	private float currentArrowCountCanUse;
	/// <summary>
	/// True while the mission briefing is open, so the next Escape closes the briefing before
	/// anything else.
	/// </summary>
	private bool mission_show;
	public GameObject	mission_offset;		public GameObject mission_blackbg;
	public UILabel 	mission_stageLabel;
	public UILabel 	mission_renwu01Label;	public UILabel 	mission_renwu01countLabel;
	public UILabel 	mission_renwu02Label;	public UILabel 	mission_renwu02countLabel;
	public UILabel 	mission_renwu03Label;	public UILabel 	mission_renwu03countLabel;
	public UILabel mission_medalScoreLabel;
	public UILabel mission_recordLabel;
    
    /// <summary>
    /// ------------mission archievedAnimation
    /// </summary>
    public GameObject missionArchieveAnimation;
    public UILabel missionWhichArchieved;
    /// <summary>
    /// Each of these three records that one mission row's achievement animation has already played
    /// in this attempt. This keeps every row to a single announcement; reset clears them.
    /// </summary>
    private bool flag_mission01ArchievedShow;
    private bool flag_mission02ArchievedShow;
    private bool flag_mission03ArchievedShow;
    /// <summary>
    /// The missed-arrows goal can only be settled at the end of an attempt. Instead of an immediate
    /// animation, its outcome is kept in these two flags and announced later by passCurrenLevel or
    /// failed.
    /// </summary>
    private bool flag_whetherHaveMissedArrowsMission;
    private bool flag_whetherMissedArrowsMissionArchieved;
    /// <summary>
    /// Announcement text for the missed-arrows goal, built in the current language when the goal is
    /// judged met.
    /// </summary>
    private string flag_MissedArrowMission;
    private Animator missionArchievedAnimator;
    /// <summary>
    /// Cleared whenever an achievement animation starts. passCurrenLevel and failed wait until it
    /// is true again before opening their panels. In this class only reset sets it back to true;
    /// being public, it can be reset from outside.
    /// </summary>
    public bool missionArchievedAnimatorPlayOver;
    /// <summary>
    /// Keeps the missed-arrows announcement to one play per attempt; reset clears it.
    /// </summary>
    private bool flag_showOnceMissionArrowMission;

	////passlevel panel
	private bool passLevel_showOnce;
	public GameObject 	passLevel_offset;		public GameObject passLevel_blackbg;
	public GameObject 	passLevel_StarBig_no1;		public GameObject 	passLevel_StarBig_no2;
	public GameObject 	passLevel_star_no1;
	public GameObject 	passLevel_star_no2;
	public GameObject 	passLevel_star_no3;
	public UILabel 		passLevel_renwu01Label;		public UILabel passLevel_renwu01countLabel;
	public UILabel 		passLevel_renwu02Label;		public UILabel passLevel_renwu02countLabel;
	public UILabel 		passLevel_renwu03Label;		public UILabel passLevel_renwu03countLabel;
	public UILabel 		passLevel_scoreGet;			public UITexture passLevel_newRecord;
	public UILabel 		passLevel_coinsGet; 		public UILabel passLevel_coinsCount;
	public GameObject 	passlevel_nextLevelBtn;

    ////goldLevelOver panel
	private bool goldLevelOver_showOnce;
	public GameObject goldLevelOver_offset;		public GameObject goldLevelOver_blackbg;
	public UILabel goldLevelOver_coinsGet;		public UILabel goldLevelOver_coinsCount;
    public UITexture goldLevel_titleTex;
    public UILabel goldLevel_goldGetLabel;
	public GameObject goldlevel_nextLevelBtn;
	public UITexture goldLevel_endGameLabel;

    public Texture goldLevel_endGameLabel_EnglishWin;
    public Texture goldLevel_endGameLabel_EnglishFail;
    public Texture goldLevel_endGameLabel_ChineseWin;
    public Texture goldLevel_endGameLabel_ChineseFail;

    /////failed panel
	private bool failed_showOnce;
	public GameObject failed_offset;		public GameObject failed_blackbg;
	public UILabel 	failed_renwu01Label;	public UILabel failed_renwu01countLabel;
	public UILabel failed_renwu02Label;   	public UILabel failed_renwu02countLabel;
	public UILabel failed_renwu03Label;     public UILabel failed_renwu03countLabel;
	public UILabel failed_coinsCount;        
	public GameObject failed_star_01;
	public GameObject failed_star_02;
	public GameObject failed_star_03;


	/// <summary>
	/// Counts pause toggles: an odd value means paused, an even one running. reset zeroes it, and
	/// pause_resumeBtnClick adds one so the parity stays in step with the panel.
	/// </summary>
	public int EscapeCount;
	/// <summary>
	/// While true, Escape and the pause button do nothing and Update hides the pause button.
	/// hide_DaojuAnchor, show_DaojuAnchor, showWhoseTrun and reset write it.
	/// </summary>
	private bool pauseNotWork;
	public GameObject pauseBtn;
	public GameObject pause_offset_normalLevel;	Animator pause_offset_normalLevelAnimator;
	public GameObject pause_offset_goldlevel;
	public GameObject pause_blackbg;
	public UILabel 	pause_renwu01Label;		public UILabel pause_renwu01countLabel;
	public UILabel pause_renwu02Label;		public UILabel pause_renwu02countLabel;
    public UILabel pause_renwu03Label; public UILabel pause_renwu03countLabel;
	public GameObject 	pause_star_01_bg;	
	public GameObject 	pause_star_01;
	public GameObject 	pause_star_02_bg;
	public GameObject 	pause_star_02;
	public GameObject 	pause_star_03_bg;
	public GameObject 	pause_star_03;

	public GameObject pause_musicOn_normalLevel;
	public GameObject pause_musicOff_normalLevel;
	public GameObject pause_soundOn_normalLevel;
	public GameObject pause_soundOff_normalLevel;
	public GameObject pause_musicOn_goldLevel;
	public GameObject pause_musicOff_goldLevel;
	public GameObject pause_soundOn_goldLevel;
	public GameObject pause_soundOff_goldLevel;

	
	/////export daoju UI
	private bool flag_showDaoju;
	/// <summary>
	/// Set when an item button or wind item is pressed, so the next Escape runs
	/// showDaoju_escapeBtnClick for the item named by current_DaojuBuy.
	/// </summary>
	private bool flag_buyDaojuDialogeShow;
	public GameObject daoju_Offset;
	public GameObject daoju_dialogeOffset;
	public GameObject daoju_qiansebg;
	public GameObject daoju_wind_decreaseBtn;
	public GameObject daoju_stability_Btn;
	public GameObject daoju_bowsight_Btn;
	public UITexture daoju_black_bg;
	public GameObject daoju_bluebg;
	public GameObject daoju_heidibg;
	public GameObject daoju_closeBtn;		public GameObject daoju_okBtn;
	public GameObject daoju_buy_bowSight;
	public GameObject daoju_buy_stability;
	public GameObject daoju_wind01;
	public GameObject daoju_wind02;
	public GameObject daoju_wind03;
	public GameObject daoju_wind04;
	public GameObject daoju_wind05;
	public GameObject daoju_wind06;
	public GameObject daoju_wind07;
    public GameObject daoju_oneMoreArrow;
    /// <summary>
    /// True while the one-more-arrow offer is open. Escape, the close button or closing a gold
    /// warning then decline the offer.
    /// </summary>
    private bool flag_buyOneMoreArrowDialogShow;
    /// <summary>
    /// Set once the extra arrow has been granted by the rewarded-video callback; reset clears it
    /// for the next attempt.
    /// </summary>
    public bool whether_hasBoughtOneMoreArrow;
	/// <summary>
	/// Key of the item the open dialog refers to: "BowSight", "Stability", "Wind-1" to "Wind-5"
	/// including the half steps, or "oneMoreArrow". okBtnClickCallBack, closeBtnClick and
	/// showDaoju_escapeBtnClick switch on it. A value that matches no case, such as the empty
	/// string reset stores, runs no item branch.
	/// </summary>
	private string current_DaojuBuy;
	public GameObject wind_buff;
	public UILabel wind_buff_num;
	public GameObject stability_buff;
	public GameObject bowSight_buff;
	public GameObject wind_blackbg_zhezhao;
	public GameObject stability_blackbg_zhezhao;
	public GameObject bowsight_blackbg_zhezhao;
	public GameObject windBtn_jia;
	public GameObject bowsightBtn_jia;
	public GameObject stabilityBtn_jia;
    ///fengsu UI
	public GameObject daojuWinds_offset;
	public UITexture[] daoju_winds;
	public GameObject wind_01_jia;
	public GameObject wind_02_jia;
	public GameObject wind_03_jia;
	public GameObject wind_04_jia;
	public GameObject wind_05_jia;
	public GameObject wind_06_jia;
	public GameObject wind_07_jia;
	
	/// <summary>
	/// reward UI
	/// </summary>
    public UILabel score_Get;
    public UILabel arrows_Add;
    public UILabel miss;
    public UILabel goldGet_label;
	public UITexture goldtex;
    public UILabel goldGet_jia;

	//////////tutorial mode UI
	public UITexture tutorialBlackBg;
	public UILabel step_01;
	public UILabel step_02;
	public UILabel step_03;
	public UITexture aimPoint;
	public UITexture finger;
	public UITexture black;
	/// <summary>
	/// tutorial over show logo
	/// </summary>
	public GameObject tutorialOverDialoge_offset;
	/// <summary>
	/// Lets Escape close the tutorial-over dialog only while that dialog is actually open.
	/// </summary>
	private bool flag_showTutorialOver;
    /// <summary>
    /// buy bow show warning
    /// </summary>
    public UILabel bowRangeWarning;
    public UITexture bowRangeWarningBg;
    public GameObject buyBowDialoge_offset;
    /// <summary>
    /// Once true, showBuyBowDialogeDelay no longer opens the buy-bow dialog. hideBuyBowDialoge sets
    /// it and reset clears it, so after one close the dialog stays suppressed for the rest of the
    /// attempt.
    /// </summary>
    public bool flag_buyBowDialogeShowOnce;
    /// <summary>
    /// True while the buy-bow dialog is up, so Escape can close it.
    /// </summary>
    private bool flag_showBowRangeWaring;

	////challenge mode UI
    public UILabel challengeModeScoreGet_label;
	public GameObject yourTurn_offset;
	public GameObject enemyTurn_offset;
	public UILabel enemyTurn_label;
	private bool challengeModeGameOver_showOnce;
	public GameObject challengeMode_blackbg;
	public GameObject challengeModeGameOver_offset;
	public UILabel challengeMode_title;
    public UILabel challengeMode_yourName;
    public UILabel challengeMode_yourScore;
    public UILabel challengeMode_enemyName;
	public UILabel challengeMode_enemyScore;
    public UILabel challengeMode_goldCount;
    public UILabel challengemode_coinsGet;

    ////challenge score mode UI
    public bool flag_showChallengeScoreModeNextRound;
    private bool challengeScoreModeGameOver_showOnce;
    public GameObject challengeScoreMode_blackbg;
    public GameObject challengeScoreMode_offset;
    public UILabel challengeScoreModeRoundLabel;
    /// <summary>
    /// Raised while the round or player-change panel is open and lowered when it is confirmed. This
    /// class only writes it.
    /// </summary>
    public bool flag_canNotResponseMove;

    /// <summary>
    /// two player mode UI
    /// </summary>
    private bool twoPlayerModeGameOver_showOnce;
    public UILabel twoPlayerModeWinOrLostLabel;
    public UILabel twoPlayerModePlayer1Score;
    public UILabel twoPlayerModePlayer2Score;
    public UILabel twoPlayerMode_goldCount;
    public GameObject twoPlayerMode_blackbg;
    public GameObject twoPlayerMode_offset;
    public GameObject twoPlayerModeChangePlayer_offset;
    public GameObject twoPlayerModeChangePlayer_blackbg;
    private bool flag_showTwoPlayerModeChangePlayer;
    public UILabel twoPlayerModeCoinsGet;
    /// <summary>
    /// Cached TweenScale of the current-player label, fetched on first use by
    /// twoPlayerModePlayerTurnChange. reset replays the tween only after it has been cached.
    /// </summary>
    private TweenScale twoPlayerModeCurrentPlayerInfo_tween;

    ////loading
    public GameObject loading_offset1, loading_offset2;
    public UITexture loading_jinduliang;
    /// <summary>
    /// Handle to the level load started by loadScene; its progress drives flag_jindu.
    /// </summary>
    private AsyncOperation async;
    /// <summary>
    /// Target percentage for the loading bar, taken from the load progress. flag_displayjindu
    /// climbs toward it one point per frame, so the bar moves smoothly even when progress jumps.
    /// </summary>
    private int flag_jindu = 0;
    private float flag_displayjindu = 0;
    /// <summary>
    /// While true, Update redraws the loading bar each frame from flag_displayjindu.
    /// </summary>
    private bool sceneToload = false;
    /// <summary>
    /// Guards every scene-changing button. reset sets it, and the first handler that starts
    /// loadScene clears it, so a second click cannot start a second load.
    /// </summary>
    private bool sceneLoadOnce;

    //////////////////control button work times
    private bool flag_ButtonWorkOnce;

    private int hideAnchor;
    private int showAnchor;
    private bool flag_hideWindBuffBuy;
    //////////ChallengeModeBtn gameObejct
    public GameObject challengeNextBtn;
    public GameObject challengeRetryBtn;
    public GameObject challengeMenuBtn;

    /////////gold warning
    public GameObject goldWarning_offset;
    /// <summary>
    /// True while the not-enough-gold warning is on screen, so Escape closes it and a pending
    /// one-more-arrow offer can be declined with it.
    /// </summary>
    private bool flag_goldWarning;

    /// <summary>
    /// Rating prompt opened by choose_jinbiBtnClick on selected presses.
    /// </summary>
    public GameObject RatePanel;

    /// <summary>
    /// Per-level mission table, assigned from GameDate.currenLevelData in reset. As read here,
    /// index 1 is the required score, 2 the 9-ring count, 3 the 10-ring count, 4 the missed-arrow
    /// limit, 5 the bull's-eye count and 6 the medal score. A zero in 2, 3 or 4 means that goal is
    /// not used. A zero-length table makes the mission readers skip their work.
    /// </summary>
    private int[] currenLevelData = new int[9];

    /// <summary>
    /// First tutorial step shows only the dark backdrop and the step 1 text. The aim point, finger
    /// and black overlay are hidden, and MoveSphere.is_Rotate is cleared.
    /// </summary>
    public void showStep1()
    {
        tutorialBlackBg.gameObject.SetActive(true);
        step_01.gameObject.SetActive(true);
        step_02.gameObject.SetActive(false);
        step_03.gameObject.SetActive(false);
        aimPoint.gameObject.SetActive(false);
        finger.gameObject.SetActive(false);
        black.gameObject.SetActive(false);
        MoveSphere.is_Rotate = false;
    }
    /// <summary>
    /// Replaces step 1 with step 2 and shows the aim point and finger. It also hides the step 3
    /// items and clears MoveSphere.is_Rotate, so it works when entered from step 3 as well as from
    /// step 1.
    /// </summary>
    public void showStep2()
    {
        step_03.gameObject.SetActive(false);
        black.gameObject.SetActive(false);
        MoveSphere.is_Rotate = false;

        step_01.gameObject.SetActive(false);
        step_02.gameObject.SetActive(true);
        aimPoint.gameObject.SetActive(true);
        finger.gameObject.SetActive(true);
    }
    /// <summary>
    /// Step 3 is the only tutorial step that turns MoveSphere.is_Rotate on. It adds the black
    /// overlay, while the aim point and finger stay visible from step 2.
    /// </summary>
    public void showStep3()
    {
        MoveSphere.is_Rotate = true;
        step_02.gameObject.SetActive(false);
        step_03.gameObject.SetActive(true);
        black.gameObject.SetActive(true);
    }
    /// <summary>
    /// Ends the tutorial overlay. The step 1 and step 2 labels are not touched because showStep2
    /// and showStep3 already hid them.
    /// </summary>
    public void hideStep3()
    {
        tutorialBlackBg.gameObject.SetActive(false);
        step_03.gameObject.SetActive(false);
        aimPoint.gameObject.SetActive(false);
        finger.gameObject.SetActive(false);
        black.gameObject.SetActive(false);
    }
    //------------------tutorial over
    public void showTutorialOverDialoge()
    {
        // Activates the dialog with every child, and sets flag_showTutorialOver so Update can send
        // Escape to it.
        tutorialOverDialoge_offset.SetActiveRecursively(true);
        flag_showTutorialOver = true;
    }
    /// <summary>
    /// OK button of the tutorial-over dialog. It clears GameDate.is_Tutorial and loads the main
    /// scene through the shared loading path. Repeat clicks are ignored once sceneLoadOnce is
    /// cleared.
    /// </summary>
    public void closeTutorialOverDialoge()
    {
        if (sceneLoadOnce)
        {
            flag_showTutorialOver = false;
            AudioCtroller.instance.stopGameSceneClip();
            AudioCtroller.instance.playClip(AudioName._audiobutton);
            GameDate.is_Tutorial = false;
            UI_playing.showWhichSceneLabel = "main_scene";          
            showLoading();
            sceneToload = true;
            StartCoroutine(loadScene());
            sceneLoadOnce = false;
        }
    }
    
    /// <summary>
    /// Escape variant of the close button. It does the same scene change without the click sound,
    /// and Update clears flag_showTutorialOver after calling it.
    /// </summary>
    private void TutorialOverDialogeEscapeBtnClick()
    {
        if (sceneLoadOnce)
        {
            AudioCtroller.instance.stopGameSceneClip();
            GameDate.is_Tutorial = false;
            UI_playing.showWhichSceneLabel = "main_scene";         
            showLoading();
            sceneToload = true;
            StartCoroutine(loadScene());
            sceneLoadOnce = false;
        }
    }

    //---------------------------reset property every time scene start
	public void reset ()
    {
        // Prepares the display for a fresh attempt. The order is: mode-specific layout, mission
        // text, the entry state (briefing, tutorial step or Prepare), then counters and one-shot
        // flags. currenLevelData is assigned first because read_CurrentLevelMission reads it.
        hideAnchor = 0; showAnchor = 0;
        flag_hideWindBuffBuy = false;
		flag_showDaoju = false;
		flag_buyDaojuDialogeShow = false;
        flag_showBowRangeWaring = false;
        flag_buyOneMoreArrowDialogShow = false;
        currenLevelData = GameDate.currenLevelData;
        hideLoading();

        // Gold level: hides the score, target and max-arrow labels and shows the gold readout.
        // hide_DaojuAnchor blocks pause for the whole bonus level, and the bow-range warning is
        // rechecked after its 0.8 s delay.
        if (gameCtrl.flag_goldLevel)
        {
            score.gameObject.SetActive(false);
            scoreTarget.gameObject.SetActive(false);
            score_title.gameObject.SetActive(false);
            arrow_MaxXieXian.gameObject.SetActive(false);
            arrow_Max.gameObject.SetActive(false);
            challengeModeScoreGet_label.gameObject.SetActive(false);
            goldLevel_titleTex.gameObject.SetActive(true);
            goldLevel_goldGetLabel.gameObject.SetActive(true);
            showWhichWindBuff();
            hide_DaojuAnchor();
            judgeGravityWhetherOn();
        }
        else
        {
            // Challenge mode: the score shows through challengeModeScoreGet_label. arrow_CanUse
            // moves to x 120 because the slash and max labels are hidden.
            if (gameCtrl.flag_challengeModeOn)
            {
                score.gameObject.SetActive(false);
                scoreTarget.gameObject.SetActive(false);
                score_title.gameObject.SetActive(false);
                arrow_MaxXieXian.gameObject.SetActive(false);
                arrow_Max.gameObject.SetActive(false);
                goldLevel_titleTex.gameObject.SetActive(false);
                goldLevel_goldGetLabel.gameObject.SetActive(false);
                challengeModeScoreGet_label.gameObject.SetActive(true);
                arrow_CanUse.transform.localPosition = new Vector3(120f, -55f, -5f);
                showWhichWindBuff();
            }
            else if (gameCtrl.flag_challengeScoreModeOn)
            {
                // Score challenge keeps the score and max labels but hides the slash between them.
                // In this mode Update writes round text into arrow_CanUse and the arrow stock into
                // arrow_Max.
                arrow_MaxXieXian.gameObject.SetActive(false);
            }
            else if (gameCtrl.flag_TwoPlayerModeOn)
            {
                // Two-player mode hides every single-player counter and the wind readout and shows
                // both players' labels. The turn tween is replayed only if an earlier turn change
                // has cached it.
                score.gameObject.SetActive(false);
                scoreTarget.gameObject.SetActive(false);
                score_title.gameObject.SetActive(false);
                arrow_Max.gameObject.SetActive(false);
                arrow_CanUse.gameObject.SetActive(false);
                arrow_tex.gameObject.SetActive(false);
                strength_wind.gameObject.SetActive(false);
                wind_right.gameObject.SetActive(false);
                wind_forceRangelabel.gameObject.SetActive(false);
                player1.gameObject.SetActive(true);
                player2.gameObject.SetActive(true);
                CurrentPlayerInfoLabel.gameObject.SetActive(true);
                if (twoPlayerModeCurrentPlayerInfo_tween == null) {

                }
                else {
                    twoPlayerModePlayerTurnChange();
                }
                
                // The opening labels use the real scores; Update later rewrites them every frame
                // from the counting player1Score_pre and player2Score_pre.
                if (GameDate.showEnglishVersion) {
                    player1.text = "Player 1  " + twoPlayerModeCtrl.player1Score;
                    player2.text = "Player 2  " + twoPlayerModeCtrl.player2Score;
                }
                else {
                    player1.text = "玩家1  " + twoPlayerModeCtrl.player1Score;
                    player2.text = "玩家2  " + twoPlayerModeCtrl.player2Score;
                } 
            }
            else
            {
                // Normal levels: explicit positions restore the arrow row, which challenge mode
                // moves. English text moves the slash to x 152. arrow_Max shows
                // gameCtrl.arrow_MaxCount.
                score.gameObject.SetActive(true);
                scoreTarget.gameObject.SetActive(true);
                score_title.gameObject.SetActive(true);
                challengeModeScoreGet_label.gameObject.SetActive(false);
                arrow_MaxXieXian.gameObject.SetActive(true);
                arrow_Max.gameObject.SetActive(true);
                arrow_CanUse.transform.localPosition = new Vector3(104f, -55f, -5f);
                arrow_Max.transform.localPosition = new Vector3(160f, -55f, -5f);
                arrow_tex.transform.localPosition = new Vector3(127f, -55f, -2f);
				if (GameDate.showEnglishVersion)
				{
					arrow_MaxXieXian.transform.localPosition = new Vector3(152f, -55f, -5f);
				}
				arrow_Max.text = gameCtrl.arrow_MaxCount.ToString(); 
                goldLevel_titleTex.gameObject.SetActive(false);
                goldLevel_goldGetLabel.gameObject.SetActive(false);
                showWhichWindBuff();
            }
            // Every non-gold mode starts with the bow sight and stability buffs off and pause
            // allowed.
            hideBowSight();
            hideStability();
            show_DaojuAnchor();
        }

        read_CurrentLevelMission();

        // Outside the tutorial, special modes go straight to Prepare, while normal levels open the
        // mission briefing first. mission_offsetShow sets PlayerState to Null, so play waits until
        // the briefing is closed.
        if (!GameDate.is_Tutorial)
        {
            if (gameCtrl.flag_goldLevel || gameCtrl.flag_challengeModeOn || gameCtrl.flag_challengeScoreModeOn || gameCtrl.flag_TwoPlayerModeOn)
            {
                // The tutorial's first step is shown on the first play of challenge score mode and
                // two-player mode. Normal levels show it only after the mission panel is closed,
                // in mission_offsetHide.
                if (gameCtrl.flag_challengeScoreModeOn || gameCtrl.flag_TwoPlayerModeOn)
                {
                    if (GameDate.firstPlay)
                    {
                        showStep1();
                    }
                }
                PlayerState.state = PlayerState.State.Prepare;
            }
            else
            {
                mission_offsetShow();
                mission_show = true;
            }
        }
        else
        {
            // The tutorial starts at step 1 and is immediately ready to shoot.
            showStep1();
            PlayerState.state = PlayerState.State.Prepare;
        }

        resetTimeToShoot();

        // Score challenge carries its score across rounds. GameDate.require_Score and both display
        // values restart from GameDate.ChallengeScoreModeScore instead of 0, so the counter does
        // not count up from zero each round.
        if (!gameCtrl.flag_challengeScoreModeOn)
        {
            currentScore = 0;
            pre_Score = 0;
        }
        else
        {
            GameDate.require_Score = (int)GameDate.ChallengeScoreModeScore;
            currentScore = GameDate.ChallengeScoreModeScore;
            pre_Score = currentScore;
        }
			// The displayed arrow count starts equal to the real one, so entering a level shows no
			// count-up.
			currentArrowCountCanUse = 	gameCtrl.arrow_InitCount;
			// Re-arms the once-per-attempt flags of the timer, result panels, pause, dialogs and
			// loading so the next attempt can show each of them again.
			runOnce = true;
			passLevel_showOnce = true;
			failed_showOnce = true;
			goldLevelOver_showOnce = true;
			EscapeCount = 0;
            challengeModeGameOver_showOnce = true;
            current_DaojuBuy = string.Empty;
            whether_hasBoughtOneMoreArrow = false;
            // The pause button is shown and pause allowed again, undoing hide_DaojuAnchor or an
            // opponent's turn from the previous attempt.
            pauseBtn.SetActive(true);
            pauseNotWork = false;
            flag_buyBowDialogeShowOnce = false;
            challengeScoreModeGameOver_showOnce = true;
            twoPlayerModeGameOver_showOnce = true;
            // Loading state is cleared so Update stops drawing the bar, and sceneLoadOnce
            // re-enables the scene-change buttons.
            sceneToload = false;
            flag_jindu = 0;
            flag_displayjindu = 0;

            sceneLoadOnce = true;

            // Mission announcement state starts empty, so every goal can be announced once in the
            // new attempt.
            flag_mission01ArchievedShow = false;
            flag_mission02ArchievedShow = false;
            flag_mission03ArchievedShow = false;
            flag_whetherHaveMissedArrowsMission = false;
            flag_whetherMissedArrowsMissionArchieved = false;
            flag_MissedArrowMission = string.Empty;
            missionArchievedAnimator = missionArchieveAnimation.GetComponent<Animator>();
            // Starts true so passCurrenLevel and failed can proceed when no achievement animation
            // has played.
            missionArchievedAnimatorPlayOver = true;
            flag_showOnceMissionArrowMission = false;
            pause_offset_normalLevelAnimator = pause_offset_normalLevel.GetComponent<Animator>();

            flag_ButtonWorkOnce = false;
        
    }

	/// <summary>
	/// Publishes the instance and hides the item panels. Unity calls Awake before Start, so other
	/// scripts can use UIController.instance from their Start.
	/// </summary>
	void Awake ()
    {
		instance = this;
		hide_DaojuUI();
	}

	
	/// <summary>
	/// Shows one wind arrow (dir true for right, false for left) and the force as an absolute
	/// value, for example -2.5 displays "2.5". Two-player mode leaves the wind readout untouched
	/// because reset hid it.
	/// </summary>
	public void changeWindForce (bool dir,float value)
    {
		if(!gameCtrl.flag_TwoPlayerModeOn)
        {
			if(dir){
				wind_left.gameObject.SetActive(false);
				wind_right.gameObject.SetActive(true);
			}else{
				wind_right.gameObject.SetActive(false);
				wind_left.gameObject.SetActive(true);
			}
			wind_forceRangelabel.text = Mathf.Abs(value).ToString();
		}
	}

    /// <summary>
    /// Re-arms the 10-second shot timer without starting it: bool_ToStartCountTime is cleared, the
    /// text reads "10.0", and the bar returns to its full 335 × 15 size with full UV.
    /// </summary>
    public void resetTimeToShoot()
    {
		bool_ToStartCountTime = false;
		timeToShoot = 10f;
		timeShow.text = "10.0";
		timeCountTex.transform.localScale = new Vector3(335f,15f,1f);
		timeCountTex.uvRect = new Rect(0,0,1,1);
	}

	/// <summary>
	/// Copies GameDate.require_Score into currentScore, which Update's pre_Score then counts up to.
	/// Score challenge also stores the value in GameDate.ChallengeScoreModeScore so reset can
	/// restore it in the next round.
	/// </summary>
	public void changeScore ()
    {
		if (!gameCtrl.flag_challengeScoreModeOn)
        {
			currentScore = GameDate.require_Score; 
		}else{
			currentScore = GameDate.require_Score;
			GameDate.ChallengeScoreModeScore = currentScore;
		}
	}

    /// <summary>
    /// Chooses one of three wind-strength icons by index 0 to 2; any other value leaves the current
    /// texture in place.
    /// </summary>
    public void changeStrengthWind_tex(int num)
    {
        if (num == 0)
        {
            strength_wind.mainTexture = strength_wind_tex[0];
        }
        else if (num == 1)
        {
            strength_wind.mainTexture = strength_wind_tex[1];
        }
        else if (num == 2)
        {
            strength_wind.mainTexture = strength_wind_tex[2];
        }
    }

	/// <summary>
	/// Runs every frame, in this order: loading bar, pause button visibility, Escape routing, score
	/// and arrow count-up, the shot countdown, and the faster count-up on result screens.
	/// </summary>
	void Update ()
    {
        if (sceneToload)
        {
            // flag_displayjindu is a percentage. For example, 45 gives a UV width of 0.45 and an x
            // scale of 399 × 45 / 100 = 179.55.
            loading_jinduliang.uvRect = new Rect(0, 0, flag_displayjindu/ 100, 1);
            loading_jinduliang.transform.localScale = new Vector3(399 * flag_displayjindu / 100,40,1);
        }

        //skip dialoge
        if (!flag_showChallengeScoreModeNextRound && !flag_showTwoPlayerModeChangePlayer)
        {
            // The pause button follows pauseNotWork, except while the round or player-change panel
            // is open, because those panels hide the button themselves.
            if (pauseNotWork)
            {
                pauseBtn.SetActive(false);
            }
            else
            {
                pauseBtn.SetActive(true);
            }
        }

        //skip tutorial over dialog
        if (GameState.state == GameState.State.Tutorial && Input.GetKeyUp(KeyCode.Escape) && flag_showTutorialOver)
        {
            // The flag is cleared after the call, so a later Escape cannot enter this branch
            // again.
            TutorialOverDialogeEscapeBtnClick();
            flag_showTutorialOver = false;
        }

        //skip buy bow warning dialoge
        if (flag_showBowRangeWaring && Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape closes the buy-bow dialog and its warning without the click sound.
            buyBowDialogeEscapeBtnClick();
            flag_showBowRangeWaring = false;
        }

        //skip buy onemorearrow dialoge
        if (flag_buyOneMoreArrowDialogShow && Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape declines the one-more-arrow offer and closes any gold warning shown with it.
            // Outside challenge mode the attempt ends with GameOver. In challenge mode the turn
            // passes to the opponent, with the same steps as closeBtnClick.
            if (flag_goldWarning)
            {
                hideWarningGoldIsNotEnoughEscape();
                flag_goldWarning = false;
            }
            daoju_oneMoreArrow.SetActive(false);
            if (!gameCtrl.flag_challengeModeOn)
                GameState.state = GameState.State.GameOver;
            else
            {
                // The player's score must be read before challengeModeChangeTurnScoreClear zeroes
                // GameDate.require_Score.
                gameCtrl.challengeMode_playerScore = GameDate.require_Score;
                challengeModeCtrl.playerTurn = false;
                challengeModeChangeTurnScoreClear();
                challengeModeNextTurn();
                challengeModeCtrl.showWhoseTurn();
                gameCtrl.currentModelChildDestroy();
                gameCtrl.arrowStorageCtrl.reset();
                gameCtrl.isGravityOn = false;
            }
            flag_buyOneMoreArrowDialogShow = false;
        }

        //skip dialoge
        if (GameState.state != GameState.State.GameOver && GameState.state != GameState.State.PassLevel)
        {
            // The order of checks is: mission briefing first, then any open item, gold-warning,
            // round or player-change dialogs, all closed by one press. Only when none is open does
            // Escape toggle pause. Result states skip this whole block.
            if (!pauseNotWork && Input.GetKeyUp(KeyCode.Escape))
            {
                if (mission_show)
                {
                    mission_offsetHideEscape();
                    mission_show = false;
                }
                else if(flag_showDaoju || flag_buyDaojuDialogeShow || flag_goldWarning
                    || flag_showChallengeScoreModeNextRound || flag_showTwoPlayerModeChangePlayer)
                {
                    if (flag_showDaoju)
                    {
                        daoju_BlackbgClick();
                        flag_showDaoju = false;
                    }
                    if (flag_buyDaojuDialogeShow)
                    {
                        showDaoju_escapeBtnClick();
                        flag_buyDaojuDialogeShow = false;
                    }
                    if (flag_goldWarning)
                    {
                        hideWarningGoldIsNotEnoughEscape();
                        flag_goldWarning = false;
                    }
                    if (flag_showChallengeScoreModeNextRound)
                    {
                        challengeScoreModeOkBtnClick();
                        flag_showChallengeScoreModeNextRound = false;
                    }
                    if (flag_showTwoPlayerModeChangePlayer)
                    {
                        twoPlayerModeOkBtnClick();
                        flag_showTwoPlayerModeChangePlayer = false;
                    }
                }
                else
                {
                    pauseEscapse();
                }
            }
        }

        // The round and player-change panels also close on Escape when the block above is skipped,
        // either in a result state or while pauseNotWork is set. When the block above did close
        // them, it already cleared the flag, so they are not confirmed twice.
        if (flag_showChallengeScoreModeNextRound && Input.GetKeyUp(KeyCode.Escape))
        {
            challengeScoreModeOkBtnClick();
            flag_showChallengeScoreModeNextRound = false;
        }

        if (flag_showTwoPlayerModeChangePlayer && Input.GetKeyUp(KeyCode.Escape))
        {
            twoPlayerModeOkBtnClick();
            flag_showTwoPlayerModeChangePlayer = false;
        }

        // Score count-up: pre_Score climbs one point per frame, so 27 to 30 takes three frames. If
        // pre_Score is above currentScore, it drops straight to it.
        if (!gameCtrl.flag_TwoPlayerModeOn)
        {
            if (pre_Score < currentScore)
            {
                pre_Score += 1;
            }
            else
            {
                pre_Score = currentScore;
            }
        }

        // The same count-up runs per player in two-player mode. The label also shows whose turn it
        // is and their shot number, for example "Player1 - 3 shoot!".
        if (gameCtrl.flag_TwoPlayerModeOn)
        {
            if (twoPlayerModeCtrl.player1Score_pre < twoPlayerModeCtrl.player1Score)
            {
                twoPlayerModeCtrl.player1Score_pre += 1;
            }
            else
            {
                twoPlayerModeCtrl.player1Score_pre = twoPlayerModeCtrl.player1Score;
            }

            if (twoPlayerModeCtrl.player2Score_pre < twoPlayerModeCtrl.player2Score)
            {
                twoPlayerModeCtrl.player2Score_pre += 1;
            }
            else
            {
                twoPlayerModeCtrl.player2Score_pre = twoPlayerModeCtrl.player2Score;
            }
			if (GameDate.showEnglishVersion) {
                player1.text = "Player1  " + (int)(twoPlayerModeCtrl.player1Score_pre);
				player2.text = "Player2  " + (int)(twoPlayerModeCtrl.player2Score_pre);

                if (twoPlayerModeCtrl.player1Turn) {
                    CurrentPlayerInfoLabel.text = "Player1 - " + twoPlayerModeCtrl.player1ShootCount + " shoot!";
                }
                else {
                    CurrentPlayerInfoLabel.text = "Player2 - " + twoPlayerModeCtrl.player2ShootCount + " shoot!";
                }
			}
			else {
                player1.text = "玩家1  " + (int)(twoPlayerModeCtrl.player1Score_pre);
				player2.text = "玩家2  " + (int)(twoPlayerModeCtrl.player2Score_pre);

                if (twoPlayerModeCtrl.player1Turn) {
                    CurrentPlayerInfoLabel.text = "玩家1  第" + twoPlayerModeCtrl.player1ShootCount + "次射击!";
                }
                else {
                    CurrentPlayerInfoLabel.text = "玩家2  第" + twoPlayerModeCtrl.player2ShootCount + "次射击!";
                }
			}
        }

        if (gameCtrl.flag_goldLevel)
        {
            // Gold levels show the counted value as gold earned.
            goldLevel_goldGetLabel.text = ((int)pre_Score).ToString();
        }
        else
        {
            if (!gameCtrl.flag_challengeModeOn)
            {
                score.text = ((int)pre_Score).ToString();
                if (!gameCtrl.flag_challengeScoreModeOn)
                {
                    // Normal levels show the target from currenLevelData[1], for example "  /
                    // 120".
                    scoreTarget.text = "  / " + currenLevelData[1];
                }
                else
                {
                   
                    // Score challenge shows the stored record as the target. Once the mode is
                    // over, the label is no longer rewritten, so it keeps the record as it stood
                    // during play.
                    if (GameState.state != GameState.State.ChallengeScoreModeOver) {
                         scoreTarget.text = "  / " + GameDate.ChallengeScoreModeRecord;
                    }
                   
                }
            }
            else
            {
                challengeModeScoreGet_label.text = ((int)pre_Score).ToString();
            }
        }
        
		// The displayed arrow count climbs 0.15 per frame. A rise from 5 to 7 takes 14 frames
		// (5.00, 5.15, … 6.95, 7.10) before it clamps to 7. A drop below the displayed value is
		// shown at once through the else branch.
		if (currentArrowCountCanUse < gameCtrl.arrow_InitCount){
			currentArrowCountCanUse +=0.15f;
		}else{
			currentArrowCountCanUse = gameCtrl.arrow_InitCount;
		}

        if (!gameCtrl.flag_challengeScoreModeOn)
        {
            arrow_Max.text = gameCtrl.arrow_MaxCount.ToString();
            arrow_CanUse.text = ((int)currentArrowCountCanUse).ToString();
        }
        else
        {
            if (GameDate.showEnglishVersion) {
               
                // Score challenge shows the round and arrows shot instead of the count; round 2
                // after 4 arrows reads "R2-4A". arrow_Max then holds the arrow stock.
                arrow_CanUse.text = "R" + ChallengeScoreModeController.roundLevel + "-" + ChallengeScoreModeController.arrowShootCount + "A";
            }else
            {
                
                arrow_CanUse.text = ChallengeScoreModeController.roundLevel + "轮-" + ChallengeScoreModeController.arrowShootCount + "支";
            }
            arrow_Max.text = gameCtrl.arrow_InitCount.ToString();
        }

        // The countdown runs only in normal, gold and tutorial play, and stops once PlayerState
        // reaches Over.
        if (GameState.state == GameState.State.NormalLevel || GameState.state == GameState.State.GoldLevel || GameState.state ==GameState.State.Tutorial)
        {
			if (PlayerState.state !=  PlayerState.State.Over)
            {
				if(bool_ToStartCountTime)
                {
					if(timeToShoot >= 0.1f)
                    {
						runOnce = true;
						timeToShoot -= Time.deltaTime;
						if (timeToShoot == 10f)
                        {
							timeShow.text = "10.0";
						}
                        else if ( timeToShoot.ToString().Length >= 4)
                        {
							// The display keeps the first three characters of the remaining time,
							// so 7.4321 becomes "7.4".
							timeShow.text = timeToShoot.ToString().Remove(3);
						}
					}
                    else
                    {
						// On expiry playerCtrl.timeForShoot is called once, then the time is
						// pinned at 0 and shows "0.0".
						if(runOnce){
							playerCtrl.timeForShoot ();
							runOnce = false;
						}
						timeToShoot = 0;
						timeShow.text = "0.0";
					}
					// Timer bar fraction is timeToShoot × 0.1, where 10 seconds gives the full
					// bar. Example: 4.2 s left gives a uvRect width of 0.42 and an x scale of 335
					// × 0.42 = 140.7. After the countdown reaches zero, the 0 written above
					// collapses the bar.
					timeCountTex.uvRect = new Rect(0,0,timeToShoot * 0.1f * 10 / 10,1);
					timeCountTex.transform.localScale = new Vector3(335f*timeToShoot * 0.1f*10/10,15f,0);
				}
			}
		}

        // On result screens outside gold, challenge and score-challenge modes, the score counts up
        // four points per frame to finish quickly. An arrow surplus above the real count drains
        // 0.3 per frame.
        if (GameState.state == GameState.State.GameOver || GameState.state == GameState.State.PassLevel)
        {
            if (!gameCtrl.flag_goldLevel && !gameCtrl.flag_challengeModeOn && !gameCtrl.flag_challengeScoreModeOn)
            {
                if (pre_Score < currentScore)
                {
                    pre_Score += 4;
                }
                else
                {
                    pre_Score = currentScore;
                }
                score.text = ((int)pre_Score).ToString();
                if (currentArrowCountCanUse > gameCtrl.arrow_InitCount)
                {
                    currentArrowCountCanUse -= 0.3f;
                }
                arrow_CanUse.text = ((int)currentArrowCountCanUse).ToString();
            }
        }
	}

    //-----------------UI scene loading-----------------
    IEnumerator loadScene()
    {
        // Loads Scene_UI asynchronously with activation held back. While activation is off, the
        // progress value stops at 0.9, which lets the bar animate. The caller must set
        // UI_playing.showWhichSceneLabel before starting this coroutine.
        async = Application.LoadLevelAsync("Scene_UI");
        async.allowSceneActivation = false;
        while(async.progress < 0.9f)
        {
            // Progress becomes a whole percentage, so progress 0.42 lets the display climb to 42,
            // one point per frame.
            flag_jindu = (int)(async.progress * 100);
            while (flag_displayjindu < flag_jindu)
            {
                flag_displayjindu += 1;
                Debug.Log(flag_displayjindu);
                yield return new WaitForEndOfFrame();
            }
            yield return new WaitForEndOfFrame();
        }
        // Once the load is ready, the bar is finished up to 100 one point per frame, and only then
        // is the new scene allowed to activate.
        flag_jindu = 100;
        while (flag_displayjindu < flag_jindu)
        {
            flag_displayjindu += 1;
            yield return new WaitForEndOfFrame();
        }
        async.allowSceneActivation = true;
        yield return async;
    }

    /// <summary>
    /// Moves both loading panels into view at local y 0 and hides the ad bar. hideLoading parks the
    /// panels at y 3000.
    /// </summary>
    public void showLoading()
    {
        loading_offset1.transform.localPosition = new Vector3(0,0,-30);
        loading_offset2.transform.localPosition = new Vector3(0, 0, -30);
		Advertisement.Instance.HideAdmobBar();
    }

    public void hideLoading()
    {
        loading_offset1.transform.localPosition = new Vector3(0, 3000, -30);
        loading_offset2.transform.localPosition = new Vector3(0, 3000, -30);
    }


    /// <summary>
    /// judge whether to show bow sight
    /// </summary>
    public void judgeGravityWhetherOn()
    {
        // The check runs 0.8 s later in delay(), so gameCtrl.isGravityOn is read at that moment,
        // not at call time.
        StartCoroutine(delay());
    }

    /// <summary>
    /// Shows the bow-range warning and its backdrop only while gravity is on, and hides both
    /// otherwise.
    /// </summary>
    IEnumerator delay()
    {
        yield return new WaitForSeconds(0.8f);
        if (gameCtrl.isGravityOn)
        {
            bowRangeWarning.gameObject.SetActive(true);
            bowRangeWarningBg.gameObject.SetActive(true);
        }
        else
        {
            bowRangeWarning.gameObject.SetActive(false);
            bowRangeWarningBg.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the warning without touching the buy-bow dialog or its flags.
    /// </summary>
    public void hidebowRangeWarning()
    {
        bowRangeWarning.gameObject.SetActive(false);
        bowRangeWarningBg.gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the buy-bow dialog one second later through Invoke by method name. Renaming
    /// showBuyBowDialogeDelay without updating this string stops the dialog from opening.
    /// </summary>
    public void showBuyBowDialoge()
    {
        Invoke("showBuyBowDialogeDelay",1f);
    }

    public void showBuyBowDialogeDelay()
    {
        // Once hideBuyBowDialoge has run, the dialog stays suppressed until reset.
        if (!flag_buyBowDialogeShowOnce)
        {
            buyBowDialoge_offset.SetActiveRecursively(true);
            flag_showBowRangeWaring = true;
        }
    }

    /// <summary>
    /// Closing marks the dialog as shown, which keeps later delayed calls from reopening it.
    /// </summary>
    public void hideBuyBowDialoge()
    {
        buyBowDialoge_offset.SetActiveRecursively(false);
        flag_buyBowDialogeShowOnce = true;
    }
    
    /// <summary>
    /// Buy button: leaves for the shop. pre_showWhichSceneLabel records whether the shop should
    /// return to the challenge screen or to level choice. GameDate.saveShopParts(0) is called
    /// before the load begins.
    /// </summary>
    public void buyBowDialogeOkBtnClick()
    {
        if (sceneLoadOnce)
        {
            AudioCtroller.instance.stopGameSceneClip();
            AudioCtroller.instance.playClip(AudioName._audiobutton);
            if (gameCtrl.flag_challengeModeOn)
                UI_playing.pre_showWhichSceneLabel = "challenge";
            else
                UI_playing.pre_showWhichSceneLabel = "level_choose";
            UI_playing.showWhichSceneLabel = "shop_scene";
            GameDate.saveShopParts(0);
            showLoading();
            sceneToload = true;
            StartCoroutine(loadScene());
            sceneLoadOnce = false;
        }
    }

    /// <summary>
    /// Cancel closes the dialog and the warning and clears the Escape flag.
    /// </summary>
    public void buyBowDialogeCancleBtnClick()
    {
        AudioCtroller.instance.playClip(AudioName._audiobutton);
        hideBuyBowDialoge();
        bowRangeWarning.gameObject.SetActive(false);
        bowRangeWarningBg.gameObject.SetActive(false);
        flag_showBowRangeWaring = false;
    }

    /// <summary>
    /// Escape variant without the click sound; Update clears flag_showBowRangeWaring after it.
    /// </summary>
    private void buyBowDialogeEscapeBtnClick()
    {
        hideBuyBowDialoge();
        bowRangeWarning.gameObject.SetActive(false);
        bowRangeWarningBg.gameObject.SetActive(false);
    }

	public void add_ArrowAnimation (){
    }

    //read and show current level infomation
    public void read_CurrentLevelMission()
    {
        // Fills the briefing panel in the chosen language. Row 1 is always the score goal. Rows 2
        // and 3 take the first two goals set among 9-ring and 10-ring. When neither ring goal is
        // set, row 2 shows missed arrows and row 3 the bull's eye. Bull's eye is the fallback for
        // row 3, shown with [5] even if zero. For example, [2]=0, [3]=4, [4]=0 gives row 2 "More
        // Than 10 Rings 4" and row 3 the bull's eye count. An empty table leaves the labels
        // untouched.
        if (GameDate.showEnglishVersion)
        {
            if (currenLevelData.Length != 0)
            {
                mission_stageLabel.text = "STAGE " + LevelOrderTrans.RealToShowingLevel(GameDate.whichLevel);
                mission_renwu01Label.text = "Require Score";
                mission_renwu01countLabel.text = currenLevelData[1].ToString();

                if (currenLevelData[2] != 0)
                {
                    mission_renwu02Label.text = "More Than 9 Rings";
                    mission_renwu02countLabel.text = currenLevelData[2].ToString();
                    if (currenLevelData[3] != 0)
                    {
                        mission_renwu03Label.text = "More Than 10 Rings";
                        mission_renwu03countLabel.text = currenLevelData[3].ToString();
                    }
                    else if (currenLevelData[4] != 0)
                    {
                        mission_renwu03Label.text = "Missed arrows less than";
                        mission_renwu03countLabel.text = currenLevelData[4].ToString();
                    }
                    else
                    {
                        mission_renwu03Label.text = "Hit The Bull's Eye";
                        mission_renwu03countLabel.text = currenLevelData[5].ToString();
                    }
                }
                else if (currenLevelData[3] != 0)
                {
                    mission_renwu02Label.text = "More Than 10 Rings";
                    mission_renwu02countLabel.text = currenLevelData[3].ToString();

                    if (currenLevelData[4] != 0)
                    {
                        mission_renwu03Label.text = "Missed arrows less than";
                        mission_renwu03countLabel.text = currenLevelData[4].ToString();
                    }
                    else
                    {
                        mission_renwu03Label.text = "Hit The Bull's Eye";
                        mission_renwu03countLabel.text = currenLevelData[5].ToString();
                    }
                }
                else
                {
                    mission_renwu02Label.text = "Missed arrows less than";
                    mission_renwu02countLabel.text = currenLevelData[4].ToString();
                    mission_renwu03Label.text = "Hit The Bull's Eye";
                    mission_renwu03countLabel.text = currenLevelData[5].ToString();
                }

                mission_medalScoreLabel.text = currenLevelData[6].ToString();
                // Records are indexed by whichLevel - 1, so level numbers start at 1.
                mission_recordLabel.text = GameDate.Record[GameDate.whichLevel - 1].ToString();
            }
        }
        else
        {
            // The Chinese branch makes the same choices of rows and values as the English one;
            // only the texts differ.
            if (currenLevelData.Length != 0)
            {
                mission_stageLabel.text = "第 " + LevelOrderTrans.RealToShowingLevel(GameDate.whichLevel) + " 关";
                mission_renwu01Label.text = "当前关卡所需分数";
                mission_renwu01countLabel.text = currenLevelData[1].ToString();

                if (currenLevelData[2] != 0)
                {
                    mission_renwu02Label.text = "不低于9环次数";
                    mission_renwu02countLabel.text = currenLevelData[2].ToString();
                    if (currenLevelData[3] != 0)
                    {
                        mission_renwu03Label.text = "不低于10环次数";
                        mission_renwu03countLabel.text = currenLevelData[3].ToString();
                    }
                    else if (currenLevelData[4] != 0)
                    {
                        mission_renwu03Label.text = "脱靶次数不超过";
                        mission_renwu03countLabel.text = currenLevelData[4].ToString();
                    }
                    else
                    {
                        mission_renwu03Label.text = "击中靶心次数";
                        mission_renwu03countLabel.text = currenLevelData[5].ToString();
                    }
                }
                else if (currenLevelData[3] != 0)
                {
                    mission_renwu02Label.text = "不低于10环次数";
                    mission_renwu02countLabel.text = currenLevelData[3].ToString();

                    if (currenLevelData[4] != 0)
                    {
                        mission_renwu03Label.text = "脱靶次数不超过";
                        mission_renwu03countLabel.text = currenLevelData[4].ToString();
                    }
                    else
                    {
                        mission_renwu03Label.text = "击中靶心次数";
                        mission_renwu03countLabel.text = currenLevelData[5].ToString();
                    }
                }
                else
                {
                    mission_renwu02Label.text = "脱靶次数不超过";
                    mission_renwu02countLabel.text = currenLevelData[4].ToString();
                    mission_renwu03Label.text = "击中靶心次数";
                    mission_renwu03countLabel.text = currenLevelData[5].ToString();
                }

                mission_medalScoreLabel.text = currenLevelData[6].ToString();
                mission_recordLabel.text = GameDate.Record[GameDate.whichLevel - 1].ToString();
            }
        }
        }

    //judge whether new mission achieved
    public void judgeMissionWhichArchieved()
    {
        // Checks every goal in one call and may start several achievement animations. Each one
        // writes missionWhichArchieved, so the last text written stays visible. The missed-arrows
        // goal only updates its stored result.
        if (GameDate.showEnglishVersion)
        {
            if (currenLevelData.Length != 0)
            {
                // The score goal passes once require_Score reaches the target; for example 104
                // against 100 is announced, once.
                if (GameDate.require_Score >= currenLevelData[1] && !flag_mission01ArchievedShow)
                {
                    missionArchievedAnimatorPlayOver = false;
                    flag_MissionAnimationOver.instance.Show();
                    missionWhichArchieved.text = "Require Score " + currenLevelData[1].ToString();
                    flag_mission01ArchievedShow = true;
                }
                if (currenLevelData[2] != 0)
                {
                    // Better hits count toward the 9-ring goal. It passes if the 9-ring, 10-ring
                    // or bull's-eye count alone reaches the target; the counts are not added
                    // together.
                    if (GameDate.more_Than_9_Rings >= currenLevelData[2] || GameDate.more_Than_10_Rings >= currenLevelData[2]
                        || GameDate.hit_The_Bull_Eye >= currenLevelData[2])
                    {
                        if (!flag_mission02ArchievedShow)
                        {
                            missionArchievedAnimatorPlayOver = false;
                            flag_MissionAnimationOver.instance.Show();
                            missionWhichArchieved.text = "More Than 9 Rings " + currenLevelData[2].ToString();
                            flag_mission02ArchievedShow = true;
                        }
                    }
                    if (currenLevelData[3] != 0)
                    {
                        if (GameDate.more_Than_10_Rings >= currenLevelData[3]
                            || GameDate.hit_The_Bull_Eye >= currenLevelData[3])
                        {
                            if (!flag_mission03ArchievedShow)
                            {
                                missionArchievedAnimatorPlayOver = false;
                                flag_MissionAnimationOver.instance.Show();
                                missionWhichArchieved.text = "More Than 10 Rings " + currenLevelData[3].ToString();
                                flag_mission03ArchievedShow = true;
                            }
                        }
                    }
                    else if (currenLevelData[4] != 0)
                    {
						// Lower is better: the goal holds while misses are at or under the limit,
						// such as 2 misses against a limit of 3. It is recomputed on every call,
						// so a later miss can clear it again.
						if (GameDate.missed_Arrows_Less_Than <= currenLevelData[4])
						{
							flag_whetherHaveMissedArrowsMission = true;
							flag_whetherMissedArrowsMissionArchieved = true;
							flag_MissedArrowMission = "Missed arrows less than " + currenLevelData[4].ToString();
						}
						else
						{
							flag_whetherHaveMissedArrowsMission = false;
							flag_whetherMissedArrowsMissionArchieved = false;
						}
                    }
                    else if (GameDate.hit_The_Bull_Eye >= currenLevelData[5]
                        && !flag_mission03ArchievedShow)
                    {
                        missionArchievedAnimatorPlayOver = false;
                        flag_MissionAnimationOver.instance.Show();
                        missionWhichArchieved.text = "Hit The Bull's Eye " + currenLevelData[5].ToString();
                        flag_mission03ArchievedShow = true;
                    }
                }
                else if (currenLevelData[3] != 0)
                {
                    // Without a 9-ring goal, the 10-ring goal sits in row 2, so it uses
                    // flag_mission02ArchievedShow.
                    if (GameDate.more_Than_10_Rings >= currenLevelData[3]
                        || GameDate.hit_The_Bull_Eye >= currenLevelData[3])
                    {
                        if (!flag_mission02ArchievedShow)
                        {
                            missionArchievedAnimatorPlayOver = false;
                            flag_MissionAnimationOver.instance.Show();
                            missionWhichArchieved.text = "More Than 10 Rings " + currenLevelData[3].ToString();
                            flag_mission02ArchievedShow = true;
                        }
                    }
                    if (currenLevelData[4] != 0)
                    {
						if (GameDate.missed_Arrows_Less_Than <= currenLevelData[4])
						{
							flag_whetherHaveMissedArrowsMission = true;
							flag_whetherMissedArrowsMissionArchieved = true;
							flag_MissedArrowMission = "Missed arrows less than " + currenLevelData[4].ToString();
						}
						else
						{
							flag_whetherHaveMissedArrowsMission = false;
							flag_whetherMissedArrowsMissionArchieved = false;
						}
                    }
                    else if (GameDate.hit_The_Bull_Eye >= currenLevelData[5]
                        && !flag_mission03ArchievedShow)
                    {
                        missionArchievedAnimatorPlayOver = false;
                        flag_MissionAnimationOver.instance.Show();
                        missionWhichArchieved.text = "Hit The Bull's Eye " + currenLevelData[5].ToString();
                        flag_mission03ArchievedShow = true;
                    }
                }
                else
                {
					if (GameDate.missed_Arrows_Less_Than <= currenLevelData[4])
					{
						flag_whetherHaveMissedArrowsMission = true;
						flag_whetherMissedArrowsMissionArchieved = true;
						flag_MissedArrowMission = "Missed arrows less than " + currenLevelData[4].ToString();
					}
					else
					{
						flag_whetherHaveMissedArrowsMission = false;
						flag_whetherMissedArrowsMissionArchieved = false;
					}
					if (GameDate.hit_The_Bull_Eye >= currenLevelData[5]
						&& !flag_mission03ArchievedShow)
                    {
                        missionArchievedAnimatorPlayOver = false;
                        flag_MissionAnimationOver.instance.Show();
						missionWhichArchieved.text = "Hit The Bull's Eye " + currenLevelData[5].ToString();
                        flag_mission03ArchievedShow = true;
                    }
                }
            }
        }
        else
        {
            // The Chinese branch makes the same decisions as the English one, with Chinese
            // announcement texts.
            if (currenLevelData.Length != 0)
            {
                if (GameDate.require_Score >= currenLevelData[1] && !flag_mission01ArchievedShow)
                {
                    missionArchievedAnimatorPlayOver = false;
                    flag_MissionAnimationOver.instance.Show();
                    missionWhichArchieved.text = "当前关卡所需分数 " + currenLevelData[1].ToString();
                    flag_mission01ArchievedShow = true;
                }
                if (currenLevelData[2] != 0)
                {
                    if (GameDate.more_Than_9_Rings >= currenLevelData[2] || GameDate.more_Than_10_Rings >= currenLevelData[2]
                        || GameDate.hit_The_Bull_Eye >= currenLevelData[2])
                    {
                        if (!flag_mission02ArchievedShow)
                        {
                            missionArchievedAnimatorPlayOver = false;
                            flag_MissionAnimationOver.instance.Show();
                            missionWhichArchieved.text = "不低于9环次数 " + currenLevelData[2].ToString();
                            flag_mission02ArchievedShow = true;
                        }
                    }
                    if (currenLevelData[3] != 0)
                    {
                        if (GameDate.more_Than_10_Rings >= currenLevelData[3]
                            || GameDate.hit_The_Bull_Eye >= currenLevelData[3])
                        {
                            if (!flag_mission03ArchievedShow)
                            {
                                missionArchievedAnimatorPlayOver = false;
                                flag_MissionAnimationOver.instance.Show();
                                missionWhichArchieved.text = "不低于10环次数 " + currenLevelData[3].ToString();
                                flag_mission03ArchievedShow = true;
                            }
                        }
                    }
                    else if (currenLevelData[4] != 0)
                    {
                        if (GameDate.missed_Arrows_Less_Than <= currenLevelData[4])
                        {
                            flag_whetherHaveMissedArrowsMission = true;
                            flag_whetherMissedArrowsMissionArchieved = true;
                            flag_MissedArrowMission = "脱靶次数不超过 " + currenLevelData[4].ToString();
                        }
                        else
                        {
                            flag_whetherHaveMissedArrowsMission = false;
                            flag_whetherMissedArrowsMissionArchieved = false;
                        }
                    }
                    else if (GameDate.hit_The_Bull_Eye >= currenLevelData[5]
                        && !flag_mission03ArchievedShow)
                    {
                        missionArchievedAnimatorPlayOver = false;
                        flag_MissionAnimationOver.instance.Show();
                        missionWhichArchieved.text = "击中靶心次数 " + currenLevelData[5].ToString();
                        flag_mission03ArchievedShow = true;
                    }
                }
                else if (currenLevelData[3] != 0)
                {
                    if (GameDate.more_Than_10_Rings >= currenLevelData[3]
                        || GameDate.hit_The_Bull_Eye >= currenLevelData[3])
                    {
                        if (!flag_mission02ArchievedShow)
                        {
                            missionArchievedAnimatorPlayOver = false;
                            flag_MissionAnimationOver.instance.Show();
                            missionWhichArchieved.text = "不低于10环的次数 " + currenLevelData[3].ToString();
                            flag_mission02ArchievedShow = true;
                        }
                    }
                    if (currenLevelData[4] != 0)
                    {
                        if (GameDate.missed_Arrows_Less_Than <= currenLevelData[4])
                        {
                            flag_whetherHaveMissedArrowsMission = true;
                            flag_whetherMissedArrowsMissionArchieved = true;
                            flag_MissedArrowMission = "脱靶次数不超过 " + currenLevelData[4].ToString();
                        }
                        else
                        {
                            flag_whetherHaveMissedArrowsMission = false;
                            flag_whetherMissedArrowsMissionArchieved = false;
                        }
                    }
                    else if (GameDate.hit_The_Bull_Eye >= currenLevelData[5]
                        && !flag_mission03ArchievedShow)
                    {
                        missionArchievedAnimatorPlayOver = false;
                        flag_MissionAnimationOver.instance.Show();
                        missionWhichArchieved.text = "击中靶心次数 " + currenLevelData[5].ToString();
                        flag_mission03ArchievedShow = true;
                    }
                }
                else
                {
                    if (GameDate.missed_Arrows_Less_Than <= currenLevelData[4])
                    {
                        flag_whetherHaveMissedArrowsMission = true;
                        flag_whetherMissedArrowsMissionArchieved = true;
                        flag_MissedArrowMission = "脱靶次数不超过 " + currenLevelData[4].ToString();
                    }
                    else
                    {
                        flag_whetherHaveMissedArrowsMission = false;
                        flag_whetherMissedArrowsMissionArchieved = false;
                    }
                    if (GameDate.hit_The_Bull_Eye >= currenLevelData[5]
                        && !flag_mission03ArchievedShow)
                    {
                        missionArchievedAnimatorPlayOver = false;
                        flag_MissionAnimationOver.instance.Show();
                        missionWhichArchieved.text = "击中靶心次数 " + currenLevelData[5].ToString();
                        flag_mission03ArchievedShow = true;
                    }
                }
            }
        }
    }

    //judge mission every frame seprately
    public void judgeMissionWhichArchievedSeprate()
    {
        // Checks goals in row order and stops after the first one that gets marked, so at most one
        // animation starts per call. Example: if the score and 9-ring goals pass in the same
        // frame, the score is announced now and the 9-ring goal on the next call.
        if (!flag_mission01ArchievedShow)
        {
            judgeMission01();
            if (!flag_mission01ArchievedShow && !flag_mission02ArchievedShow)
            {
                judgeMission02();
                if (!flag_mission02ArchievedShow && !flag_mission03ArchievedShow)
                {
                    judgeMission03();
                }
            }
        }
        else if (!flag_mission02ArchievedShow)
        {
            judgeMission02();
            if (!flag_mission02ArchievedShow && !flag_mission03ArchievedShow)
            {
                judgeMission03();
            }
        }
        else if(!flag_mission03ArchievedShow)
        {
            judgeMission03();
        }
    }

    /// <summary>
    /// Announces the score goal once require_Score reaches currenLevelData[1]; the caller skips it
    /// after flag_mission01ArchievedShow is set.
    /// </summary>
    public void judgeMission01()
    {
        if (currenLevelData.Length != 0)
        {
            if (GameDate.require_Score >= currenLevelData[1])
            {
                missionArchievedAnimatorPlayOver = false;
                flag_MissionAnimationOver.instance.Show();
                if (GameDate.showEnglishVersion)
                {
                    missionWhichArchieved.text = "Require Score " + currenLevelData[1].ToString();
                }
                else
                {
                    missionWhichArchieved.text = "当前关卡所需分数 " + currenLevelData[1].ToString();
                }
                flag_mission01ArchievedShow = true;
            }
        }
    }

    /// <summary>
    /// Row 2 goal: 9-ring if set, else 10-ring, else missed arrows. The missed-arrows case marks
    /// the row as judged straight away without animation, and keeps its pass state for the
    /// end-of-attempt announcement.
    /// </summary>
    public void judgeMission02()
    {
            if (currenLevelData.Length != 0)
            {
                if (currenLevelData[2] != 0)
                {
                    if (GameDate.more_Than_9_Rings >= currenLevelData[2] || GameDate.more_Than_10_Rings >= currenLevelData[2]
                        || GameDate.hit_The_Bull_Eye >= currenLevelData[2])
                    {
                        missionArchievedAnimatorPlayOver = false;
                        flag_MissionAnimationOver.instance.Show();
                        if (GameDate.showEnglishVersion)
                        {
                            missionWhichArchieved.text = "More Than 9 Rings " + currenLevelData[2].ToString();
                        }
                        else
                        {
                            missionWhichArchieved.text = "不低于9环的次数 " + currenLevelData[2].ToString();
                        }
                        flag_mission02ArchievedShow = true;
                    }
                }
                else if (currenLevelData[3] != 0)
                {
                    if (GameDate.more_Than_10_Rings >= currenLevelData[3]
                        || GameDate.hit_The_Bull_Eye >= currenLevelData[3])
                    {
                        missionArchievedAnimatorPlayOver = false;
                        flag_MissionAnimationOver.instance.Show();
                        if (GameDate.showEnglishVersion)
                        {
                            missionWhichArchieved.text = "More Than 10 Rings " + currenLevelData[3].ToString();
                        }
                        else
                        {
                            missionWhichArchieved.text = "不低于10环的次数 " + currenLevelData[3].ToString();
                        }
                        flag_mission02ArchievedShow = true;
                    }
                }
                else
                {
                    if (GameDate.missed_Arrows_Less_Than <= currenLevelData[4])
                    {
                        flag_whetherHaveMissedArrowsMission = true;
                        flag_whetherMissedArrowsMissionArchieved = true;
                        if (GameDate.showEnglishVersion)
                        {
                            flag_MissedArrowMission = "Missed arrows less than " + currenLevelData[4].ToString();
                        }
                        else
                        {
                            flag_MissedArrowMission = "脱靶次数不超过 " + currenLevelData[4].ToString();
                        }
                    }
                    else
                    {
                        flag_whetherHaveMissedArrowsMission = false;
                        flag_whetherMissedArrowsMissionArchieved = false;
                    }
                    flag_mission02ArchievedShow = true;
                }
            }
    }

    /// <summary>
    /// Row 3 goal, chosen in the same order as read_CurrentLevelMission. The missed-arrows branches
    /// mark the row as done at once. The bull's-eye and 10-ring branches wait until their count
    /// reaches the target.
    /// </summary>
    public void judgeMission03()
    {
            if (currenLevelData.Length != 0)
            {
                if (currenLevelData[2] != 0)
                {
                    if (currenLevelData[3] != 0)
                    {
                        if (GameDate.more_Than_10_Rings >= currenLevelData[3]
                            || GameDate.hit_The_Bull_Eye >= currenLevelData[3])
                        {
                            missionArchievedAnimatorPlayOver = false;
                            flag_MissionAnimationOver.instance.Show();
                            if (GameDate.showEnglishVersion)
                            {
                                missionWhichArchieved.text = "More Than 10 Rings " + currenLevelData[3].ToString();
                            }
                            else
                            {
                                missionWhichArchieved.text = "不低于10环的次数 " + currenLevelData[3].ToString();
                            }
                            flag_mission03ArchievedShow = true;
                        }
                    }
                    else if (currenLevelData[4] != 0)
                    {
                        if (GameDate.missed_Arrows_Less_Than <= currenLevelData[4])
                        {
                            flag_whetherHaveMissedArrowsMission = true;
                            flag_whetherMissedArrowsMissionArchieved = true;
                            if (GameDate.showEnglishVersion)
                            {
                                flag_MissedArrowMission = "Missed arrows less than " + currenLevelData[4].ToString();
                            }
                            else
                            {
                                flag_MissedArrowMission = "脱靶次数不超过 " + currenLevelData[4].ToString();
                            }
                        }
                        else
                        {
                            flag_whetherHaveMissedArrowsMission = false;
                            flag_whetherMissedArrowsMissionArchieved = false;
                        }
                        flag_mission03ArchievedShow = true;
                    }
                    else if (GameDate.hit_The_Bull_Eye >= currenLevelData[5])
                    {
                        missionArchievedAnimatorPlayOver = false;
                        flag_MissionAnimationOver.instance.Show();
                        if (GameDate.showEnglishVersion)
                        {
                            missionWhichArchieved.text = "Hit The Bull's Eye " + currenLevelData[5].ToString();
                        }
                        else
                        {
                            missionWhichArchieved.text = "击中靶心次数 " + currenLevelData[5].ToString();
                        }
                        flag_mission03ArchievedShow = true;
                    }
                }
                else if (currenLevelData[3] != 0)
                {
                    if (currenLevelData[4] != 0)
                    {
                        if (GameDate.missed_Arrows_Less_Than <= currenLevelData[4])
                        {
                            flag_whetherHaveMissedArrowsMission = true;
                            flag_whetherMissedArrowsMissionArchieved = true;
                            if (GameDate.showEnglishVersion)
                            {
                                flag_MissedArrowMission = "Missed arrows less than " + currenLevelData[4].ToString();
                            }
                            else
                            {
                                flag_MissedArrowMission = "脱靶次数不超过 " + currenLevelData[4].ToString();
                            }
                        }
                        else
                        {
                            flag_whetherHaveMissedArrowsMission = false;
                            flag_whetherMissedArrowsMissionArchieved = false;
                        }
                        flag_mission03ArchievedShow = true;
                    }
                    else if (GameDate.hit_The_Bull_Eye >= currenLevelData[5])
                    {
                        missionArchievedAnimatorPlayOver = false;
                        flag_MissionAnimationOver.instance.Show();
                        if (GameDate.showEnglishVersion)
                        {
                            missionWhichArchieved.text = "Hit The Bull's Eye " + currenLevelData[5].ToString();
                        }
                        else
                        {
                            missionWhichArchieved.text = "击中靶心次数 " + currenLevelData[5].ToString();
                        }
                        flag_mission03ArchievedShow = true;
                    }
                }
                else if (GameDate.hit_The_Bull_Eye >= currenLevelData[5])
                {
                    missionArchievedAnimatorPlayOver = false;
                    flag_MissionAnimationOver.instance.Show();
                    if (GameDate.showEnglishVersion)
                    {
                        missionWhichArchieved.text = "Hit The Bull's Eye " + currenLevelData[5].ToString();
                    }
                    else
                    {
                        missionWhichArchieved.text = "击中靶心次数 " + currenLevelData[5].ToString();
                    }
                    flag_mission03ArchievedShow = true;
                }
            }
    }

    //show missed arrow mission anmation seprately
    public void missedArrowMissionAnimation()
    {
        // Plays the achievement animation with the stored missed-arrows text. Callers first check
        // that the goal was judged met.
        missionArchievedAnimatorPlayOver = false;
        flag_MissionAnimationOver.instance.Show();
        missionWhichArchieved.text = flag_MissedArrowMission;
    }

    

	//////////////mission panel
	public void mission_offsetShow()
    {
		// Shows the briefing and holds PlayerState at Null, so no shot can start until the
		// briefing is hidden.
		mission_blackbg.gameObject.active = true;
		mission_offset.GetComponent<Animation>().Play("GameEnterShow");
		PlayerState.state = PlayerState.State.Null;

    }

	/// <summary>
	/// Closing the briefing sets PlayerState to Prepare, shows tutorial step 1 on a first play, and
	/// schedules the bow-range check.
	/// </summary>
	public void mission_offsetHide()
    {
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		mission_show = false;
		mission_blackbg.gameObject.active = false;
		mission_offset.GetComponent<Animation>().Play("GameEnterHide");
		PlayerState.state = PlayerState.State.Prepare;
        if (GameDate.firstPlay)
        {
            showStep1();
        }
        judgeGravityWhetherOn();
    }

	/// <summary>
	/// Escape variant of mission_offsetHide: no click sound, and Update clears mission_show itself.
	/// </summary>
	public void mission_offsetHideEscape()
    {
		mission_blackbg.gameObject.active = false;
		mission_offset.GetComponent<Animation>().Play("GameEnterHide");
		PlayerState.state = PlayerState.State.Prepare;
        if (GameDate.firstPlay)
        {
            showStep1();
        }
        judgeGravityWhetherOn();
    }

	//////////////passlevel panel
	public void passCurrenLevel ()
    {
        // Makes progress across repeated calls. A met missed-arrows goal first plays its
        // announcement. When missionArchievedAnimatorPlayOver turns true again, the flag clears,
        // and a later call opens the pass panel. Without that goal, the panel opens as soon as no
        // achievement animation is running.
        if (flag_whetherHaveMissedArrowsMission && flag_whetherMissedArrowsMissionArchieved)//have mission miss arrows
        {
            if (!flag_showOnceMissionArrowMission)
            {
                missedArrowMissionAnimation();
                flag_showOnceMissionArrowMission = true;
            }
            if (missionArchievedAnimatorPlayOver)
            {
                flag_whetherHaveMissedArrowsMission = false;
            }
        }
        else if (missionArchievedAnimatorPlayOver)
        {
            showpassLevel();
        }
	}

	/// <summary>
	/// Opens the pass panel once per attempt. It shows stars from the GameDate star flags, fills
	/// the mission rows as the briefing does, and credits coins.
	/// </summary>
	public void showpassLevel ()
    {
		if (passLevel_showOnce)
        {
			AudioCtroller.instance.playClip (AudioName._audiowin);
			passLevel_blackbg.gameObject.SetActive(true);
			passLevel_offset.GetComponent<Animation>().Play ("GameEnterShow");
			int starNum = 0;

            if (GameDate.star_no1)
            {
                passLevel_star_no1.gameObject.SetActive(true);
                starNum++;
            }
            else
            {
                passLevel_star_no1.gameObject.SetActive(false);
            }
            if (GameDate.star_no2)
            {
                passLevel_star_no2.gameObject.SetActive(true);
                starNum++;
            }
            else
            {
                passLevel_star_no2.gameObject.SetActive(false);
            }
            if (GameDate.star_no3)
            {
                passLevel_star_no3.gameObject.SetActive(true);
                starNum++;
            }
            else
            {
                passLevel_star_no3.gameObject.SetActive(false);
            }

			// Big stars: one star shows neither, two stars the first, three stars both. Zero stars
			// leaves them as they were.
			if (starNum == 1)
			{
                passLevel_StarBig_no1.gameObject.SetActive(false);
                passLevel_StarBig_no2.gameObject.SetActive(false);
			}
			else if (starNum == 2)
			{
                passLevel_StarBig_no1.gameObject.SetActive(true);
                passLevel_StarBig_no2.gameObject.SetActive(false);
			}
			else if(starNum == 3)
			{
                passLevel_StarBig_no1.gameObject.SetActive(true);
                passLevel_StarBig_no2.gameObject.SetActive(true);
			}

            // The mission rows repeat the briefing's row selection, so a change to the goal order
            // must be made in all four panels.
            if (GameDate.showEnglishVersion)
            {
                passLevel_renwu01Label.text = "Require Score";
                passLevel_renwu01countLabel.text = currenLevelData[1].ToString();

                if (currenLevelData[2] != 0)
                {
                    passLevel_renwu02Label.text = "More Than 9 Rings";
                    passLevel_renwu02countLabel.text = currenLevelData[2].ToString();

                    if (currenLevelData[3] != 0)
                    {
                        passLevel_renwu03Label.text = "More Than 10 Rings";
                        passLevel_renwu03countLabel.text = currenLevelData[3].ToString();
                    }
                    else if (currenLevelData[4] != 0)
                    {
                        passLevel_renwu03Label.text = "Missed arrows less than";
                        passLevel_renwu03countLabel.text = currenLevelData[4].ToString();
                    }
                    else
                    {
                        passLevel_renwu03Label.text = "Hit The Bull's Eye";
                        passLevel_renwu03countLabel.text = currenLevelData[5].ToString();
                    }
                }
                else if (currenLevelData[3] != 0)
                {
                    passLevel_renwu02Label.text = "More Than 10 Rings";
                    passLevel_renwu02countLabel.text = currenLevelData[3].ToString();

                    if (currenLevelData[4] != 0)
                    {
                        passLevel_renwu03Label.text = "Missed arrows less than";
                        passLevel_renwu03countLabel.text = currenLevelData[4].ToString();
                    }
                    else
                    {
                        passLevel_renwu03Label.text = "Hit The Bull's Eye";
                        passLevel_renwu03countLabel.text = currenLevelData[5].ToString();
                    }
                }
                else
                {
                    passLevel_renwu02Label.text = "Missed arrows less than";
                    passLevel_renwu02countLabel.text = currenLevelData[4].ToString();
                    passLevel_renwu03Label.text = "Hit The Bull's Eye";
                    passLevel_renwu03countLabel.text = currenLevelData[5].ToString();
                }
            }
            else
            {
                passLevel_renwu01Label.text = "当前关卡所需分数";
                passLevel_renwu01countLabel.text = currenLevelData[1].ToString();

                if (currenLevelData[2] != 0)
                {
                    passLevel_renwu02Label.text = "不低于9环的次数";
                    passLevel_renwu02countLabel.text = currenLevelData[2].ToString();

                    if (currenLevelData[3] != 0)
                    {
                        passLevel_renwu03Label.text = "不低于10环的次数";
                        passLevel_renwu03countLabel.text = currenLevelData[3].ToString();
                    }
                    else if (currenLevelData[4] != 0)
                    {
                        passLevel_renwu03Label.text = "脱靶次数不超过";
                        passLevel_renwu03countLabel.text = currenLevelData[4].ToString();
                    }
                    else
                    {
                        passLevel_renwu03Label.text = "击中靶心次数";
                        passLevel_renwu03countLabel.text = currenLevelData[5].ToString();
                    }
                }
                else if (currenLevelData[3] != 0)
                {
                    passLevel_renwu02Label.text = "不低于10环的次数";
                    passLevel_renwu02countLabel.text = currenLevelData[3].ToString();

                    if (currenLevelData[4] != 0)
                    {
                        passLevel_renwu03Label.text = "脱靶次数不超过";
                        passLevel_renwu03countLabel.text = currenLevelData[4].ToString();
                    }
                    else
                    {
                        passLevel_renwu03Label.text = "击中靶心次数";
                        passLevel_renwu03countLabel.text = currenLevelData[5].ToString();
                    }
                }
                else
                {
                    passLevel_renwu02Label.text = "脱靶次数不超过";
                    passLevel_renwu02countLabel.text = currenLevelData[4].ToString();
                    passLevel_renwu03Label.text = "击中靶心次数";
                    passLevel_renwu03countLabel.text = currenLevelData[5].ToString();
                }
            }

			passLevel_scoreGet.text = GameDate.require_Score.ToString();
			if (!GameDate.newRecord)
            {
				passLevel_newRecord.gameObject.SetActive(false);
			}
            else
            {
				passLevel_newRecord.gameObject.SetActive(true);
			}
			
			// Coins = required score + 5 for each star beyond the first + a fifth of the score
			// above the requirement. Required 100, score 125 and 3 stars gives 100 + 10 + 5 = 115.
			// The same expression is logged and passed to saveGoldCount, so all three copies must
			// change together.
			passLevel_coinsGet.text = (currenLevelData[1] + (starNum-1)*5 + (GameDate.require_Score - currenLevelData[1]) / 5).ToString();

            Debug.Log("所得金币为：" + (currenLevelData[1] + (starNum - 1) * 5 + (GameDate.require_Score - currenLevelData[1]) / 5).ToString());

			GameDate.saveGoldCount (GameDate.goldCount + (currenLevelData[1] + (starNum-1)*5 + (GameDate.require_Score - currenLevelData[1]) / 5));
			// The total is read after saveGoldCount, so it includes the coins just earned.
			passLevel_coinsCount.text = GameDate.goldCount.ToString();
           StartCoroutine(PassLevelAds());
			passLevel_showOnce = false;
        }
    }

    /// <summary>
    /// Retry hides the panel by moving it to y 1000 and restarts through gameCtrl.retry.
    /// </summary>
    public void passLevel_retryBtnClick()
    {
        AudioCtroller.instance.playClip(AudioName._audiobutton);

        passLevel_blackbg.gameObject.active = false;
        passLevel_offset.transform.localPosition = new Vector3(0, 1000, -4);
        gameCtrl.retry();
    }

    public void passLevel_nextLevlBtnClick()
    {
        Debug.Log("-----------------------------------------------------------------------press next button------------------");
        // flag_ButtonWorkOnce lets one press advance exactly one stage.
        // playerCtrl.flag_firstStartScene is set before gameCtrl.retry runs.
        if (!flag_ButtonWorkOnce)
        {
            flag_ButtonWorkOnce = true;
            AudioCtroller.instance.playClip(AudioName._audiobutton);
            passLevel_blackbg.gameObject.active = false;
            passLevel_offset.transform.localPosition = new Vector3(0, 1000, -4);

            SetNextStage();
            playerCtrl.flag_firstStartScene = true;
            gameCtrl.retry();
        }
    }

    /// <summary>
    /// After levels 3, 7, 11, 15, 19, 23 and 28 of a normal scene, the next stage is a bonus level.
    /// Its index counts 1 to 7, and its animal depends on showWhichScene. Any other level goes to
    /// whichLevel + 1. Example: scene 1, level 7 leads to the WalkingCheetah bonus with whichLevel
    /// 2. Finishing a bonus clears the bonus fields and asks LevelOrderTrans.BonusLevelGetNextLevel
    /// for the normal level to resume.
    /// </summary>
    private void SetNextStage()
    {
        Debug.Log(GameDate.whichLevel);

        if(!gameCtrl.flag_goldLevel)
        {
            switch(GameDate.showWhichScene)
            {
                case 0:         
                    switch (GameDate.whichLevel)
                    {
                        case 3: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.RealStag; GameDate.whichLevel = 1;
                            break;
                        case 7: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.WalkingBear; GameDate.whichLevel = 2;
                            break;
                        case 11: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.WalkingCheetah; GameDate.whichLevel = 3;
                            break;
                        case 15: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.Ballon; GameDate.whichLevel = 4;
                            break;
                        case 19: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.PaperStag; GameDate.whichLevel = 5;
                            break;
                        case 23: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.AlbinoStag; GameDate.whichLevel = 6;
                            break;
                        case 28: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.AttackingBear; GameDate.whichLevel = 7;
                            break;
                        default: GameDate.whichLevel = GameDate.whichLevel + 1; break;
                    }
                    break;
                case 1:
                    switch (GameDate.whichLevel)
                    {
                        case 3: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.WalkingBear; GameDate.whichLevel = 1;
                            break;
                        case 7: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.WalkingCheetah; GameDate.whichLevel = 2;
                            break;
                        case 11: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.AlbinoStag; GameDate.whichLevel = 3;
                            break;
                        case 15: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.Ballon; GameDate.whichLevel = 4;
                            break;
                        case 19: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.RealStag; GameDate.whichLevel = 5;
                            break;
                        case 23: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.PaperStag; GameDate.whichLevel = 6;
                            break;
                        case 28: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.AttackingBear; GameDate.whichLevel = 7;
                            break;
                        default: GameDate.whichLevel = GameDate.whichLevel + 1; break;
                    }
                    break;
                case 2:
                    switch (GameDate.whichLevel)
                    {
                        case 3: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.WalkingCheetah; GameDate.whichLevel = 1;
                            break;
                        case 7: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.WalkingBear; GameDate.whichLevel = 2;
                            break;
                        case 11: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.Ballon; GameDate.whichLevel = 3;
                            break;
                        case 15: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.RealStag; GameDate.whichLevel = 4;
                            break;
                        case 19: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.AlbinoStag; GameDate.whichLevel = 5;
                            break;
                        case 23: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.PaperStag; GameDate.whichLevel = 6;
                            break;
                        case 28: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.AttackingBear; GameDate.whichLevel = 7;
                            break;
                        default: GameDate.whichLevel = GameDate.whichLevel + 1; break;
                    }
                    break;
                case 3:
                    switch (GameDate.whichLevel)
                    {
                        case 3: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.AlbinoStag; GameDate.whichLevel = 1;
                            break;
                        case 7: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.Ballon; GameDate.whichLevel = 2;
                            break;
                        case 11: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.WalkingBear; GameDate.whichLevel = 3;
                            break;
                        case 15: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.PaperStag; GameDate.whichLevel = 4;
                            break;
                        case 19: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.WalkingCheetah; GameDate.whichLevel = 5;
                            break;
                        case 23: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.RealStag; GameDate.whichLevel = 6;
                            break;
                        case 28: GameDate.isBonusLevel = true; GameDate.bonusType = GameDate.BonusType.AttackingBear; GameDate.whichLevel = 7;
                            break;
                        default: GameDate.whichLevel = GameDate.whichLevel + 1; break;
                    }
                    break;
                // A scene index outside 0 to 3 only logs a warning and leaves whichLevel
                // unchanged.
                default: Debug.LogWarning("no such scene!"); break;
            }
        }
        else
        {
            gameCtrl.flag_goldLevel = false;
            GameDate.isBonusLevel = false;
            GameDate.bonusType = GameDate.BonusType.Null;
            GameDate.whichLevel = LevelOrderTrans.BonusLevelGetNextLevel(GameDate.whichLevel);
        }        
    }

    /// <summary>
    /// Menu button returns to level choice through the shared loading path.
    /// </summary>
    public void passLevel_menuBtnClick()
    {
        if (sceneLoadOnce)
        {
            AudioCtroller.instance.stopGameSceneClip();
            AudioCtroller.instance.playClip(AudioName._audiobutton);
            UI_playing.showWhichSceneLabel = "level_choose";
            showLoading();
            sceneToload = true;
            StartCoroutine(loadScene());
            sceneLoadOnce = false;
        }
        
    }

    /// <summary>
    /// Half a second after a result panel opens, it shows the ad bar, adds one to
    /// GameDate.adsCount, and asks for an interstitial with ShowInterstitialInDuration.
    /// </summary>
    IEnumerator PassLevelAds()
    {
        yield return new WaitForSeconds(0.5f);
        Advertisement.Instance.ShowAdmobBar();
        GameDate.saveadsCount(GameDate.adsCount + 1);
        Advertisement.Instance.ShowInterstitialInDuration();
    }

	//////////////fail panel

	public void failed ()
	{
		// Uses the same repeated-call sequence as passCurrenLevel, ending in showfailed instead of
		// the pass panel.
		if (flag_whetherHaveMissedArrowsMission && flag_whetherMissedArrowsMissionArchieved)//have mission miss arrows
		{
			if (!flag_showOnceMissionArrowMission)
			{
				missedArrowMissionAnimation();
				flag_showOnceMissionArrowMission = true;
			}
			if (missionArchievedAnimatorPlayOver)
			{
				flag_whetherHaveMissedArrowsMission = false;
			}
		}
        else if (missionArchievedAnimatorPlayOver)
        {
            showfailed();
        }
	}

	/// <summary>
	/// Opens the fail panel once per attempt. Unlike the pass panel, it only shows the gold total
	/// and credits nothing.
	/// </summary>
	public void showfailed ()
	{
		if (failed_showOnce)
        {
			AudioCtroller.instance.playClip (AudioName._audiofail);
			failed_blackbg.gameObject.SetActive(true);
			failed_offset.GetComponent<Animation>().Play("GameEnterShow");

			if (GameDate.showEnglishVersion)
            {
                failed_renwu01Label.text = "Require Score";
                if (currenLevelData.Length != 0)
                {
                    failed_renwu01countLabel.text = currenLevelData[1].ToString();

                    if (currenLevelData[2] != 0)
                    {
                        failed_renwu02Label.text = "More Than 9 Rings";
                        failed_renwu02countLabel.text = currenLevelData[2].ToString();

                        if (currenLevelData[3] != 0)
                        {
                            failed_renwu03Label.text = "More Than 10 Rings";
                            failed_renwu03countLabel.text = currenLevelData[3].ToString();
                        }
                        else if (currenLevelData[4] != 0)
                        {
                            failed_renwu03Label.text = "Missed arrows less than";
                            failed_renwu03countLabel.text = currenLevelData[4].ToString();
                        }
                        else
                        {
                            failed_renwu03Label.text = "Hit The Bull's Eye";
                            failed_renwu03countLabel.text = currenLevelData[5].ToString();
                        }
                    }
                    else if (currenLevelData[3] != 0)
                    {
                        failed_renwu02Label.text = "More Than 10 Rings";
                        failed_renwu02countLabel.text = currenLevelData[3].ToString();

                        if (currenLevelData[4] != 0)
                        {
                            failed_renwu03Label.text = "Missed arrows less than";
                            failed_renwu03countLabel.text = currenLevelData[4].ToString();
                        }
                        else
                        {
                            failed_renwu03Label.text = "Hit The Bull's Eye";
                            failed_renwu03countLabel.text = currenLevelData[5].ToString();
                        }
                    }
                    else
                    {
                        failed_renwu02Label.text = "Missed arrows less than";
                        failed_renwu02countLabel.text = currenLevelData[4].ToString();
                        failed_renwu03Label.text = "Hit The Bull's Eye";
                        failed_renwu03countLabel.text = currenLevelData[5].ToString();
                    }
                }
            }
            else
            {
                failed_renwu01Label.text = "当前关卡所需分数";
                if (currenLevelData.Length != 0)
                {
                    failed_renwu01countLabel.text = currenLevelData[1].ToString();

                    if (currenLevelData[2] != 0)
                    {
                        failed_renwu02Label.text = "不低于9环的次数";
                        failed_renwu02countLabel.text = currenLevelData[2].ToString();

                        if (currenLevelData[3] != 0)
                        {
                            failed_renwu03Label.text = "不低于10环的次数";
                            failed_renwu03countLabel.text = currenLevelData[3].ToString();
                        }
                        else if (currenLevelData[4] != 0)
                        {
                            failed_renwu03Label.text = "脱靶次数不超过";
                            failed_renwu03countLabel.text = currenLevelData[4].ToString();
                        }
                        else
                        {
                            failed_renwu03Label.text = "击中靶心次数";
                            failed_renwu03countLabel.text = currenLevelData[5].ToString();
                        }
                    }
                    else if (currenLevelData[3] != 0)
                    {
                        failed_renwu02Label.text = "不低于10环的次数";
                        failed_renwu02countLabel.text = currenLevelData[3].ToString();

                        if (currenLevelData[4] != 0)
                        {
                            failed_renwu03Label.text = "脱靶次数不超过";
                            failed_renwu03countLabel.text = currenLevelData[4].ToString();
                        }
                        else
                        {
                            failed_renwu03Label.text = "击中靶心的次数";
                            failed_renwu03countLabel.text = currenLevelData[5].ToString();
                        }
                    }
                    else
                    {
                        failed_renwu02Label.text = "脱靶次数不超过";
                        failed_renwu02countLabel.text = currenLevelData[4].ToString();
                        failed_renwu03Label.text = "击中靶心的次数";
                        failed_renwu03countLabel.text = currenLevelData[5].ToString();
                    }
                }
            }

			failed_coinsCount.text = GameDate.goldCount.ToString();

            // Stars are recomputed from this attempt's counters just before the star flags are
            // read.
            GameDate.judgeCurrentLevelStarBool(GameDate.whichLevel, GameDate.require_Score, GameDate.more_Than_9_Rings, GameDate.more_Than_10_Rings, GameDate.missed_Arrows_Less_Than, GameDate.hit_The_Bull_Eye);

            if (GameDate.star_no1)
                failed_star_01.gameObject.SetActive(true);
            else
                failed_star_01.gameObject.SetActive(false);
            if (GameDate.star_no2)
                failed_star_02.gameObject.SetActive(true);
            else
                failed_star_02.gameObject.SetActive(false);
            if (GameDate.star_no3)
                failed_star_03.gameObject.SetActive(true);
            else
                failed_star_03.gameObject.SetActive(false);

            StartCoroutine(failedAds());
			failed_showOnce = false;
		}
	}

	/// <summary>
	/// Retry hides the fail panel by moving it to y 1000, then restarts.
	/// </summary>
	public void failed_retryBtnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);

		failed_blackbg.gameObject.active = false;
		failed_offset.transform.localPosition = new Vector3(0,1000,-4);

		gameCtrl.retry();
	}

	/// <summary>
	/// Menu button returns to level choice through the shared loading path.
	/// </summary>
	public void failed_menuBtnClick()
	{
        if (sceneLoadOnce)
        {
            AudioCtroller.instance.stopGameSceneClip();
            AudioCtroller.instance.playClip(AudioName._audiobutton);
            UI_playing.showWhichSceneLabel = "level_choose";
            showLoading();
            sceneToload = true;
            StartCoroutine(loadScene());
			sceneLoadOnce = false;
        }
		
	}

	/// <summary>
	/// Same ad sequence as PassLevelAds, run when a failure panel opens.
	/// </summary>
	IEnumerator failedAds()
	{
		yield return new WaitForSeconds(0.5f);
		Advertisement.Instance.ShowAdmobBar();
        GameDate.saveadsCount(GameDate.adsCount + 1);
        Advertisement.Instance.ShowInterstitialInDuration();
    }

	//////////////goldlevel panel
	public void goldLevelOver ()
	{
        // Ends a bonus level once per attempt. require_Score counts as coins earned and is added
        // to goldCount, and the level is passed to GameDate.PassCurrentGoldLevel. The end label
        // texture depends on the language and on PlayerAnimationCtroller.playerIsAlive.
        if (goldLevelOver_showOnce)
        {
            Debug.Log("Bonus Level Over Once!");
            GameDate.SaveThisLevelBonusGet();
            AudioCtroller.instance.playClip(AudioName._audiowin);
            goldLevelOver_blackbg.gameObject.SetActive(true);
            goldLevelOver_offset.GetComponent<Animation>().Play("GameEnterShow");

            goldLevelOver_coinsGet.text = "" + GameDate.require_Score.ToString();
            GameDate.saveGoldCount(GameDate.goldCount + GameDate.require_Score);
            goldLevelOver_coinsCount.text = GameDate.goldCount.ToString();
            //判断通过金关之后,关卡解锁
            GameDate.PassCurrentGoldLevel(GameDate.whichLevel);

            if (!GameDate.showEnglishVersion)
            {
                if (!PlayerAnimationCtroller.playerIsAlive)
                    goldLevel_endGameLabel.mainTexture = goldLevel_endGameLabel_ChineseFail;
                else
                    goldLevel_endGameLabel.mainTexture = goldLevel_endGameLabel_ChineseWin;
            }
            else
            {
                if (!PlayerAnimationCtroller.playerIsAlive)
                    goldLevel_endGameLabel.mainTexture = goldLevel_endGameLabel_EnglishFail;
                else
                    goldLevel_endGameLabel.mainTexture = goldLevel_endGameLabel_EnglishWin;
            }
         StartCoroutine(PassLevelAds());
            goldLevelOver_showOnce = false;
        }
	}

	/// <summary>
	/// Retry hides the bonus panel by moving it to y 1000, then restarts the same bonus level.
	/// </summary>
	public void goldLevel_retryBtnClick()
	{
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		goldLevelOver_blackbg.gameObject.SetActive(false);
		goldLevelOver_offset.transform.localPosition = new Vector3(0,1000,-4);

		gameCtrl.retry();
	}

	/// <summary>
	/// Leaves the bonus level for the next stage. TargetCreator clears the remaining animals after
	/// gameCtrl.retry.
	/// </summary>
	public void goldLevel_nextLeveLBtnClick()
	{
        if (!flag_ButtonWorkOnce)
        {
            flag_ButtonWorkOnce = true;
            AudioCtroller.instance.playClip(AudioName._audiobutton);
            goldLevelOver_blackbg.gameObject.SetActive(false);
            goldLevelOver_offset.transform.localPosition = new Vector3(0, 1000, -4);
            
            SetNextStage();
            playerCtrl.flag_firstStartScene = true;
            gameCtrl.retry();
            TargetCreator.instance.ClearExistingAnimals();
            Debug.Log("time to clear dead animals");
        }
		
	}

	/// <summary>
	/// Menu button returns to level choice through the shared loading path.
	/// </summary>
	public void goldLevel_menuBtnClick()
	{
        if (sceneLoadOnce)
        {
            AudioCtroller.instance.stopGameSceneClip();
            AudioCtroller.instance.playClip(AudioName._audiobutton);
            UI_playing.showWhichSceneLabel = "level_choose";
            showLoading();
            sceneToload = true;
            StartCoroutine(loadScene());
            sceneLoadOnce = false;
        }
	}

	////////////////shop panel
	public void showShopNoramlMode()
    {
        // Opens the shop, and sets pre_showWhichSceneLabel so the shop returns to level choice.
        if (sceneLoadOnce)
        {
            AudioCtroller.instance.stopGameSceneClip();
            AudioCtroller.instance.playClip(AudioName._audiobutton);
            UI_playing.pre_showWhichSceneLabel = "level_choose";
            UI_playing.showWhichSceneLabel = "shop_scene";
            showLoading();
            sceneToload = true;
            StartCoroutine(loadScene());
            sceneLoadOnce = false;
        }

    }

    /// <summary>
    /// Opens the shop, returning to the challenge screen afterwards.
    /// </summary>
    public void showShopChallengeMode()
    {
        if (sceneLoadOnce)
        {
            AudioCtroller.instance.stopGameSceneClip();
            AudioCtroller.instance.playClip(AudioName._audiobutton);
            UI_playing.pre_showWhichSceneLabel = "challenge";
            UI_playing.showWhichSceneLabel = "shop_scene";
            showLoading();
            sceneToload = true;
            StartCoroutine(loadScene());
            sceneLoadOnce = false;
        }
    }
	//------normal pause
	public void pause(){
		Advertisement.Instance.ShowAdmobBar();
		pause_blackbg.gameObject.SetActive(true);


        if (GameState.state == GameState.State.GoldLevel || gameCtrl.flag_challengeModeOn 
            || gameCtrl.flag_challengeScoreModeOn || gameCtrl.flag_TwoPlayerModeOn)
		{
			if(GameDate.soundOn){
				pause_soundOn_goldLevel.gameObject.SetActiveRecursively(true);
				pause_soundOff_goldLevel.gameObject.SetActiveRecursively(false);
			}else{
				pause_soundOff_goldLevel.gameObject.SetActiveRecursively(true);
				pause_soundOn_goldLevel.gameObject.SetActiveRecursively(false);
			}
			if(GameDate.musicOn){
				pause_musicOn_goldLevel.gameObject.SetActiveRecursively(true);
				pause_musicOff_goldLevel.gameObject.SetActiveRecursively(false);
			}else{
				pause_musicOff_goldLevel.gameObject.SetActiveRecursively(true);
				pause_musicOn_goldLevel.gameObject.SetActiveRecursively(false);
			}
			pause_offset_goldlevel.GetComponent<Animation>().Play ("GameEnterShow");
		}
		
		// && binds tighter than ||, so this means a normal level with no special mode, or the
		// tutorial outside score challenge.
		if (GameState.state == GameState.State.NormalLevel && !gameCtrl.flag_challengeModeOn 
            && !gameCtrl.flag_challengeScoreModeOn && !gameCtrl.flag_TwoPlayerModeOn 
            || GameState.state == GameState.State.Tutorial && !gameCtrl.flag_challengeScoreModeOn)
		{
            
			if(GameDate.soundOn){
				pause_soundOn_normalLevel.gameObject.SetActiveRecursively(true);
				pause_soundOff_normalLevel.gameObject.SetActiveRecursively(false);
			}else{
				pause_soundOff_normalLevel.gameObject.SetActiveRecursively(true);
				pause_soundOn_normalLevel.gameObject.SetActiveRecursively(false);
			}
			if(GameDate.musicOn){
				pause_musicOn_normalLevel.gameObject.SetActiveRecursively(true);
				pause_musicOff_normalLevel.gameObject.SetActiveRecursively(false);
			}else{
				pause_musicOff_normalLevel.gameObject.SetActiveRecursively(true);
				pause_musicOn_normalLevel.gameObject.SetActiveRecursively(false);
			}
			pause_offset_normalLevel.GetComponent<Animation>().Play ("GameEnterShow");

            if (GameDate.showEnglishVersion)
            {
                pause_renwu01Label.text = "Require Score";

                if (currenLevelData.Length != 0)
                {
                    pause_renwu01countLabel.text = currenLevelData[1].ToString();

                    if (currenLevelData[2] != 0)
                    {
                        pause_renwu02Label.text = "More Than 9 Rings";
                        pause_renwu02countLabel.text = currenLevelData[2].ToString();

                        if (currenLevelData[3] != 0)
                        {
                            pause_renwu03Label.text = "More Than 10 Rings";
                            pause_renwu03countLabel.text = currenLevelData[3].ToString();
                        }
                        else if (currenLevelData[4] != 0)
                        {
                            pause_renwu03Label.text = "Missed arrows less than";
                            pause_renwu03countLabel.text = currenLevelData[4].ToString();
                        }
                        else
                        {
                            pause_renwu03Label.text = "Hit The Bull's Eye";
                            pause_renwu03countLabel.text = currenLevelData[5].ToString();
                        }
                    }
                    else if (currenLevelData[3] != 0)
                    {
                        pause_renwu02Label.text = "More Than 10 Rings";
                        pause_renwu02countLabel.text = currenLevelData[3].ToString();

                        if (currenLevelData[4] != 0)
                        {
                            pause_renwu03Label.text = "Missed arrows less than";
                            pause_renwu03countLabel.text = currenLevelData[4].ToString();
                        }
                        else
                        {
                            pause_renwu03Label.text = "Hit The Bull's Eye";
                            pause_renwu03countLabel.text = currenLevelData[5].ToString();
                        }
                    }
                    else
                    {
                        pause_renwu02Label.text = "Missed arrows less than";
                        pause_renwu02countLabel.text = currenLevelData[4].ToString();
                        pause_renwu03Label.text = "Hit The Bull's Eye";
                        pause_renwu03countLabel.text = currenLevelData[5].ToString();
                    }
                }
            }
            else
            {
                pause_renwu01Label.text = "当前关卡所需分数";

                if (currenLevelData.Length != 0)
                {
                    pause_renwu01countLabel.text = currenLevelData[1].ToString();

                    if (currenLevelData[2] != 0)
                    {
                        pause_renwu02Label.text = "不低于9环的次数";
                        pause_renwu02countLabel.text = currenLevelData[2].ToString();

                        if (currenLevelData[3] != 0)
                        {
                            pause_renwu03Label.text = "不低于10环的次数";
                            pause_renwu03countLabel.text = currenLevelData[3].ToString();
                        }
                        else if (currenLevelData[4] != 0)
                        {
                            pause_renwu03Label.text = "脱靶次数不超过";
                            pause_renwu03countLabel.text = currenLevelData[4].ToString();
                        }
                        else
                        {
                            pause_renwu03Label.text = "击中靶心次数";
                            pause_renwu03countLabel.text = currenLevelData[5].ToString();
                        }
                    }
                    else if (currenLevelData[3] != 0)
                    {
                        pause_renwu02Label.text = "不低于10环的次数";
                        pause_renwu02countLabel.text = currenLevelData[3].ToString();

                        if (currenLevelData[4] != 0)
                        {
                            pause_renwu03Label.text = "脱靶次数不超过";
                            pause_renwu03countLabel.text = currenLevelData[4].ToString();
                        }
                        else
                        {
                            pause_renwu03Label.text = "击中靶心次数";
                            pause_renwu03countLabel.text = currenLevelData[5].ToString();
                        }
                    }
                    else
                    {
                        pause_renwu02Label.text = "脱靶次数不超过";
                        pause_renwu02countLabel.text = currenLevelData[4].ToString();
                        pause_renwu03Label.text = "击中靶心次数";
                        pause_renwu03countLabel.text = currenLevelData[5].ToString();
                    }
                }                
            }

            // Stars are recomputed so the pause panel shows what the attempt has earned so far.
            GameDate.judgeCurrentLevelStarBool(GameDate.whichLevel, GameDate.require_Score, GameDate.more_Than_9_Rings, GameDate.more_Than_10_Rings, GameDate.missed_Arrows_Less_Than, GameDate.hit_The_Bull_Eye);

            if (GameDate.star_no1)
                pause_star_01.gameObject.SetActive(true);
            else
                pause_star_01.gameObject.SetActive(false);
            if (GameDate.star_no2)
                pause_star_02.gameObject.SetActive(true);
            else
                pause_star_02.gameObject.SetActive(false);
            if (GameDate.star_no3)
                pause_star_03.gameObject.SetActive(true);
            else
                pause_star_03.gameObject.SetActive(false);
		}
        
	}

    //skip
    public void pauseEscapse()
    {
        // An odd EscapeCount pauses: audio is paused, the panel is shown, and the state is saved
        // in GameState.preState. An even count resumes: the panel chosen by preState is hidden,
        // the state is restored, and gameCtrl.bahuan_AnimationSpeed is set back from its saved
        // value. The first Escape gives 1 and pauses; the second gives 2 and resumes.
        if (!pauseNotWork)
        {
            EscapeCount++;
            if (EscapeCount % 2 != 0)
            {
                AudioCtroller.instance.pause();
                pause();
                GameState.preState = GameState.state;
                GameState.state = GameState.State.Pause;
            }
            else
            {
                AudioCtroller.instance.resume();

                Advertisement.Instance.HideAdmobBar();
                pause_blackbg.gameObject.active = false;
                // These checks mirror pause(). The tutorial uses the compact panel while score
                // challenge or two-player mode is on.
                if (GameState.preState == GameState.State.NormalLevel && !gameCtrl.flag_challengeModeOn && !gameCtrl.flag_challengeScoreModeOn 
                    && !gameCtrl.flag_TwoPlayerModeOn)
                {
                    pause_offset_normalLevel.GetComponent<Animation>().Play("GameEnterHide");
                    GameState.state = GameState.preState;
                }
                if (GameState.preState == GameState.State.Tutorial)
                {
                    if (!gameCtrl.flag_challengeScoreModeOn)
                    {
                        if (!gameCtrl.flag_TwoPlayerModeOn)
                        {
                            pause_offset_normalLevel.GetComponent<Animation>().Play("GameEnterHide");
                            GameState.state = GameState.preState;
                        }
                        else
                        {
                            pause_offset_goldlevel.GetComponent<Animation>().Play("GameEnterHide");
                            GameState.state = GameState.preState;
                        }
                    }
                    else
                    {
                        pause_offset_goldlevel.GetComponent<Animation>().Play("GameEnterHide");
                        GameState.state = GameState.preState;
                    }
                }
                if (GameState.preState == GameState.State.GoldLevel || gameCtrl.flag_challengeModeOn || gameCtrl.flag_challengeScoreModeOn
                    || gameCtrl.flag_TwoPlayerModeOn)
                {
                    pause_offset_goldlevel.GetComponent<Animation>().Play("GameEnterHide");
                    GameState.state = GameState.preState;
                }
                gameCtrl.bahuan_AnimationSpeed = gameCtrl.bahuan_AnimationSpeedPre;
            }
        }
    }

    /// <summary>
    /// Performs the same parity toggle as pauseEscapse, with a click sound, for the on-screen pause
    /// button.
    /// </summary>
    public void pauseBtnClick()
	{
		AudioCtroller.instance.playClip(AudioName._audiobutton);
        if (!pauseNotWork)
        {
            EscapeCount++;
            if (EscapeCount % 2 != 0)
            {
                AudioCtroller.instance.pause();
                pause();
                GameState.preState = GameState.state;
                GameState.state = GameState.State.Pause;
            }
            else
            {
                AudioCtroller.instance.resume();

                Advertisement.Instance.HideAdmobBar();
                pause_blackbg.gameObject.active = false;
                if (GameState.preState == GameState.State.NormalLevel && !gameCtrl.flag_challengeModeOn && !gameCtrl.flag_challengeScoreModeOn
                    && !gameCtrl.flag_TwoPlayerModeOn)
                {
                    pause_offset_normalLevel.GetComponent<Animation>().Play("GameEnterHide");
                    GameState.state = GameState.preState;
                }
                if (GameState.preState == GameState.State.Tutorial)
                {
                    if (!gameCtrl.flag_challengeScoreModeOn)
                    {
                        if (!gameCtrl.flag_TwoPlayerModeOn)
                        {
                            pause_offset_normalLevel.GetComponent<Animation>().Play("GameEnterHide");
                            GameState.state = GameState.preState;
                        }
                        else
                        {
                            pause_offset_goldlevel.GetComponent<Animation>().Play("GameEnterHide");
                            GameState.state = GameState.preState;
                        }
                    }
                    else
                    {
                        pause_offset_goldlevel.GetComponent<Animation>().Play("GameEnterHide");
                        GameState.state = GameState.preState;
                    }
                }
                if (GameState.preState == GameState.State.GoldLevel || gameCtrl.flag_challengeModeOn || gameCtrl.flag_challengeScoreModeOn
                    || gameCtrl.flag_TwoPlayerModeOn)
                {
                    pause_offset_goldlevel.GetComponent<Animation>().Play("GameEnterHide");
                    GameState.state = GameState.preState;
                }
            }
        } //--------------normal pause  
    }

	/// <summary>
	/// Retry from pause parks the panel chosen by preState at y 1000 and restarts. EscapeCount is
	/// not changed here.
	/// </summary>
	public void pause_retryBtnClick()
	{
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		pause_blackbg.gameObject.active = false;
        if (GameState.preState == GameState.State.NormalLevel && !gameCtrl.flag_challengeModeOn && !gameCtrl.flag_challengeScoreModeOn
            && !gameCtrl.flag_TwoPlayerModeOn)
        {
			pause_offset_normalLevel.transform.localPosition = new Vector3(0,1000,-4);
		}

        if (GameState.preState == GameState.State.Tutorial)
        {
            pause_offset_normalLevel.transform.localPosition = new Vector3(0, 1000, -4);
        }

        if (GameState.preState == GameState.State.GoldLevel || gameCtrl.flag_challengeModeOn || gameCtrl.flag_challengeScoreModeOn
            || gameCtrl.flag_TwoPlayerModeOn)
        {
			pause_offset_goldlevel.transform.localPosition = new Vector3(0,1000,-4);
		}
		gameCtrl.retry();
	}

	/// <summary>
	/// Resume adds one to EscapeCount so the count is even again and the next Escape or button
	/// press pauses.
	/// </summary>
	public void pause_resumeBtnClick()
	{
		AudioCtroller.instance.resume();
		AudioCtroller.instance.playClip(AudioName._audiobutton);
        Advertisement.Instance.HideAdmobBar();
		EscapeCount++;
		pause_blackbg.gameObject.active = false;
        if (GameState.preState == GameState.State.NormalLevel && !gameCtrl.flag_challengeModeOn && !gameCtrl.flag_challengeScoreModeOn
            && !gameCtrl.flag_TwoPlayerModeOn)
        {
			pause_offset_normalLevel.GetComponent<Animation>().Play("GameEnterHide");
			GameState.state = GameState.preState;
		}

        if (GameState.preState == GameState.State.Tutorial)
        {
            if (!gameCtrl.flag_challengeScoreModeOn)
            {
                if (!gameCtrl.flag_TwoPlayerModeOn)
                {
                    pause_offset_normalLevel.GetComponent<Animation>().Play("GameEnterHide");
                    GameState.state = GameState.preState;
                }
                else
                {
                    pause_offset_goldlevel.GetComponent<Animation>().Play("GameEnterHide");
                    GameState.state = GameState.preState;
                }
            }
            else
            {
                pause_offset_goldlevel.GetComponent<Animation>().Play("GameEnterHide");
                GameState.state = GameState.preState;
            }
        }

        if (GameState.preState == GameState.State.GoldLevel || gameCtrl.flag_challengeModeOn || gameCtrl.flag_challengeScoreModeOn
            || gameCtrl.flag_TwoPlayerModeOn)
        {
			pause_offset_goldlevel.GetComponent<Animation>().Play("GameEnterHide");
			GameState.state = GameState.preState;
		}
		gameCtrl.bahuan_AnimationSpeed = gameCtrl.bahuan_AnimationSpeedPre;
	}

	/// <summary>
	/// The menu target depends on the mode: the tutorial, score challenge and two-player go to the
	/// main scene, challenge mode to the challenge screen, and normal levels to level choice.
	/// Leaving the tutorial also clears GameDate.is_Tutorial.
	/// </summary>
	public void pause_menuBtnClick()
	{
        if (sceneLoadOnce)
        {
            AudioCtroller.instance.stopGameSceneClip();
            AudioCtroller.instance.playClip(AudioName._audiobutton);

            if (GameDate.is_Tutorial)
            {
                GameDate.is_Tutorial = false;
                UI_playing.showWhichSceneLabel = "main_scene";
            }
            else if (gameCtrl.flag_challengeModeOn)
            {
                UI_playing.showWhichSceneLabel = "challenge";
            }
            else if (gameCtrl.flag_challengeScoreModeOn)
            {
                UI_playing.showWhichSceneLabel = "main_scene";
            }
            else if (gameCtrl.flag_TwoPlayerModeOn)
            {
                UI_playing.showWhichSceneLabel = "main_scene";
            }
            else
            {
                UI_playing.showWhichSceneLabel = "level_choose";
            }
            showLoading();
            sceneToload = true;
            StartCoroutine(loadScene());
            sceneLoadOnce = false;
        }

	}

	/// <summary>
	/// The music-on icon passes false to GameDate.saveMusic and swaps to the off icon on whichever
	/// panel preState selects; the tutorial uses the normal panel.
	/// </summary>
	public void pause_musicOnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		GameDate.saveMusic(false);
        if (GameState.preState == GameState.State.GoldLevel || gameCtrl.flag_challengeModeOn || gameCtrl.flag_challengeScoreModeOn
            || gameCtrl.flag_TwoPlayerModeOn)
        {
			pause_musicOn_goldLevel.gameObject.SetActiveRecursively(false);
			pause_musicOff_goldLevel.gameObject.SetActiveRecursively(true);
		}
        if (GameState.preState == GameState.State.NormalLevel && !gameCtrl.flag_challengeModeOn && !gameCtrl.flag_challengeScoreModeOn 
            && !gameCtrl.flag_TwoPlayerModeOn || GameState.preState == GameState.State.Tutorial)
        {
			pause_musicOn_normalLevel.gameObject.SetActiveRecursively(false);
			pause_musicOff_normalLevel.gameObject.SetActiveRecursively(true);
		}
	}

	/// <summary>
	/// The music-off icon passes true to GameDate.saveMusic and swaps back to the on icon on the
	/// matching panel.
	/// </summary>
	public void pause_musicOffClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		GameDate.saveMusic(true);
        if (GameState.preState == GameState.State.GoldLevel || gameCtrl.flag_challengeModeOn || gameCtrl.flag_challengeScoreModeOn
            || gameCtrl.flag_TwoPlayerModeOn)
        {
			pause_musicOff_goldLevel.gameObject.SetActiveRecursively(false);
			pause_musicOn_goldLevel.gameObject.SetActiveRecursively(true);
		}

        if (GameState.preState == GameState.State.NormalLevel && !gameCtrl.flag_challengeModeOn && !gameCtrl.flag_challengeScoreModeOn 
            && !gameCtrl.flag_TwoPlayerModeOn || GameState.preState == GameState.State.Tutorial)
        {
			pause_musicOff_normalLevel.gameObject.SetActiveRecursively(false);
			pause_musicOn_normalLevel.gameObject.SetActiveRecursively(true);
		}
	}

	/// <summary>
	/// The sound-on icon passes false to GameDate.saveSound and shows the off icon. This handler
	/// plays no click sound.
	/// </summary>
	public void pause_soundOnClick()
	{
		GameDate.saveSound(false);
        if (GameState.preState == GameState.State.GoldLevel || gameCtrl.flag_challengeModeOn || gameCtrl.flag_challengeScoreModeOn
            || gameCtrl.flag_TwoPlayerModeOn)
        {
            pause_soundOn_goldLevel.gameObject.SetActiveRecursively(false);
            pause_soundOff_goldLevel.gameObject.SetActiveRecursively(true);
        }

        if (GameState.preState == GameState.State.NormalLevel && !gameCtrl.flag_challengeModeOn && !gameCtrl.flag_challengeScoreModeOn
            && !gameCtrl.flag_TwoPlayerModeOn)
        {
            pause_soundOn_normalLevel.gameObject.SetActiveRecursively(false);
            pause_soundOff_normalLevel.gameObject.SetActiveRecursively(true);
        }
        else if (GameState.preState == GameState.State.Tutorial)
        {
            pause_soundOn_normalLevel.gameObject.SetActiveRecursively(false);
            pause_soundOff_normalLevel.gameObject.SetActiveRecursively(true);
        }

	}

	/// <summary>
	/// The sound-off icon passes true to GameDate.saveSound first, then plays the click, and shows
	/// the on icon.
	/// </summary>
	public void pause_soundOffClick()
	{
		GameDate.saveSound(true);
		AudioCtroller.instance.playClip (AudioName._audiobutton);
        if (GameState.preState == GameState.State.GoldLevel || gameCtrl.flag_challengeModeOn || gameCtrl.flag_challengeScoreModeOn
            || gameCtrl.flag_TwoPlayerModeOn)
        {
            pause_soundOn_goldLevel.gameObject.SetActiveRecursively(true);
            pause_soundOff_goldLevel.gameObject.SetActiveRecursively(false);
        }
        if (GameState.preState == GameState.State.NormalLevel && !gameCtrl.flag_challengeModeOn && !gameCtrl.flag_challengeScoreModeOn
            && !gameCtrl.flag_TwoPlayerModeOn)
        {
            pause_soundOn_normalLevel.gameObject.SetActiveRecursively(true);
            pause_soundOff_normalLevel.gameObject.SetActiveRecursively(false);
        }
        else if (GameState.preState == GameState.State.Tutorial)
        {
            pause_soundOn_normalLevel.gameObject.SetActiveRecursively(true);
            pause_soundOff_normalLevel.gameObject.SetActiveRecursively(false);
        }

	}


	/////////////// daoju ui
	private void showWhichWindBuff ()
	{
		// The equipped wind item index 1 to 7 maps to the displayed value 1, 2, 3, 3.5, 4, 4.5 or
		// 5. Any other index hides the buff badge. The wind mask is lifted each time.
		windBtn_jia.SetActive(true);
		switch (GameDate.daoju_windBuffEquipped)
		{
		case 1:
			wind_buff.SetActive(true);
			wind_buff_num.gameObject.SetActive(true);
			wind_buff_num.text = "1";
			break;
		case 2:
			wind_buff.SetActive(true);
			wind_buff_num.gameObject.SetActive(true);
			wind_buff_num.text = "2";
			break;
		case 3:
			wind_buff.SetActive(true);
			wind_buff_num.gameObject.SetActive(true);
			wind_buff_num.text = "3";
			break;
		case 4:
			wind_buff.SetActive(true);
			wind_buff_num.gameObject.SetActive(true);
			wind_buff_num.text = "3.5";
			break;
		case 5:
			wind_buff.SetActive(true);
			wind_buff_num.gameObject.SetActive(true);
			wind_buff_num.text = "4";
			break;
		case 6:
			wind_buff.SetActive(true);
			wind_buff_num.gameObject.SetActive(true);
			wind_buff_num.text = "4.5";
			break;
		case 7:
			wind_buff.SetActive(true);
			wind_buff_num.gameObject.SetActive(true);
			wind_buff_num.text = "5";
			break;
		default:
			wind_buff.SetActive(false);
			wind_buff_num.gameObject.SetActive(false);
			break;
		}
		wind_blackbg_zhezhao.SetActive(false);
	}

    /// <summary>
    /// Covers the wind button with its mask and sets flag_hideWindBuffBuy.
    /// </summary>
    public void hideWindBuffBuy()
    {
        wind_blackbg_zhezhao.SetActive(true);
        flag_hideWindBuffBuy = true;
    }

	/// <summary>
	/// stabilityBtn_jia is shown only when no stabilisers are owned. The buff icon and mask are
	/// reset to off.
	/// </summary>
	public void hideStability ()
	{
		if (GameDate.daoju_stabilisersCount != 0)
		{
			stabilityBtn_jia.SetActive(false);
		}
		else
		{
			stabilityBtn_jia.SetActive(true);
		}
		stability_buff.SetActive(false);
		stability_blackbg_zhezhao.SetActive(false);
	}

	/// <summary>
	/// Same as hideStability, for the bow sight.
	/// </summary>
	public void hideBowSight ()
	{
		if (GameDate.daoju_bowSightCount != 0)
		{
			bowsightBtn_jia.SetActive(false);
		}
		else
		{
			bowsightBtn_jia.SetActive(true);
		}
		bowSight_buff.SetActive(false);
		bowsight_blackbg_zhezhao.SetActive(false);
    }


    /// <summary>
    /// Despite its name, this only sets pauseNotWork: hide blocks pause and show allows it.
    /// </summary>
    public void hide_DaojuAnchor()
    {
        pauseNotWork = true;
    }

    public void show_DaojuAnchor()
    {
        pauseNotWork = false;
    }
   

	/// <summary>
	/// Called from Awake so the item panels start hidden.
	/// </summary>
	private void hide_DaojuUI ()
	{
		daoju_Offset.SetActiveRecursively(false);
		daoju_dialogeOffset.SetActive(false);
	}
	/// <summary>
	/// Opens the wind panel by moving it to the origin; daoju_BlackbgClick moves it back to x 2000.
	/// Each wind item's _jia object is active only when that item's count is zero. flag_showDaoju
	/// lets Escape close the panel.
	/// </summary>
	public void windDecreaseBtnClick ()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
        daoju_black_bg.gameObject.SetActive(true);
        daojuWinds_offset.transform.localPosition = new Vector3(0,0,0);

		if (GameDate.daoju_windBuff01Count != 0)		wind_01_jia.SetActive(false);else		wind_01_jia.SetActive(true);
		if (GameDate.daoju_windBuff02Count != 0)		wind_02_jia.SetActive(false);else		wind_02_jia.SetActive(true);
		if (GameDate.daoju_windBuff03Count != 0)		wind_03_jia.SetActive(false);else		wind_03_jia.SetActive(true);
		if (GameDate.daoju_windBuff04Count != 0)		wind_04_jia.SetActive(false);else		wind_04_jia.SetActive(true);
		if (GameDate.daoju_windBuff05Count != 0)		wind_05_jia.SetActive(false);else		wind_05_jia.SetActive(true);
		if (GameDate.daoju_windBuff06Count != 0)		wind_06_jia.SetActive(false);else		wind_06_jia.SetActive(true);
		if (GameDate.daoju_windBuff07Count != 0)		wind_07_jia.SetActive(false);else		wind_07_jia.SetActive(true);
		flag_showDaoju = true;
	}
	/// <summary>
	/// Without a bow sight, this opens its purchase dialog; with one, it equips it directly. In
	/// both cases current_DaojuBuy and flag_buyDaojuDialogeShow are set, so a later Escape only
	/// hides the buy dialog and the black backdrop.
	/// </summary>
	public void sightBtnClick ()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		if (GameDate.daoju_bowSightCount == 0)
		{
			daoju_black_bg.gameObject.SetActive(true);
            daoju_buy_bowSight.SetActive(true);
		}
		else
		{
            bowSight_buff.SetActive(true);
			playerCtrl.daoju_bowSightOn = true;
			bowsight_blackbg_zhezhao.SetActive(true);		
		}
		current_DaojuBuy = "BowSight";
		flag_buyDaojuDialogeShow = true;
	}

	/// <summary>
	/// Same pattern as sightBtnClick. Equipping stability also calls daoju_stabilityUse and turns
	/// gravity off.
	/// </summary>
	public void stabilityBtnClick ()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		if (GameDate.daoju_stabilisersCount == 0)
		{
			daoju_black_bg.gameObject.SetActive(true);
            daoju_buy_stability.SetActive(true);
		}
		else
		{
            stability_buff.SetActive(true);
			playerCtrl.daoju_stabilityOn = true;
			playerCtrl.daoju_stabilityUse();
			stability_blackbg_zhezhao.SetActive(true);
            gameCtrl.isGravityOn = false;
		}
		current_DaojuBuy = "Stability";
		flag_buyDaojuDialogeShow = true;
	}

	// lock daoju
	public void lock_bowSight ()
	{
		bowsightBtn_jia.SetActive(true);
	}
	/// <summary>
	/// Shows stabilityBtn_jia again; lock_bowSight does the same for the bow sight.
	/// </summary>
	public void lock_stability ()
	{
		stabilityBtn_jia.SetActive(true);
	}
	// dajoju panel
	public void daoju_BlackbgClick ()
	{
        // Closes the wind panel by moving it off to x 2000 and hides the backdrop.
        daojuWinds_offset.transform.localPosition = new Vector3(2000,0,0);
		daoju_black_bg.gameObject.SetActive(false);
	}

	//-----------------------buy wind buff
	public void wind_01BtnClick ()
	{
        // Wind item 1: if not owned, opens its purchase dialog. If owned but not equipped, equips
        // it as both the wind buff and the arrow with index 1 and updates the player. If already
        // equipped, closes the panel. The key "Wind-1" tells the dialog buttons which item is
        // meant.
        flag_buyDaojuDialogeShow = true;
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		if (GameDate.daoju_windBuff01Count == 0)
		{
			daoju_wind01.SetActive(true);
		}
		else
		{
			if (GameDate.daoju_windBuffEquipped != 1)
			{
				wind_buff.SetActive(true);
				wind_buff_num.gameObject.SetActive(true);
				wind_buff_num.text = "1";
				GameDate.saveDaoju_windBuffEquipped (1);
				GameDate.saveArrowEquipped (1);
				GameDate.saveArrowHasBought (1, 1);
				GameDate.saveArrowLock (1, false);
				playerCtrl.ChangeArrowAndAdjustWindRangeByArrow ();
			}
			else
			{
                daoju_BlackbgClick();
			}
		}
        current_DaojuBuy = "Wind-1";
	}
	/// <summary>
	/// Wind item 2 follows the same pattern, with display value "2" and key "Wind-2".
	/// </summary>
	public void wind_02BtnClick ()
	{
        flag_buyDaojuDialogeShow = true;
        AudioCtroller.instance.playClip (AudioName._audiobutton);
        if (GameDate.daoju_windBuff02Count == 0)
		{
			daoju_wind02.SetActive(true);
		}
		else
		{
			if (GameDate.daoju_windBuffEquipped != 2)
			{
				wind_buff.SetActive(true);
				wind_buff_num.gameObject.SetActive(true);
				wind_buff_num.text = "2";
				GameDate.saveDaoju_windBuffEquipped (2);
				GameDate.saveArrowEquipped (2);
				GameDate.saveArrowHasBought (2, 1);
				GameDate.saveArrowLock (2, false);
				playerCtrl.ChangeArrowAndAdjustWindRangeByArrow ();
			}
			else
			{
                daoju_BlackbgClick();
			}
		}
        current_DaojuBuy = "Wind-2";
	}
	/// <summary>
	/// Wind item 3 follows the same pattern, with display value "3" and key "Wind-3".
	/// </summary>
	public void wind_03BtnClick ()
	{
        flag_buyDaojuDialogeShow = true;
        AudioCtroller.instance.playClip (AudioName._audiobutton);
        if (GameDate.daoju_windBuff03Count == 0)
		{
			daoju_wind03.SetActive(true);
		}
		else
		{
			if (GameDate.daoju_windBuffEquipped != 3)
			{
				wind_buff.SetActive(true);
				wind_buff_num.gameObject.SetActive(true);
				wind_buff_num.text = "3";
				GameDate.saveDaoju_windBuffEquipped (3);
				GameDate.saveArrowEquipped (3);
				GameDate.saveArrowHasBought (3, 1);
				GameDate.saveArrowLock (3, false);
				playerCtrl.ChangeArrowAndAdjustWindRangeByArrow ();
			}
			else
			{
                daoju_BlackbgClick();
			}
		}
        current_DaojuBuy = "Wind-3";
	}
	/// <summary>
	/// Wind item 4 displays "3.5". Its key "Wind-3.5" is named after the displayed value, not the
	/// index.
	/// </summary>
	public void wind_04BtnClick ()
	{
        flag_buyDaojuDialogeShow = true;
        AudioCtroller.instance.playClip (AudioName._audiobutton);
        if (GameDate.daoju_windBuff04Count == 0)
		{
			daoju_wind04.SetActive(true);
		}
		else
		{
			if (GameDate.daoju_windBuffEquipped != 4)
			{
				wind_buff.SetActive(true);
				wind_buff_num.gameObject.SetActive(true);
				wind_buff_num.text = "3.5";
				GameDate.saveDaoju_windBuffEquipped (4);
				GameDate.saveArrowEquipped (4);
				GameDate.saveArrowHasBought (4, 1);
				GameDate.saveArrowLock (4, false);
				playerCtrl.ChangeArrowAndAdjustWindRangeByArrow ();
			}
			else
			{
                daoju_BlackbgClick();
			}
		}
        current_DaojuBuy = "Wind-3.5";
	}
	/// <summary>
	/// Wind item 5 displays "4", with key "Wind-4".
	/// </summary>
	public void wind_05BtnClick ()
	{
        flag_buyDaojuDialogeShow = true;
        AudioCtroller.instance.playClip (AudioName._audiobutton);
        if (GameDate.daoju_windBuff05Count == 0)
		{
			daoju_wind05.SetActive(true);
		}
		else
		{
			if (GameDate.daoju_windBuffEquipped != 5)
			{
				wind_buff.SetActive(true);
				wind_buff_num.gameObject.SetActive(true);
				wind_buff_num.text = "4";
				GameDate.saveDaoju_windBuffEquipped (5);
				GameDate.saveArrowEquipped (5);
				GameDate.saveArrowHasBought (5, 1);
				GameDate.saveArrowLock (5, false);
				playerCtrl.ChangeArrowAndAdjustWindRangeByArrow ();
			}
			else
			{
                daoju_BlackbgClick();
			}
		}
        current_DaojuBuy = "Wind-4";
	}
	/// <summary>
	/// Wind item 6 displays "4.5", with key "Wind-4.5".
	/// </summary>
	public void wind_06BtnClick ()
	{
        flag_buyDaojuDialogeShow = true;
        AudioCtroller.instance.playClip (AudioName._audiobutton);
        if (GameDate.daoju_windBuff06Count == 0)
		{
			daoju_wind06.SetActive(true);
		}
		else
		{
			if (GameDate.daoju_windBuffEquipped != 6)
			{
				wind_buff.SetActive(true);
				wind_buff_num.gameObject.SetActive(true);
				wind_buff_num.text = "4.5";
				GameDate.saveDaoju_windBuffEquipped (6);
				GameDate.saveArrowEquipped (6);
				GameDate.saveArrowHasBought (6, 1);
				GameDate.saveArrowLock (6, false);
				playerCtrl.ChangeArrowAndAdjustWindRangeByArrow ();
			}
			else
			{
                daoju_BlackbgClick();
			}
		}
        current_DaojuBuy = "Wind-4.5";
	}
	/// <summary>
	/// Wind item 7 displays "5", with key "Wind-5".
	/// </summary>
	public void wind_07BtnClick ()
	{
        flag_buyDaojuDialogeShow = true;
        AudioCtroller.instance.playClip (AudioName._audiobutton);
        if (GameDate.daoju_windBuff07Count == 0)
		{
			daoju_wind07.SetActive(true);
		}
		else
		{
			if (GameDate.daoju_windBuffEquipped != 7)
			{
				wind_buff.SetActive(true);
				wind_buff_num.gameObject.SetActive(true);
				wind_buff_num.text = "5";
				GameDate.saveDaoju_windBuffEquipped (7);
				GameDate.saveArrowEquipped (7);
				GameDate.saveArrowHasBought (7, 1);
				GameDate.saveArrowLock (7, false);
				playerCtrl.ChangeArrowAndAdjustWindRangeByArrow ();
			}
			else
			{
                daoju_BlackbgClick();
			}
		}
        current_DaojuBuy = "Wind-5";
	}

	//--------------dialoge
	public void okBtnClick ()
    {
        // Purchases are paid by watching a rewarded video. The callback is registered, then the
        // video starts. The item is read from current_DaojuBuy when the callback runs, so the key
        // must not change in between.
        Advertisement.Instance.rewardedDelegate = new Advertisement.RewardedDelegate(okBtnClickCallBack);
        Advertisement.Instance.ShowRewardedVideo();
    }

    /// <summary>
    /// The coinsNum argument is not used. Each case closes its dialog and passes a count of 1 and
    /// the equipped state to GameDate. It also turns the buff on for the player, and the wind cases
    /// set the arrow with the same index.
    /// </summary>
    public void okBtnClickCallBack(string coinsNum)
    {   
        AudioCtroller.instance.playClip(AudioName._audiobutton);
        daoju_black_bg.gameObject.SetActive(false);
        switch (current_DaojuBuy)
        {
            case "BowSight":
                daoju_buy_bowSight.SetActive(false);
                GameDate.saveDaoju_BowSightCount(1);
                GameDate.saveDaoju_BowSightEquipped(true);
                bowsightBtn_jia.SetActive(false);
                bowSight_buff.SetActive(true);
                playerCtrl.daoju_bowSightOn = true;
                bowsight_blackbg_zhezhao.SetActive(true);
                break;
            // Stability also calls daoju_stabilityUse and turns gravity off, as stabilityBtnClick
            // does when the item is already owned.
            case "Stability":
                daoju_buy_stability.SetActive(false);
                GameDate.saveDaoju_StabilisersCount(1);
                GameDate.saveDaoju_StabilisersEquipped(true);
                stabilityBtn_jia.SetActive(false);
                stability_buff.SetActive(true);
                playerCtrl.daoju_stabilityOn = true;
				playerCtrl.daoju_stabilityUse();
                stability_blackbg_zhezhao.SetActive(true);
                gameCtrl.isGravityOn = false;
                break;
            // Wind cases close the wind panel first, then equip the item. Key "Wind-3.5" maps to
            // index 4, and each later key follows in order up to "Wind-5" at index 7.
            case "Wind-1":
                hideWindsTex();
                daoju_wind01.SetActive(false);
                wind_buff.SetActive(true);
                wind_buff_num.gameObject.SetActive(true);
                wind_buff_num.text = "1";
                GameDate.saveDaoju_windBuff01Count(1);
                GameDate.saveDaoju_windBuffEquipped(1);
                GameDate.saveArrowEquipped(1);
                GameDate.saveArrowHasBought(1, 1);
                GameDate.saveArrowLock(1, false);
                playerCtrl.ChangeArrowAndAdjustWindRangeByArrow();
                wind_01_jia.SetActive(false);
                break;
            case "Wind-2":
                hideWindsTex();
                daoju_wind02.SetActive(false);
                wind_buff.SetActive(true);
                wind_buff_num.gameObject.SetActive(true);
                wind_buff_num.text = "2";
                GameDate.saveDaoju_windBuff02Count(1);
                GameDate.saveDaoju_windBuffEquipped(2);
                GameDate.saveArrowEquipped(2);
                GameDate.saveArrowHasBought(2, 1);
                GameDate.saveArrowLock(2, false);
                playerCtrl.ChangeArrowAndAdjustWindRangeByArrow();
                wind_02_jia.SetActive(false);
                break;
            case "Wind-3":
                hideWindsTex();
                daoju_wind03.SetActive(false);
                wind_buff.SetActive(true);
                wind_buff_num.gameObject.SetActive(true);
                wind_buff_num.text = "3";
                GameDate.saveDaoju_windBuff03Count(1);
                GameDate.saveDaoju_windBuffEquipped(3);
                GameDate.saveArrowEquipped(3);
                GameDate.saveArrowHasBought(3, 1);
                GameDate.saveArrowLock(3, false);
                playerCtrl.ChangeArrowAndAdjustWindRangeByArrow();
                wind_03_jia.SetActive(false);
                break;
            case "Wind-3.5":
                hideWindsTex();
                daoju_wind04.SetActive(false);
                wind_buff.SetActive(true);
                wind_buff_num.gameObject.SetActive(true);
                wind_buff_num.text = "3.5";
                GameDate.saveDaoju_windBuff04Count(1);
                GameDate.saveDaoju_windBuffEquipped(4);
                GameDate.saveArrowEquipped(4);
                GameDate.saveArrowHasBought(4, 1);
                GameDate.saveArrowLock(4, false);
                playerCtrl.ChangeArrowAndAdjustWindRangeByArrow();
                wind_04_jia.SetActive(false);
                break;
            case "Wind-4":
                hideWindsTex();
                daoju_wind05.SetActive(false);
                wind_buff.SetActive(true);
                wind_buff_num.gameObject.SetActive(true);
                wind_buff_num.text = "4";
                GameDate.saveDaoju_windBuff05Count(1);
                GameDate.saveDaoju_windBuffEquipped(5);
                GameDate.saveArrowEquipped(5);
                GameDate.saveArrowHasBought(5, 1);
                GameDate.saveArrowLock(5, false);
                playerCtrl.ChangeArrowAndAdjustWindRangeByArrow();
                wind_05_jia.SetActive(false);
                break;
            case "Wind-4.5":
                hideWindsTex();
                daoju_wind06.SetActive(false);
                wind_buff.SetActive(true);
                wind_buff_num.gameObject.SetActive(true);
                wind_buff_num.text = "4.5";
                GameDate.saveDaoju_windBuff06Count(1);
                GameDate.saveDaoju_windBuffEquipped(6);
                GameDate.saveArrowEquipped(6);
                GameDate.saveArrowHasBought(6, 1);
                GameDate.saveArrowLock(6, false);
                playerCtrl.ChangeArrowAndAdjustWindRangeByArrow();
                wind_06_jia.SetActive(false);
                break;
            case "Wind-5":
                hideWindsTex();
                daoju_wind07.SetActive(false);
                wind_buff.SetActive(true);
                wind_buff_num.gameObject.SetActive(true);
                wind_buff_num.text = "5";
                GameDate.saveDaoju_windBuff07Count(1);
                GameDate.saveDaoju_windBuffEquipped(7);
                GameDate.saveArrowEquipped(7);
                GameDate.saveArrowHasBought(7, 1);
                GameDate.saveArrowLock(7, false);
                playerCtrl.ChangeArrowAndAdjustWindRangeByArrow();
                wind_07_jia.SetActive(false);
                break;
            // One more arrow: adds one arrow, restarts the timer, loads the next arrow and returns
            // the camera to its start position.
            case "oneMoreArrow":
                daoju_oneMoreArrow.SetActive(false);
                whether_hasBoughtOneMoreArrow = true;
                flag_buyOneMoreArrowDialogShow = false;
                gameCtrl.arrow_InitCount++;
                resetTimeToShoot();
                playerCtrl.nextArrow();
                camCtrl.backToBeginPos();
                camCtrl.is_FollowOver = false;
                break;
        }
    }

	/// <summary>
	/// Declines the offer for the current key and hides the backdrop. Declining one more arrow ends
	/// the attempt, or in challenge mode passes the turn, with the same steps as the Escape path in
	/// Update.
	/// </summary>
	public void closeBtnClick ()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		switch (current_DaojuBuy)
		{
		case "BowSight":
			daoju_buy_bowSight.SetActive(false);
			break;
		case "Stability":
			daoju_buy_stability.SetActive(false);
			break;
		case "Wind-1":
			hideWindsTex();
			daoju_wind01.SetActive(false);
			break;
		case "Wind-2":
			hideWindsTex();
			daoju_wind02.SetActive(false);
			break;
		case "Wind-3":
			hideWindsTex();
			daoju_wind03.SetActive(false);
			break;
		case "Wind-3.5":
			hideWindsTex();
			daoju_wind04.SetActive(false);
			break;
		case "Wind-4":
			hideWindsTex();
			daoju_wind05.SetActive(false);
			break;
		case "Wind-4.5":
			hideWindsTex();
			daoju_wind06.SetActive(false);
			break;
		case "Wind-5":
			hideWindsTex();
			daoju_wind07.SetActive(false);
			break;
        case "oneMoreArrow":
            daoju_oneMoreArrow.SetActive(false);
            if (!gameCtrl.flag_challengeModeOn)
                GameState.state = GameState.State.GameOver;
            else
            {
                // The player's score must be taken before challengeModeChangeTurnScoreClear zeroes
                // it.
                gameCtrl.challengeMode_playerScore = GameDate.require_Score;
                challengeModeCtrl.playerTurn = false;
                challengeModeChangeTurnScoreClear();
                challengeModeNextTurn();
                challengeModeCtrl.showWhoseTurn();
                gameCtrl.currentModelChildDestroy();
                gameCtrl.arrowStorageCtrl.reset();
                gameCtrl.isGravityOn = false;
            }
            flag_buyOneMoreArrowDialogShow = false;
            break;
		}
		daoju_black_bg.gameObject.SetActive(false);
	}

	/// <summary>
	/// Escape counterpart of closeBtnClick: no click sound and the same per-item hiding.
	/// </summary>
	private void showDaoju_escapeBtnClick()
	{
        switch (current_DaojuBuy)
        {
            case "BowSight":
                daoju_buy_bowSight.SetActive(false);
                break;
            case "Stability":
                daoju_buy_stability.SetActive(false);
                break;
            case "Wind-1":
                hideWindsTex();
                daoju_wind01.SetActive(false);
                break;
            case "Wind-2":
                hideWindsTex();
                daoju_wind02.SetActive(false);
                break;
            case "Wind-3":
                hideWindsTex();
                daoju_wind03.SetActive(false);
                break;
            case "Wind-3.5":
                hideWindsTex();
                daoju_wind04.SetActive(false);
                break;
            case "Wind-4":
                hideWindsTex();
                daoju_wind05.SetActive(false);
                break;
            case "Wind-4.5":
                hideWindsTex();
                daoju_wind06.SetActive(false);
                break;
            case "Wind-5":
                hideWindsTex();
                daoju_wind07.SetActive(false);
                break;
            case "oneMoreArrow":
                daoju_oneMoreArrow.SetActive(false);
                if (!gameCtrl.flag_challengeModeOn)
                    GameState.state = GameState.State.GameOver;
                else
                {
                    gameCtrl.challengeMode_playerScore = GameDate.require_Score;
                    challengeModeCtrl.playerTurn = false;
                    challengeModeChangeTurnScoreClear();
                    challengeModeNextTurn();
                    challengeModeCtrl.showWhoseTurn();
                    gameCtrl.currentModelChildDestroy();
                    gameCtrl.arrowStorageCtrl.reset();
                    gameCtrl.isGravityOn = false;
                }
                break;
        }
        daoju_black_bg.gameObject.SetActive(false);
	}

	/// <summary>
	/// Moves the wind panel off screen but leaves the backdrop, which the dialog buttons hide
	/// afterwards.
	/// </summary>
	private void hideWindsTex ()
	{
        daojuWinds_offset.transform.localPosition = new Vector3(2000, 0, 0);
	}
    /// <summary>
    /// Hides the wind buff badge and its number.
    /// </summary>
    public void hideWindsBuffTex()
    {
        wind_buff.SetActive(false);
        wind_buff_num.gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the one-more-arrow offer with every dialog part active and sets the key, so OK goes
    /// through the rewarded video for this item.
    /// </summary>
    public void buy_OneArrowForMoreOnce()
    {
        daoju_black_bg.gameObject.SetActive(true);
        daoju_dialogeOffset.SetActive(true);
        daoju_bluebg.SetActive(true);
        daoju_heidibg.SetActive(true);
        daoju_okBtn.SetActive(true);
        daoju_closeBtn.SetActive(true);
        daoju_oneMoreArrow.SetActive(true);
        current_DaojuBuy = "oneMoreArrow";
        flag_buyOneMoreArrowDialogShow = true;
    }



	/////////////reward UI
    public void addArrowUI()
    {
        // Arrow reward after a shot, except in challenge mode. A bull's eye without the bow sight
        // gives 2 arrows and a 9- or 10-ring hit gives 1. Otherwise, in score challenge, a hit
        // below 5 rings costs an arrow and any other shot is just counted.
        if (!gameCtrl.flag_challengeModeOn)
        {
            if (camCtrl.flag_hitBullEye && !playerCtrl.daoju_bowSightOn)
            {
                showAddArrow(2);
            }
            else if (camCtrl.flag_hit10Rings || camCtrl.flag_hit9Rings)
            {
                showAddArrow(1);
            }
            else if(gameCtrl.flag_challengeScoreModeOn)
            {
                if (camCtrl.flag_hitLessThan5Ring)
                {
                    StartCoroutine(challengeScoreModewait());
                }
                else
                {
                    ChallengeScoreModeController.instance.AddarrowHasShoot();
                }
            } 
        }
    }

    /// <summary>
    /// The reward is applied one second later in wait, together with its label.
    /// </summary>
    public void showAddArrow(int num)
	{
        StartCoroutine(wait(num));
	}
	/// <summary>
	/// Clears and hides the arrow reward label.
	/// </summary>
	public void hideAddArrow()
	{
		arrows_Add.text = string.Empty;
		arrows_Add.gameObject.SetActive(false);
	}

    /// <summary>
    /// Gold levels show no score popup.
    /// </summary>
    public void showScoreGet(int num)
    {
		if (gameCtrl.flag_goldLevel)
        {
			return;
		}
        score_Get.gameObject.SetActive(true);
        score_Get.text = num.ToString();
    }

    /// <summary>
    /// Clears and hides the score popup.
    /// </summary>
    public void hideScoreGet()
    {
        score_Get.text = string.Empty;
        score_Get.gameObject.SetActive(false);
    }

    /// <summary>
    /// In score challenge a miss costs an arrow instead of showing the miss label.
    /// </summary>
    public void showMiss()
    {
        if (!gameCtrl.flag_challengeScoreModeOn)
        {
            miss.gameObject.SetActive(true);
        }
        else
        {
            StartCoroutine(challengeScoreModewait());
        }
    }

    /// <summary>
    /// Hides the miss label.
    /// </summary>
    public void hideMiss()
    {
        miss.gameObject.SetActive(false);
    }

    /// <summary>
    /// The label is singular for 1 arrow and plural otherwise. The arrows are added at the moment
    /// the label appears. Score challenge also adds to GameDate.ChallengeScoreModeArrowCount and
    /// counts the shot.
    /// </summary>
    private IEnumerator wait(int num)
	{
		yield return new WaitForSeconds(1);
		arrows_Add.gameObject.SetActive(true);
		if (GameDate.showEnglishVersion)
        {
			if(num <= 1)
            {
				arrows_Add.text = "ADD " + num + " ARROW";
			}
            else
            {
				arrows_Add.text = "ADD " + num + " ARROWS";
			}
		}
        else
        {
			arrows_Add.text = "增加 " + num + " 支箭";
		}
		gameCtrl.arrow_InitCount += num;

        if (gameCtrl.flag_challengeScoreModeOn)
        {
            GameDate.ChallengeScoreModeArrowCount += num;
            ChallengeScoreModeController.instance.AddarrowHasShoot();
        }
	}

    /// <summary>
    /// Penalty: with more than one arrow left, one is removed with a sound. With one or none, the
    /// count drops to zero and the mode ends with ChallengeScoreModeOver; for example, 1 arrow
    /// becomes 0 and the round is over.
    /// </summary>
    private IEnumerator challengeScoreModewait()
    {
        yield return new WaitForSeconds(1);
        arrows_Add.gameObject.SetActive(true);
        if (GameDate.showEnglishVersion)
        {
            arrows_Add.text = "SUB 1 ARROW";
        }
        else
        {
            arrows_Add.text = "扣除 1 支箭";
        }
        if (gameCtrl.arrow_InitCount > 1)
        {
            AudioCtroller.instance.playClip(AudioName._audioPenalty);
            gameCtrl.arrow_InitCount--;
            if (gameCtrl.flag_challengeScoreModeOn)
            {
                GameDate.ChallengeScoreModeArrowCount--;
                ChallengeScoreModeController.instance.AddarrowHasShoot();
            }
        }
        else
        {
            if (gameCtrl.arrow_InitCount != 0)
            {
                gameCtrl.arrow_InitCount--;
            }
            if (gameCtrl.flag_challengeScoreModeOn)
            {
                GameDate.ChallengeScoreModeArrowCount--;
                ChallengeScoreModeController.instance.AddarrowHasShoot();
            }
            GameState.state = GameState.State.ChallengeScoreModeOver;
        }
    }

    ///gold get
    public void showGoldGet (int num)
    {
        goldGet_jia.gameObject.SetActive(true);
        goldGet_label.gameObject.SetActive(true);
        goldGet_label.text = num.ToString();
		goldtex.gameObject.SetActive(true);
    }
    public void hideGoldGet ()
    {
        goldGet_jia.gameObject.SetActive(false);
        goldGet_label.gameObject.SetActive(false);
		goldtex.gameObject.SetActive(false);
    }

    /// <summary>
    /// The banner stays for 2 s. The opponent's turn also hides the pause button and blocks pause;
    /// this method never unblocks it. challengeModeLevel is only passed on to the coroutine.
    /// </summary>
    public void showWhoseTrun(bool yourturn,int challengeModeLevel)
    {
        if (yourturn)
        {
            yourTurn_offset.gameObject.SetActiveRecursively(true);
            enemyTurn_offset.gameObject.SetActiveRecursively(false);
            enemyTurn_label.gameObject.SetActive(false);
        }
        else
        {
            pauseBtn.SetActive(false);
            pauseNotWork = true;
            yourTurn_offset.gameObject.SetActiveRecursively(false);
            enemyTurn_offset.gameObject.SetActiveRecursively(true);
            enemyTurn_label.gameObject.SetActive(true);
            if (GameDate.showEnglishVersion)
            {
                enemyTurn_label.text = "Opponent's Turn!";
            }
            else
            {
                enemyTurn_label.text = "对方射击!";
            }
        }
        StartCoroutine(hideShowWhoseTrun(yourturn,challengeModeLevel));
    }

    /// <summary>
    /// After two seconds the banner hides, and the bow-range warning is checked again for the new
    /// shooter.
    /// </summary>
    IEnumerator hideShowWhoseTrun(bool yourturn,int challengeModeLevel)
    {
        yield return new WaitForSeconds(2f);
        if (yourturn)
            yourTurn_offset.gameObject.SetActiveRecursively(false);
        else
            enemyTurn_offset.gameObject.SetActiveRecursively(false);
        judgeGravityWhetherOn();
    }

    //所有挑战模式中切换玩家数据的初始化
    public void challengeModeChangeTurnScoreClear()
    {
        // Zeroes every copy of the score (camera, GameDate and display), so the next shooter
        // starts from 0 with no count animation.
        camCtrl.currentScore = 0;
        GameDate.require_Score = 0;
        currentScore = GameDate.require_Score;
        pre_Score = currentScore;
    }

    /// <summary>
    /// Gives the next shooter 5 more arrows, blocks pause, resets the timer, loads an arrow and
    /// returns the camera.
    /// </summary>
    public void challengeModeNextTurn()
    {
        hide_DaojuAnchor();
        gameCtrl.arrow_InitCount += 5;
        resetTimeToShoot();
        playerCtrl.nextArrow();
        camCtrl.backToBeginPos();
    }

    /// <summary>
    /// Challenge result, shown once. A win pays the player's score + 5 + the level, doubled at
    /// level 0: score 40 at level 3 gives 48, and at level 0 gives 90. A loss or a draw pays half
    /// the score, truncated, so 41 gives 20. A win also saves a new best and unlocks the next
    /// level.
    /// </summary>
    public void challengemodeGameOver(bool win,bool deuce)
    {
		UILabel goldCountlabel = GameObject.Find("ShowWhichUI").transform.GetChild(0).Find("Panel_ChallengeMode")
			.Find("gameOver").Find("goldCount").GetComponent<UILabel>();
		goldCountlabel.text = GameDate.goldCount.ToString();
		if (challengeModeGameOver_showOnce)
        {
            challengeMode_blackbg.SetActive(true);
            challengeModeGameOver_offset.GetComponent<Animation>().Play("GameEnterShow");
            challengeMode_yourScore.text = gameCtrl.challengeMode_playerScore.ToString();
            if (GameDate.showEnglishVersion)
            {
                challengeMode_enemyName.text = "Opponent's Score:";
            }
            else
            {
                challengeMode_enemyName.text = "对方分数 ：";
            }
            challengeMode_enemyScore.text = gameCtrl.challengeMode_enemyScore.ToString();

            print("ChallengeModeLevel:" + GameDate.ChallengeModeLevel);
            print("whichLevel:" + GameDate.whichLevel);
           
            // Next appears only on a win and not at level 0. With two buttons, retry and menu sit
            // at x ±50; with three, at ±90.
            challengeNextBtn.SetActive(win);
            if (win)
            {
                StartCoroutine(PassLevelAds());
                passLevel_showOnce = false;

                challengeRetryBtn.transform.localPosition = new Vector3(-90,-35,-14);
                challengeMenuBtn.transform.localPosition = new Vector3(90, -35, -14);
                if (0 == GameDate.ChallengeModeLevel)
                {
                    challengeNextBtn.SetActive(false);
                    challengeRetryBtn.transform.localPosition = new Vector3(-50, -35, -14);
                    challengeMenuBtn.transform.localPosition = new Vector3(50, -35, -14);
                }
                AudioCtroller.instance.playClip(AudioName._audiowin);
                if (GameDate.showEnglishVersion)
                {
                    challengeMode_title.text = "YOU WIN!";
                }
                else
                {
                    challengeMode_title.text = "胜利!";
                }
                int goldGet = 0;
                goldGet = (int)(gameCtrl.challengeMode_playerScore + 5 + GameDate.ChallengeModeLevel);
                if (GameDate.ChallengeModeLevel == 0)
                {
                    goldGet *= 2;
                }
                challengemode_coinsGet.text = goldGet.ToString();
                GameDate.saveGoldCount(GameDate.goldCount + goldGet);

                // The record check parses challengeMode_yourScore.text, set above, so it must stay
                // after that assignment.
                SaveChallengeLevelScoreRecordIfBreakingRecord();
                UnlockNextChallengeLevel();
            }
            else
            {
                StartCoroutine(failedAds());
                failed_showOnce = false;
                challengeRetryBtn.transform.localPosition = new Vector3(-50, -35, -14);
                challengeMenuBtn.transform.localPosition = new Vector3(50, -35, -14);
                AudioCtroller.instance.playClip(AudioName._audiofail);
                if (GameDate.showEnglishVersion)
                {
                    if (deuce)
                    {
                        challengeMode_title.text = "DEUCE!";
                    }else
                    {
                        challengeMode_title.text = "FAILED!";
                    }                    
                }
                else
                {
                    if (deuce)
                    {
                        challengeMode_title.text = "平局!";
                    }else
                    {
                        challengeMode_title.text = "失败!";
                    }
                    
                }
                int goldGet = 0;
                goldGet = (int)(gameCtrl.challengeMode_playerScore / 2);
                challengemode_coinsGet.text = goldGet.ToString();
                GameDate.saveGoldCount(GameDate.goldCount + goldGet);
            }
            challengeModeGameOver_showOnce = false;
        }
    }

    /// <summary>
    /// Saves the parsed score only when it beats the stored record for this challenge level.
    /// </summary>
    void SaveChallengeLevelScoreRecordIfBreakingRecord()
    {
        if (int.Parse(challengeMode_yourScore.text) > GameDate.readChallengeLevelScoreRecord(GameDate.ChallengeModeLevel))
        {
            GameDate.saveChallengeLevelScoreRecord(GameDate.ChallengeModeLevel, int.Parse(challengeMode_yourScore.text));
        }
    }

    /// <summary>
    /// Unlocks ChallengeModeLevel + 1 only while the current level is below ChallengeModeLockCount.
    /// </summary>
    static void UnlockNextChallengeLevel()
    {
        if (GameDate.ChallengeModeLevel < GameDate.ChallengeModeLockCount)
        {
            GameDate.unLockChallengeModeLock(GameDate.ChallengeModeLevel + 1);
        }
    }

    /// <summary>
    /// Shared with the two-player result panel. It hides whichever result panel is in use, then
    /// restarts.
    /// </summary>
    public void challengemodeRetyBtnClick()
    {
        AudioCtroller.instance.playClip(AudioName._audiobutton);
        if (gameCtrl.flag_TwoPlayerModeOn)
        {
            
            twoPlayerMode_offset.transform.localPosition = new Vector3(0, 1000, 0);
            twoPlayerMode_blackbg.SetActive(false);
        }
        else
        {
            challengeMode_blackbg.SetActive(false);
            challengeModeGameOver_offset.transform.localPosition = new Vector3(0, 1000, 0);
        }
        gameCtrl.retry();
    }

    /// <summary>
    /// Advances both whichLevel and ChallengeModeLevel by one. The assignment inside the call
    /// updates the field before it is saved.
    /// </summary>
    public void challengemodeNextBtnClick()
    {
        AudioCtroller.instance.playClip(AudioName._audiobutton);
        if (gameCtrl.flag_TwoPlayerModeOn)
        {

            twoPlayerMode_offset.transform.localPosition = new Vector3(0, 1000, 0);
            twoPlayerMode_blackbg.SetActive(false);
        }
        else
        {
            challengeMode_blackbg.SetActive(false);
            challengeModeGameOver_offset.transform.localPosition = new Vector3(0, 1000, 0);
        }
        GameDate.whichLevel++;
        GameDate.saveChallengeModeLevel(GameDate.ChallengeModeLevel = GameDate.ChallengeModeLevel + 1);
        gameCtrl.retry();
    }

    /// <summary>
    /// Score challenge and two-player return to the main scene; challenge mode returns to the
    /// challenge screen.
    /// </summary>
    public void challengemodeMenuBtnClick()
    {
        if (sceneLoadOnce)
        {
            AudioCtroller.instance.stopGameSceneClip();
            AudioCtroller.instance.playClip(AudioName._audiobutton);
            if (!gameCtrl.flag_challengeScoreModeOn && !gameCtrl.flag_TwoPlayerModeOn)
            {
                UI_playing.showWhichSceneLabel = "challenge";
            }else
            {
                UI_playing.showWhichSceneLabel = "main_scene";
            }
            
            showLoading();
            sceneToload = true;
            StartCoroutine(loadScene());
            sceneLoadOnce = false;
        }

    }

    /// <summary>
    /// Opens the shop, and sets the matching return scene in pre_showWhichSceneLabel.
    /// </summary>
    public void challengemodeShopBtnClick()
    {
        if (sceneLoadOnce)
        {
            AudioCtroller.instance.stopGameSceneClip();
            AudioCtroller.instance.playClip(AudioName._audiobutton);

                if (!gameCtrl.flag_challengeScoreModeOn && !gameCtrl.flag_TwoPlayerModeOn)
                {
                    UI_playing.pre_showWhichSceneLabel = "challenge";
                }
                else
                {
                    UI_playing.pre_showWhichSceneLabel = "main_scene";
                }
            UI_playing.showWhichSceneLabel = "shop_scene";
            showLoading();
            sceneToload = true;
            StartCoroutine(loadScene());
            sceneLoadOnce = false;
        }
    }

    /// <summary>
    /// Reuses the challenge result panel. The opponent fields show the best score, Next is hidden,
    /// and retry and menu, found by scene path, are centred at ±50. The record is updated before
    /// the panel fills, so "Your Best Score" already includes this run. Coins are half the final
    /// score, truncated.
    /// </summary>
    public void challengeScoreModeGameOver()
    {
        if (challengeScoreModeGameOver_showOnce)
        {
            if (GameDate.ChallengeScoreModeScore > GameDate.ChallengeScoreModeRecord)
            {
                GameDate.saveChallengeScoreModeRecord((int)GameDate.ChallengeScoreModeScore);

            }
            challengeNextBtn.SetActive(false);

            GameObject gameOverRetyBtn = GameObject.Find("ShowWhichUI").transform.GetChild(0).Find("Panel_ChallengeMode")
            .Find("gameOver").Find("retryBtn").gameObject;

            GameObject gameOverMenuBtn = GameObject.Find("ShowWhichUI").transform.GetChild(0).Find("Panel_ChallengeMode")
            .Find("gameOver").Find("menuBtn").gameObject;

            gameOverRetyBtn.transform.localPosition = new Vector3(-50, -35, -14);
            gameOverMenuBtn.transform.localPosition = new Vector3(50, -35, -14);

            challengeMode_blackbg.SetActive(true);
            challengeModeGameOver_offset.GetComponent<Animation>().Play("GameEnterShow");
            challengeMode_yourScore.text = GameDate.ChallengeScoreModeScore.ToString();
            if (GameDate.showEnglishVersion)
            {
                challengeMode_yourName.text = "Final Score:";
                challengeMode_enemyName.text = "Your Best Score:";
            }
            else
            {
                challengeMode_yourName.text = "最终得分 ：";
                challengeMode_enemyName.text = "最高纪录 ：";
            }
            challengeMode_enemyScore.text = GameDate.ChallengeScoreModeRecord.ToString();


            AudioCtroller.instance.playClip(AudioName._audiofail);
            if (GameDate.showEnglishVersion)
            {
                challengeMode_title.text = "GAME OVER!";
            }
            else
            {
                challengeMode_title.text = "游戏结束!";
            }
            int goldGet = 0;
            goldGet = (int)(GameDate.ChallengeScoreModeScore / 2f);
            challengemode_coinsGet.text = goldGet.ToString();
            GameDate.saveGoldCount(GameDate.goldCount + goldGet);
            StartCoroutine(gameOverAds());
            challengeMode_goldCount.text = GameDate.goldCount.ToString();
            challengeScoreModeGameOver_showOnce = false;
        }
    }

    /// <summary>
    /// The same ad sequence as PassLevelAds, used by the score-challenge and two-player end panels.
    /// </summary>
    IEnumerator gameOverAds()
    {
        yield return new WaitForSeconds(0.5f);
        Advertisement.Instance.ShowAdmobBar();
        GameDate.saveadsCount(GameDate.adsCount + 1);
        Advertisement.Instance.ShowInterstitialInDuration();
    }

	/// <summary>
	/// challenge score mode show next round UI
	/// </summary>
    public void challengeScoreModeShowNextRoundLayout(int round)
    {
        // Opens the round panel and blocks pause and movement until it is confirmed.
        flag_showChallengeScoreModeNextRound = true;
        flag_canNotResponseMove = true;
        pauseBtn.gameObject.SetActive(false);
        if (GameDate.showEnglishVersion)
        {
            challengeScoreModeRoundLabel.text = "Round " + round.ToString();
        }else
        {
            challengeScoreModeRoundLabel.text = "第 " + round.ToString() + " 轮";
        }      
        challengeScoreMode_blackbg.gameObject.SetActive(true);
        challengeScoreMode_offset.GetComponent<Animation>().Play("GameEnterShow");
    }

    /// <summary>
    /// Closes the round panel, restores pause and movement, then starts the next round in
    /// ChallengeScoreModeController and gameCtrl.
    /// </summary>
    public void challengeScoreModeOkBtnClick()
    {
        flag_showChallengeScoreModeNextRound = false;
        flag_canNotResponseMove = false;
        pauseBtn.gameObject.SetActive(true);
        challengeScoreMode_blackbg.gameObject.SetActive(false);
        challengeScoreMode_offset.transform.localPosition = new Vector3(0, 1000, 0);
        ChallengeScoreModeController.instance.NextRound();
        gameCtrl.ChallengeScoreModeRest();
    }

    /// <summary>
    /// two player mode ui
    /// </summary>
    public void twoPlayerModeGameOver()
    {
        // Once per match, the winner earns twice their score, truncated, so 37 pays 74. A draw
        // pays twice player 1's score, which equals either player's.
        if (twoPlayerModeGameOver_showOnce)
        {
            CurrentPlayerInfoLabel.gameObject.SetActive(false);
            black_bg_twoplayermode.SetActive(false);

			if (GameDate.showEnglishVersion)
			{
				if (twoPlayerModeCtrl.player1Score > twoPlayerModeCtrl.player2Score)
                {
                    twoPlayerModeWinOrLostLabel.text = "PLAYER1 WIN!";
					AudioCtroller.instance.playClip (AudioName._audiowin);
                    int goldGet = 0;
                    goldGet = (int)(twoPlayerModeCtrl.player1Score) * 2;
                    twoPlayerModeCoinsGet.text = goldGet.ToString();
                    GameDate.saveGoldCount(GameDate.goldCount + goldGet);
                }
				else if(twoPlayerModeCtrl.player1Score < twoPlayerModeCtrl.player2Score)
                {
                    twoPlayerModeWinOrLostLabel.text = "PLAYER2 WIN!";
					AudioCtroller.instance.playClip (AudioName._audiowin);
                    int goldGet = 0;
                    goldGet = (int)(twoPlayerModeCtrl.player2Score) * 2;
                    twoPlayerModeCoinsGet.text = goldGet.ToString();
                    GameDate.saveGoldCount(GameDate.goldCount + goldGet);
                }else
                {
                    twoPlayerModeWinOrLostLabel.text = "DEUCE!";
                    AudioCtroller.instance.playClip(AudioName._audiofail);
                    int goldGet = 0;
                    goldGet = (int)(twoPlayerModeCtrl.player1Score) * 2;
                    twoPlayerModeCoinsGet.text = goldGet.ToString();
                    GameDate.saveGoldCount(GameDate.goldCount + goldGet);
                }
            }
			else
			{
				if (twoPlayerModeCtrl.player1Score > twoPlayerModeCtrl.player2Score)
                {
                    twoPlayerModeWinOrLostLabel.text = "玩家1胜利!";
					AudioCtroller.instance.playClip (AudioName._audiowin);
                    int goldGet = 0;
                    goldGet = (int)(twoPlayerModeCtrl.player1Score) * 2;
                    twoPlayerModeCoinsGet.text = goldGet.ToString();
                    GameDate.saveGoldCount(GameDate.goldCount + goldGet);
                }
				else if(twoPlayerModeCtrl.player1Score < twoPlayerModeCtrl.player2Score)
                {
                    twoPlayerModeWinOrLostLabel.text = "玩家2胜利!";
					AudioCtroller.instance.playClip (AudioName._audiowin);
                    int goldGet = 0;
                    goldGet = (int)(twoPlayerModeCtrl.player2Score) * 2;
                    twoPlayerModeCoinsGet.text = goldGet.ToString();
                    GameDate.saveGoldCount(GameDate.goldCount + goldGet);
                }else
                {
                    twoPlayerModeWinOrLostLabel.text = "平局!";
                    AudioCtroller.instance.playClip(AudioName._audiofail);
                    int goldGet = 0;
                    goldGet = (int)(twoPlayerModeCtrl.player1Score) * 2;
                    twoPlayerModeCoinsGet.text = goldGet.ToString();
                    GameDate.saveGoldCount(GameDate.goldCount + goldGet);
                }
            }			       
            twoPlayerMode_blackbg.SetActive(true);
            twoPlayerMode_offset.GetComponent<Animation>().Play("GameEnterShow");
            twoPlayerModePlayer1Score.text = twoPlayerModeCtrl.player1Score.ToString();
            twoPlayerModePlayer2Score.text = twoPlayerModeCtrl.player2Score.ToString();
         StartCoroutine(gameOverAds());
            twoPlayerMode_goldCount.text = GameDate.goldCount.ToString();
            twoPlayerModeGameOver_showOnce = false;
        }
    }

    /// <summary>
    /// Shows the player-change panel at the origin and blocks pause and movement until it is
    /// confirmed.
    /// </summary>
    public void twoPlayerModeShowChangeInfo()
    {
        flag_showTwoPlayerModeChangePlayer = true;
        flag_canNotResponseMove = true;
        pauseBtn.gameObject.SetActive(false);
        twoPlayerModeChangePlayer_blackbg.SetActive(true);
        twoPlayerModeChangePlayer_offset.transform.localPosition = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Hands the turn to the other player and raises the incoming player's shot count first, so the
    /// label reads the shot about to be taken. Returning to player 1 also switches the model with
    /// index player1ShootCount - 1; a third shot uses index 2.
    /// </summary>
    public void twoPlayerModeOkBtnClick()
    {
        flag_showTwoPlayerModeChangePlayer = false;
        flag_canNotResponseMove = false;
        pauseBtn.gameObject.SetActive(true);
        twoPlayerModeChangePlayer_blackbg.SetActive(false);
        twoPlayerModeChangePlayer_offset.transform.localPosition = new Vector3(0, 1000, 0);
        if (twoPlayerModeCtrl.player1Turn)
        {
            twoPlayerModeCtrl.player2ShootCount++;
            twoPlayerModeCtrl.player1Turn = false;
            resetTimeToShoot();
            playerCtrl.nextArrow();
            camCtrl.changePosition();
            camCtrl.is_FollowOver = false;
            camCtrl.bool_LookbahuanModel = false;
        }
        else
        {
            twoPlayerModeCtrl.player1ShootCount++;
            twoPlayerModeCtrl.player1Turn = true;
            resetTimeToShoot();
            playerCtrl.nextArrow();
            camCtrl.changePosition();
            camCtrl.is_FollowOver = false;
            camCtrl.bool_LookbahuanModel = false;
            gameCtrl.twoPlayerChangeModel(twoPlayerModeCtrl.player1ShootCount - 1);
        }
    }

    /// <summary>
    /// The first call caches the tween; after that both paths reset it and play it forward from the
    /// start.
    /// </summary>
    public void twoPlayerModePlayerTurnChange()
    {
        if (twoPlayerModeCurrentPlayerInfo_tween == null)
        {
            twoPlayerModeCurrentPlayerInfo_tween = CurrentPlayerInfoLabel.GetComponent<TweenScale>();
            twoPlayerModeCurrentPlayerInfo_tween.Reset();
            twoPlayerModeCurrentPlayerInfo_tween.Play(true);
        }
        else
        {
            twoPlayerModeCurrentPlayerInfo_tween.Reset();
            twoPlayerModeCurrentPlayerInfo_tween.Play(true);
        }
    }

    /// <summary>
    /// gold Is not Enough
    /// </summary>
    public void showWarningGoldIsNotEnough()
    {
        // Moves the warning into view and lets Escape close it.
        goldWarning_offset.transform.localPosition = new Vector3(0, 0, 0);
        flag_goldWarning = true;
    }

    /// <summary>
    /// Closing the warning while the one-more-arrow offer is open also declines that offer, with
    /// the same GameOver or challenge turn-change steps.
    /// </summary>
    public void hideWarningGoldIsNotEnough()
    {
        AudioCtroller.instance.playClip(AudioName._audiobutton);
        goldWarning_offset.transform.localPosition = new Vector3(0, 3000, 0);
        flag_goldWarning = false;
        if (flag_buyOneMoreArrowDialogShow)
        {
            if (!gameCtrl.flag_challengeModeOn)
                GameState.state = GameState.State.GameOver;
            else
            {
                gameCtrl.challengeMode_playerScore = GameDate.require_Score;
                challengeModeCtrl.playerTurn = false;
                challengeModeChangeTurnScoreClear();
                challengeModeNextTurn();
                challengeModeCtrl.showWhoseTurn();
                gameCtrl.currentModelChildDestroy();
                gameCtrl.arrowStorageCtrl.reset();
                gameCtrl.isGravityOn = false;
            }
            flag_buyOneMoreArrowDialogShow = false;
        }
    }

    /// <summary>
    /// Escape variant: it only moves the warning away, while Update handles the flags and any
    /// pending offer.
    /// </summary>
    public void hideWarningGoldIsNotEnoughEscape()
    {
        goldWarning_offset.transform.localPosition = new Vector3(0, 3000, 0);
    }

	///choose coins buttons
    public void choose_jinbiBtnClick()
    {        
        // Counts presses in PlayerPrefs under "CoinBtnClickTimes". Until "HadRated" is 1, the 3rd
        // and 10th presses open the rating panel instead of the video. Any other press plays a
        // rewarded video that ends in AddCoinsCallBack.
        AudioCtroller.instance.playClip(AudioName._audiobutton);
        bool hadRated = (PlayerPrefs.GetInt("HadRated", 0) == 1) ? true : false;
        int coinBtnClickTimes = PlayerPrefs.GetInt("CoinBtnClickTimes", 0);
        coinBtnClickTimes++;
        PlayerPrefs.SetInt("CoinBtnClickTimes", coinBtnClickTimes);
        if(hadRated == false)
        {
            if(coinBtnClickTimes == 3 || coinBtnClickTimes == 10)
            {
                ShowRatePanel();
                return;
            }
        }
        Advertisement.Instance.rewardedDelegate = new Advertisement.RewardedDelegate(AddCoinsCallBack);
        Advertisement.Instance.ShowRewardedVideo();
    }

	/// <summary>
	/// Adds a fixed 200 coins; the num argument is not used.
	/// </summary>
	public void AddCoinsCallBack(string num)
	{
		GameDate.AddGoldCount(200);
	}
    
	/// <summary>
	/// Only activates the rating panel; the press that opened it grants no coins.
	/// </summary>
	void ShowRatePanel()
    {
        RatePanel.SetActive(true);
    }

    /// <summary>
    /// Parses countAdd as an integer and adds it to goldCount, then refreshes every label tagged
    /// "goldCountLabel". A non-numeric string throws before anything is saved.
    /// </summary>
    public void choose_jinbiBtnClicks(string countAdd)
    {
        GameDate.saveGoldCount(GameDate.goldCount + int.Parse(countAdd));
        GameDate.readGoldCount();
        GameObject[] goldLabels = GameObject.FindGameObjectsWithTag("goldCountLabel");
        foreach(GameObject goldLabel in goldLabels)
        {
            UILabel label = goldLabel.GetComponent<UILabel>();
            if(label != null)
            {
                label.text = GameDate.goldCount.ToString();
            }
        }

    }
}
