/*
 * Moves a main camera object (cam) and a secondary camera (cam_fuzhu) through each arrow shot. It
 * starts from a prepare or begin pose and follows the arrow in flight, either directly or as a
 * slow-motion cinematic. It then turns toward the target and shakes on impact while handing the
 * arrow score to the UI and GameDate. Other code sets public flags (bool_CanFollow,
 * bool_smoothFollow, bool_LookbahuanModel), and Update and FixedUpdate read them every unpaused
 * frame to choose the motion. reset must run before the rest because it caches the blur, secondary
 * camera and Animation components. smoothLookPosChangeNew must run before smooth following so that
 * the end point, direction and camera start exist. Every time-scale change keeps
 * Time.fixedDeltaTime at 0.02 times the scale.
 */
using DG.Tweening;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class CameraController : MonoBehaviour
{
    /// <summary>
    /// Static handle assigned in Awake; with several instances the last one to wake is kept.
    /// </summary>
    public static CameraController instance;

    public PlayerAnimationCtroller playerCtrl;

    public GameController gameCtrl;

    public UIController uiCtrl;

    /// <summary>
    /// Target model whose z becomes followEndPoint; reset leaves it null on gold levels, where the
    /// end point comes from gameCtrl instead.
    /// </summary>
    GameObject bahuanModel;

    public ChallengeModeController challengeModeCtrl;

    public TwoPlayerChallengeModeController twoPlayerModeCtrl;

    /// <summary>
    /// Set by smoothLookPosChangeNew when the model sits at x = 0; FixedUpdate then hides the arrow
    /// effect once smooth following starts moving the camera.
    /// </summary>
    private bool flag_WhetherModelCenterIsZero;

    /// <summary>
    /// Unit vector from the last aim target to the end point; the arrow is placed 8 units and the
    /// camera about 5 units back along it.
    /// </summary>
    private Vector3 dir = Vector3.zero;

    /// <summary>
    /// Camera start for the cinematic; its distance to flag_EndPos is the yardstick for every
    /// slow-motion and phase threshold in FixedUpdate.
    /// </summary>
    private Vector3 targetCamPos = Vector3.zero;

    /// <summary>
    /// Lets the first slowdown to 0.2 fire once per shot; reset and smoothLookPosChangeNew re-arm
    /// it.
    /// </summary>
    private bool smoothFollowFirstSpeedDownStep = true;

    /// <summary>
    /// True from the follow setup until FixedUpdate drops the time scale to 0.1, so the slowdown
    /// staging only runs during that window.
    /// </summary>
    private bool flag_smoothFollowRunOnce;

    private bool flag_increaseTimeScale;

    /// <summary>
    /// False while the cinematic camera holds still and only turns; true once the arrow gets within
    /// 0.3 of the camera's distance to the end, after which the camera slides.
    /// </summary>
    private bool flag_StartFollow;

    private Quaternion angleStep2 = Quaternion.identity;

    /// <summary>
    /// Camera position captured on the last frame before sliding starts; it is the origin of the
    /// interpolation in smoothFollowArrowNew.
    /// </summary>
    private Vector3 camposStep2 = Vector3.zero;

    /// <summary>
    /// Arrow position captured together with camposStep2; its z is where the interpolation
    /// parameter is zero.
    /// </summary>
    private Vector3 arrowposStep2 = Vector3.zero;

    private Vector3 beginPos;

    private bool bool_backToBeginPos;

    /// <summary>
    /// Turns on the direct follow in FixedUpdate; shakes and the look-at-model phase clear it.
    /// </summary>
    public bool bool_CanFollow;

    /// <summary>
    /// While set, Update turns the camera toward the target for about 3 s (1 s with gravity on) and
    /// then raises is_FollowOver.
    /// </summary>
    public bool bool_LookbahuanModel;

    public bool bool_smoothFollow;

    public GameObject cam;

    /// <summary>
    /// Secondary camera copied to cam's pose each unpaused Update; its culling mask is switched
    /// between layers over the course of a shot.
    /// </summary>
    public GameObject cam_fuzhu;

    private Camera cam_fuzhuCam;

    /// <summary>
    /// End point handed to smoothLookPosChangeNew; the cinematic camera path and the distance
    /// checks are measured from it.
    /// </summary>
    private Vector3 flag_EndPos;

    /// <summary>
    /// When set and no shake is playing, Update queues enemyInitArrow for one second later and
    /// clears the flag.
    /// </summary>
    public bool flag_enemyCanInit;

    /// <summary>
    /// Grows with frame time to pull the camera back and tilt its aim; each follow setup zeroes it.
    /// </summary>
    private float flag_followDistanceChange;

    private Vector3 flag_StartPos;

    private float follow_distance;

    /// <summary>
    /// Height above the arrow for the direct follow, 0.07 after reset.
    /// </summary>
    private float follow_height;

    /// <summary>
    /// Z at which following stops: the model's z, or gameCtrl.flag_endPointGoldLevel on gold
    /// levels.
    /// </summary>
    private float followEndPoint;

    private Vector3 preparePos;

    /// <summary>
    /// Mirrored into Time.timeScale while smooth following; FixedUpdate applies it only when it is
    /// at most 1.
    /// </summary>
    public float smoothFollow_TimeScale;

    /// <summary>
    /// Seconds accumulated by judge_FollowOver; zeroed whenever a follow starts so the look-at
    /// timer counts from there.
    /// </summary>
    private float time_TurnTobahuanModel;

    public bool is_FollowOver;

    /// <summary>
    /// Arrow renderer bounds size along z, measured at cinematic setup; the interpolation ends one
    /// arrow length short of flag_EndPos along dir.
    /// </summary>
    private float currentArrowLength;

    /// <summary>
    /// Proxy that FixedUpdate sets to the arrow's position and pitch/yaw with zero roll, so
    /// cinematic aiming ignores arrow spin.
    /// </summary>
    public GameObject currentArrowPos;

    /// <summary>
    /// Cinematic variant 0, 1 or 2, picked at random per shot; it chooses both the camera offset
    /// and the look offset.
    /// </summary>
    int whichSmoothFollowEffect;

    /// <summary>
    /// Extra distance added to the camera's distance to the end to decide when the first 0.2
    /// slowdown fires.
    /// </summary>
    float disValueFirstSpeedDownStep;

    // 当前箭得分
    public int currentArrowScore;

    // 当前总分
    public int currentScore;

    /// <summary>
    /// Ring and miss tallies; reset zeroes them and shakeCameraNormalLevel copies them into
    /// GameDate.
    /// </summary>
    public int moreThan_10RingsCount;

    public int moreThan_9RingsCount;

    public int hit_TheBullEyeCount;

    public int missed_ArrowCount;

    /// <summary>
    /// The shake methods use this to choose between the bull's-eye clip and the ordinary hit clip.
    /// </summary>
    public bool flag_hit10Rings;

    public bool flag_hit9Rings;
    
    public bool flag_hitBullEye;

    public bool flag_hitLessThan5Ring;

    /// <summary>
    /// Pose saved by remberPos; while "shake_cam" plays, Update pins both cameras at this pose plus
    /// the shake_Range offset.
    /// </summary>
    private Vector3 originPosition;
    /// <summary>
    /// Shake offset applied every frame of "shake_cam": the full value on y and 40% on x, so 0.05
    /// gives +0.05 up and +0.02 right.
    /// </summary>
    public float shake_Range;

    /// <summary>
    /// Animation on this GameObject that plays "shake_cam" and "timeScaleToHigh 1"; fetched lazily
    /// in reset and Update.
    /// </summary>
    Animation _animation;

    /// <summary>
    /// Called by name through Invoke from Update, one second after the shake ends on an enemy turn.
    /// </summary>
    public void enemyInitArrow()
    {
        playerCtrl.initArrowEnemy();
    }

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Returns false and adds one frame's deltaTime while the accumulator is at most time, and true
    /// once it exceeds it. With time 3 at 60 fps that is about 181 false frames. Call it once per
    /// frame so it measures seconds.
    /// </summary>
    private bool judge_FollowOver(float time)
    {
        if (time_TurnTobahuanModel <= time)
        {
            time_TurnTobahuanModel += Time.deltaTime;
            return false;
        }
        return true;
    }

    MotionBlur motionBlur_01;

    /// <summary>
    /// Must run before a shake, because the shake pins the camera relative to originPosition.
    /// </summary>
    public void remberPos()
    {
        originPosition = cam.transform.position;
    }

    /// <summary>
    /// Prepares the controller for a new shot: picks the target and end z, moves the camera to the
    /// prepare pose, clears follow flags and tallies, and caches components.
    /// </summary>
    public void reset()
    {
        uiCtrl = UIController.instance;
        if (!gameCtrl.flag_goldLevel)
        {
            bahuanModel = gameCtrl.currentLevel_BahuanModel;
            followEndPoint = bahuanModel.transform.position.z;
        }
        else
        {
            bahuanModel = null;
            followEndPoint = gameCtrl.flag_endPointGoldLevel;
        }
        preparePos = new Vector3(2.0f, 1.5f, -13.0f);
        if (GameDate.jueSeEquipped == 0)
        {
            beginPos = new Vector3(0.0f, 1.620f, -9.9f);
        }
        else
        {
            beginPos = new Vector3(0.0f, 1.620f, -9.9f);
        }
        // preparePos must already be assigned, because backToPreparePosition reads it.
        backToPreparePosition();
        follow_distance = 0.7f;
        follow_height = 0.07f;
        bool_LookbahuanModel = false;
        bool_CanFollow = false;
        is_FollowOver = false;
        time_TurnTobahuanModel = 0.0f;
        bool_backToBeginPos = false;
        bool_smoothFollow = false;
        flag_StartFollow = false;

        flag_smoothFollowRunOnce = false;
        smoothFollow_TimeScale = 1.0f;
        flag_increaseTimeScale = false;

        currentArrowScore = 0;

        // In challenge score mode the running total carries over from GameDate instead of starting
        // at zero.
        if (!gameCtrl.flag_challengeScoreModeOn)
        {
            currentScore = 0;
        }
        else
        {
            currentScore = (int)GameDate.ChallengeScoreModeScore;
        }

        moreThan_9RingsCount = 0;

        moreThan_10RingsCount = 0;

        hit_TheBullEyeCount = 0;

        missed_ArrowCount = 0;

        flag_hitBullEye = false;

        flag_hit10Rings = false;

        flag_hit9Rings = false;

        flag_hitLessThan5Ring = false;

        // The blur is looked up once and reused; resetExcludeLayers below needs it to be non-null.
        if (motionBlur_01 == null)
        {
            motionBlur_01 = cam.transform.GetComponent<MotionBlur>();
        }

        cam_fuzhuCam = cam_fuzhu.GetComponent<Camera>();

        // Runs after both component lookups because it writes to motionBlur_01 and cam_fuzhuCam.
        resetExcludeLayers();

        flag_enemyCanInit = false;

        if (_animation == null)
        {
            _animation = GetComponent<Animation>();
        }

        smoothFollowFirstSpeedDownStep = true;

        motionBlur_01.enabled = false;

    }

    public void resume()
    {

    }

    public void retry()
    {
       
    }

    /// <summary>
    /// Points the target and end z at the current model when the model changes in two-player play.
    /// </summary>
    public void twoPlayerChangeModel()
    {
        bahuanModel = gameCtrl.currentLevel_BahuanModel;
        followEndPoint = bahuanModel.transform.position.z;
    }

    public void backToBeginPos()
    {
        bool_backToBeginPos = true;
    }

    /// <summary>
    /// Prepare pose: fixed local position, yawed 335 degrees.
    /// </summary>
    public void backToPreparePosition()
    {
        cam.transform.localPosition = preparePos;
        cam.transform.rotation = Quaternion.Euler(0f, 335f, 0f);
    }

    public void changePosition()
    {
        cam.transform.localPosition = beginPos;
        cam.transform.rotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
    }

    /// <summary>
    /// Blur is only turned on for devices that GameDate marks as good and not small.
    /// </summary>
    public void enableMotionBlur()
    {
        if (!GameDate.smallPhone && GameDate.goodPhone)
        {
            motionBlur_01.enabled = true;
            motionBlur_01.blurAmount = 0.7f;
        }
    }


    /// <summary>
    /// During flight the main camera draws layers 0 and 11 only. The secondary camera gets layer 9
    /// unless smooth following, where FixedUpdate sets its mask instead.
    /// </summary>
    public void changeExcludeLayers()
    {
        Camera.main.cullingMask = (1 << 11) | (1 << 0);
        if (!bool_smoothFollow)
        {
            cam_fuzhuCam.cullingMask = 1 << 9;
        }
    }

    /// <summary>
    /// Restores the resting view: blur off, main camera on layers 0, 9 and 11, secondary camera on
    /// layer 12. After 0.2 s IgnoreTrailLayer moves the secondary camera to layer 31. Update calls
    /// this every frame while looking at the model, so each of those frames queues a new delayed
    /// switch.
    /// </summary>
    public void resetExcludeLayers()
    {
        motionBlur_01.blurAmount = 0;
        motionBlur_01.enabled = false;

        Camera.main.cullingMask = (1 << 9) | (1 << 0) | (1 << 11);
        cam_fuzhuCam.cullingMask = 1 << 12;

        Invoke("IgnoreTrailLayer", 0.2f);
        
    }

    /// <summary>
    /// Invoked by name 0.2 s after resetExcludeLayers.
    /// </summary>
    private void IgnoreTrailLayer()
    {
        cam_fuzhuCam.cullingMask = 1 << 31;
    }

    /// <summary>
    /// Eases the camera toward a point 2 units in front of the model each frame with factor
    /// deltaTime, about 1.7% per 60 fps frame, and 0.7 times that on z. It slerps the rotation
    /// toward the model at the same rate.
    /// </summary>
    private void lookAtToBahuanModel()
    {
        cam.transform.position = new Vector3(
            Mathf.Lerp(cam.transform.position.x, bahuanModel.transform.position.x, Time.deltaTime),
            Mathf.Lerp(cam.transform.position.y, bahuanModel.transform.position.y, Time.deltaTime),
            Mathf.Lerp(cam.transform.position.z, bahuanModel.transform.position.z - 2.0f, Time.deltaTime * 0.7f));
        cam.transform.rotation = Quaternion.Slerp(cam.transform.rotation, Quaternion.LookRotation(new Vector3(
            bahuanModel.transform.position.x, bahuanModel.transform.position.y,
            bahuanModel.transform.position.z) - cam.transform.position), Time.deltaTime);
    }

    /// <summary>
    /// Eases toward (0, 2.5, end - 6) and turns to face (0, 2.5, end) on balloon bonus levels.
    /// </summary>
    private void lookAtToBalloonModel()
    {
        cam.transform.position = new Vector3(
            Mathf.Lerp(cam.transform.position.x, 0, Time.deltaTime),
            Mathf.Lerp(cam.transform.position.y, 2.5f, Time.deltaTime),
            Mathf.Lerp(cam.transform.position.z, gameCtrl.flag_endPointGoldLevel - 6.0f, Time.deltaTime));

        cam.transform.rotation = Quaternion.Slerp(cam.transform.rotation, Quaternion.LookRotation(new Vector3(
            0, 2.5f,
            gameCtrl.flag_endPointGoldLevel) - cam.transform.position), Time.deltaTime);
    }

    /// <summary>
    /// Same position path as the balloon view, but the look target uses the camera's own x, so the
    /// camera only pitches and never yaws sideways.
    /// </summary>
    private void lookAtToAnimalModel()
    {
        cam.transform.position = new Vector3(
            Mathf.Lerp(cam.transform.position.x, 0, Time.deltaTime),
            Mathf.Lerp(cam.transform.position.y, 2.5f, Time.deltaTime),
            Mathf.Lerp(cam.transform.position.z, gameCtrl.flag_endPointGoldLevel - 6.0f, Time.deltaTime));

        cam.transform.rotation = Quaternion.Slerp(cam.transform.rotation, Quaternion.LookRotation(new Vector3(
            cam.transform.position.x, 2.5f,
            gameCtrl.flag_endPointGoldLevel) - cam.transform.position), Time.deltaTime);
    }

    /// <summary>
    /// Impact handling in challenge mode: restores normal time, stops following, plays the hit clip
    /// and shake, and shows the arrow score. On the enemy's turn it arms flag_enemyCanInit so the
    /// next enemy arrow follows the shake.
    /// </summary>
    public void shakeCameraChallengeMode()
    {
        smoothFollow_TimeScale = 1.0f;
        Time.timeScale = smoothFollow_TimeScale;
        // Keeps physics steps per game second constant; for example, scale 0.2 gives a 0.004 s
        // fixed step.
        Time.fixedDeltaTime = 0.02f * Time.timeScale;

        bool_CanFollow = false;

        bool_smoothFollow = false;

        if (flag_hitBullEye)
        {
            AudioCtroller.instance.playClip(AudioName._audioarrow_hitBullEye);
        }
        else
        {
            AudioCtroller.instance.playClip(AudioName._audioarrow_hitBull);
        }
        _animation.Play("shake_cam");

        uiCtrl.showScoreGet(currentArrowScore);

        // The required score only tracks the total outside gold levels.
        if (!gameCtrl.flag_goldLevel)
        {
            GameDate.require_Score = currentScore;
        }

        uiCtrl.changeScore();

        resetExcludeLayers();

        if (!challengeModeCtrl.playerTurn)
        {
            flag_enemyCanInit = true;
        }
       
    }

    /// <summary>
    /// Impact handling for normal, gold, tutorial and two-player levels; besides the challenge
    /// version's work, it credits players, updates arrow UI and stores tallies.
    /// </summary>
    public void shakeCameraNormalLevel()
    {
        smoothFollow_TimeScale = 1.0f;
        Time.timeScale = smoothFollow_TimeScale;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;

        bool_CanFollow = false;

        bool_smoothFollow = false;

        if (!gameCtrl.flag_goldLevel)
        {
            if (flag_hitBullEye)
            {
                AudioCtroller.instance.playClip(AudioName._audioarrow_hitBullEye);
            }
            else
            {
                AudioCtroller.instance.playClip(AudioName._audioarrow_hitBull);
            }
        }
        else
        {
            // On gold levels the hit clip is skipped for the listed stag, bear and cheetah
            // bonuses.
            if (GameDate.bonusType != GameDate.BonusType.AlbinoStag && GameDate.bonusType != GameDate.BonusType.RealStag && 
                GameDate.bonusType != GameDate.BonusType.WalkingBear && GameDate.bonusType != GameDate.BonusType.AttackingBear && GameDate.bonusType != GameDate.BonusType.WalkingCheetah)
            {
                AudioCtroller.instance.playClip(AudioName._audioarrow_hitBull);
            }
        }
        _animation.Play("shake_cam");

        uiCtrl.showScoreGet(currentArrowScore);

        if (!gameCtrl.flag_TwoPlayerModeOn)
        {
            uiCtrl.addArrowUI();
        }

        if (!gameCtrl.flag_goldLevel)
        {
            GameDate.require_Score = currentScore;
            
        }

        // The arrow score goes to whichever player's turn it is.
        if (gameCtrl.flag_TwoPlayerModeOn)
        {
            if (twoPlayerModeCtrl.player1Turn)
            {
                twoPlayerModeCtrl.changePlayer1Score(currentArrowScore);
            }
            else
            {
                twoPlayerModeCtrl.changePlayer2Score(currentArrowScore);
            }
        }

        GameDate.hit_The_Bull_Eye = hit_TheBullEyeCount;
        GameDate.more_Than_10_Rings = moreThan_10RingsCount;
        GameDate.more_Than_9_Rings = moreThan_9RingsCount;
        GameDate.missed_Arrows_Less_Than = missed_ArrowCount;

        uiCtrl.changeScore();

        resetExcludeLayers();

        // Missions are only checked in plain single-player levels, not in challenge, two-player or
        // gold play.
        if (!gameCtrl.flag_challengeScoreModeOn && !gameCtrl.flag_TwoPlayerModeOn && !gameCtrl.flag_goldLevel)
        {
            UIController.instance.judgeMissionWhichArchievedSeprate();
        }
    }

    private void smoothFollowArrow()
    {
        if (flag_followDistanceChange <= 0.1f)
        {
            flag_followDistanceChange += Time.deltaTime * 0.2f;
        }
        cam.transform.position =
            new Vector3(
                Mathf.Lerp(cam.transform.position.x, playerCtrl.currentArrow.transform.position.x, Time.deltaTime * 10),
                Mathf.Lerp(cam.transform.position.y, playerCtrl.currentArrow.transform.position.y + flag_followDistanceChange, Time.deltaTime * 10),
                Mathf.Lerp(cam.transform.position.z, playerCtrl.currentArrow.transform.position.z - 0.3f, Time.deltaTime * 15));
    }

    /// <summary>
    /// Slides the camera linearly from camposStep2 toward flag_EndPos in x and y, and toward 1.7
    /// units behind it on z. The parameter is the arrow's z progress from arrowposStep2.z to one
    /// arrow length short of the end. For example, start z 10, end z 30 and arrow z 20 give 0.5,
    /// halfway. The parameter is not clamped.
    /// </summary>
    private void smoothFollowArrowNew()
    {
        if (flag_followDistanceChange <= 0.1f)
        {
            flag_followDistanceChange += Time.deltaTime * 0.2f;
        }

        float valueDifference = (playerCtrl.currentArrow.transform.position.z - arrowposStep2.z) / ((flag_EndPos - dir * currentArrowLength).z
            - arrowposStep2.z);

        cam.transform.position =
            new Vector3(
                (flag_EndPos.x - camposStep2.x) * valueDifference + camposStep2.x,
                (flag_EndPos.y - camposStep2.y) * valueDifference + camposStep2.y,
                ((flag_EndPos - dir * 1.7f).z - camposStep2.z) * valueDifference + camposStep2.z);
    }

    /// <summary>
    /// Aims at a point about 0.92–0.95 ahead of the arrow and 0.03 below it, shifted toward the
    /// side the camera is on. abs(x)/x gives that side's sign, and the x == 0 branch avoids
    /// dividing by zero.
    /// </summary>
    public void smoothLook()
    {
        if (Mathf.Abs(cam.transform.position.x) <= 0.4f)
        {
            if (cam.transform.position.x != 0)
            {
                if (GameDate.showWhichScene == 0)
                {
                    cam.transform.rotation = Quaternion.LookRotation(playerCtrl.currentArrow.transform.position + Vector3.right *
                        0.04f * Mathf.Abs(cam.transform.position.x) / cam.transform.position.x + Vector3.up * -0.03f +
                        Vector3.forward * 0.92f - cam.transform.position);
                }
                else
                {
                    cam.transform.rotation = Quaternion.LookRotation(playerCtrl.currentArrow.transform.position + Vector3.right *
                        0.06f * Mathf.Abs(cam.transform.position.x) / cam.transform.position.x + Vector3.up * -0.03f +
                        Vector3.forward * 0.95f - cam.transform.position);
                }
            }
            else
            {
                if (GameDate.showWhichScene == 0)
                {
                    cam.transform.rotation = Quaternion.LookRotation(playerCtrl.currentArrow.transform.position + Vector3.right *
                        0.04f + Vector3.up * -0.03f + Vector3.forward * 0.92f - cam.transform.position);
                }
                else
                {
                    cam.transform.rotation = Quaternion.LookRotation(playerCtrl.currentArrow.transform.position + Vector3.right *
                        0.06f + Vector3.up * -0.03f + Vector3.forward * 0.95f - cam.transform.position);

                }
            }
        }
        else
        {
            if (GameDate.showWhichScene == 0)
            {
                // Past 0.4 off-centre the side shift grows with the end point's x: |x| = 2 gives
                // (1.6 × 0.075) + 0.04 = 0.16.
                cam.transform.rotation = Quaternion.LookRotation(playerCtrl.currentArrow.transform.position + Vector3.right *
                    ((Mathf.Abs(flag_EndPos.x) - 0.4f) * 0.12f / 1.6f + 0.04f) * Mathf.Abs(cam.transform.position.x) / cam.transform.position.x + Vector3.up * -0.03f +
                    Vector3.forward * 0.92f - cam.transform.position);
            }
            else if (GameDate.showWhichScene == 1)
            {
                // In scene 1 the forward offset shrinks with the end point's x: |x| = 2 gives 0.95
                // - 0.03 = 0.92.
                cam.transform.rotation = Quaternion.LookRotation(playerCtrl.currentArrow.transform.position + Vector3.right *
                    0.06f * Mathf.Abs(cam.transform.position.x) / cam.transform.position.x + Vector3.up * -0.03f +
                    Vector3.forward * (0.95f - Mathf.Abs(flag_EndPos.x) * 0.03f / 2) - cam.transform.position);

            }
            else
            {
                cam.transform.rotation = Quaternion.LookRotation(playerCtrl.currentArrow.transform.position + Vector3.right *
                    0.06f * Mathf.Abs(cam.transform.position.x) / cam.transform.position.x + Vector3.up * -0.03f +
                    Vector3.forward * 0.935f - cam.transform.position);
            }
        }
    }

    

    /// <summary>
    /// Places the camera at a fixed z ahead on the path, yawed 180 degrees to face back at the
    /// incoming arrow, and starts the follow flags and effect. In scene 0 that z is 5 before the
    /// end. Otherwise it is (end + 10) / 2 - 10, so end 30 gives 10.
    /// </summary>
    public void smoothLookPosChange()
    {
        time_TurnTobahuanModel = 0.0f;
        float endPointCam = followEndPoint - 5.0f; 
        if (GameDate.showWhichScene == 0)
        {
            endPointCam = followEndPoint - 5.0f;
        }
        else
        {
            endPointCam = (followEndPoint + 10.0f) / 2 - 10.0f;
        }
        // With the player near the centre, x is fixed at -0.3; otherwise it mirrors the arrow's
        // local x.
        if (Mathf.Abs(playerCtrl.transform.localPosition.x) <= 0.05f)
        {
            cam.transform.position = new Vector3(-0.3f, cam.transform.position.y - 0.18f, endPointCam);
        }
        else
        {
            cam.transform.position = new Vector3(-playerCtrl.currentArrow.transform.localPosition.x, cam.transform.position.y - 0.18f, endPointCam);
        }
        cam.transform.eulerAngles = new Vector3(0, 180, 0);

        flag_smoothFollowRunOnce = true;

        playerCtrl.showTeXiao();

        flag_followDistanceChange = 0.0f;

        changeExcludeLayers();
    }

    /// <summary>
    /// Sets up the cinematic. It stores start and end, moves the arrow 8 units back along the aim
    /// direction and picks a random variant. It puts the camera about 5 units back plus one unit
    /// along the arrow's forward axis, with small per-variant offsets, aimed at the last aim
    /// target.
    /// </summary>
    public void smoothLookPosChangeNew(Vector3 endPos, Vector3 lastAimTargetPos)
    {
        smoothFollowFirstSpeedDownStep = true;

        currentArrowLength = playerCtrl.currentArrow.GetComponent<Renderer>().bounds.size.z;

        changeExcludeLayers();

        flag_StartPos = lastAimTargetPos;

        flag_EndPos = endPos;

        if (bahuanModel.transform.position.x == 0)
            flag_WhetherModelCenterIsZero = true;
        else
            flag_WhetherModelCenterIsZero = false;

        // Wider shots slow down earlier: |x| = 2 gives 1.7 + 0.2 = 1.9.
        if (Mathf.Abs(flag_EndPos.x) <= 1.0f)
        {
            disValueFirstSpeedDownStep = 1.7f;
        }
        else
        {
            disValueFirstSpeedDownStep = 1.7f + (Mathf.Abs(flag_EndPos.x) - 1.0f) * 0.2f / 1.0f;
        }
        dir = (flag_EndPos - flag_StartPos).normalized;
        playerCtrl.currentArrow.transform.position = flag_EndPos - dir * 8.0f;

        // If isProbalityTrue succeeds with the given chance, variant 0 is picked 70% of the time
        // and variants 2 and 1 15% each.
        if (MathUtil.isProbalityTrue(0.7f))
        {
            whichSmoothFollowEffect = 0;
        }
        else if (MathUtil.isProbalityTrue(0.5f))
        {
            whichSmoothFollowEffect = 2;
        }
        else
        {
            whichSmoothFollowEffect = 1;
        }

        if (whichSmoothFollowEffect == 0)
        {
            targetCamPos = flag_EndPos - dir * 5.0f + playerCtrl.currentArrow.transform.forward * 1.0f + playerCtrl.currentArrow.transform.up
                * -0.045f + playerCtrl.currentArrow.transform.right * 0.08f * Mathf.Sign(flag_EndPos.x);
        }
        else if (whichSmoothFollowEffect == 1)
        {
            targetCamPos = flag_EndPos - dir * 5.0f + playerCtrl.currentArrow.transform.forward * 1.0f + playerCtrl.currentArrow.transform.up
                * -0.1f;
        }
        else if (whichSmoothFollowEffect == 2)
        {
            targetCamPos = flag_EndPos - dir * 5.0f + playerCtrl.currentArrow.transform.forward * 1.0f + playerCtrl.currentArrow.transform.up
                * 0.04f + playerCtrl.currentArrow.transform.right * 0.2f * Mathf.Sign(flag_EndPos.x);
        }
        cam.transform.position = targetCamPos;
        cam.transform.LookAt(lastAimTargetPos);

        time_TurnTobahuanModel = 0.0f;

        flag_smoothFollowRunOnce = true;

        flag_followDistanceChange = 0.0f;
    }

    /// <summary>
    /// Leaves only layer 0 on the main camera.
    /// </summary>
    public void gravityFollowChangeLayer()
    {
        Camera.main.cullingMask = 1;
    }

    /// <summary>
    /// Snaps the camera 0.1 above and 0.5 behind the arrow, looking 1.5 ahead. It sets the
    /// secondary camera to layer 9 and adds layer 12 after 0.05 s.
    /// </summary>
    public void gravityFollowArrow()
    {
        cam.transform.position = new Vector3(playerCtrl.currentArrow.transform.position.x,
                   playerCtrl.currentArrow.transform.position.y + 0.1f, playerCtrl.currentArrow.transform.position.z - 0.5f);
        cam.transform.LookAt(new Vector3(playerCtrl.currentArrow.transform.position.x,
                   playerCtrl.currentArrow.transform.position.y + 0.05f, playerCtrl.currentArrow.transform.position.z + 1.5f));

        changeExcludeLayers();

        cam_fuzhuCam.cullingMask = 1 << 9;

        playerCtrl.showTeXiao();

        time_TurnTobahuanModel = 0.0f;

        Invoke("normalFollowShowTeXiao", 0.05f);
    }

    

    /// <summary>
    /// Starts the direct follow 0.5 ahead of the arrow at follow_height and clears the pull-back,
    /// which followArrow then grows each frame.
    /// </summary>
    public void normalFollowPosChange()
    {
        cam.transform.LookAt(new Vector3(playerCtrl.currentArrow.transform.position.x,
            playerCtrl.currentArrow.transform.position.y - flag_followDistanceChange * 0.1f, playerCtrl.currentArrow.transform.position.z + 1.5f));
         cam.transform.position = new Vector3(playerCtrl.currentArrow.transform.position.x,
            playerCtrl.currentArrow.transform.position.y + follow_height, playerCtrl.currentArrow.transform.position.z + 0.5f);

        flag_followDistanceChange = 0;

        playerCtrl.showTeXiao();

        changeExcludeLayers();

        cam_fuzhuCam.cullingMask = 1 << 9;

        Invoke("normalFollowShowTeXiao", 0.05f);
    }

    /// <summary>
    /// Invoked by name 0.05 s after a follow starts; it adds layer 12 to the secondary camera.
    /// </summary>
    private void normalFollowShowTeXiao()
    {
        cam_fuzhuCam.cullingMask = 1 << 9 | 1 << 12;
    }

    /// <summary>
    /// The pull-back grows by deltaTime until it passes 0.6, so in scene 0 the camera drifts from
    /// 0.5 ahead of the arrow to about 0.1 behind it. The aim point dips by a tenth of that.
    /// </summary>
    private void followArrow()
    {
        if (flag_followDistanceChange <= 0.6f)
        {
            flag_followDistanceChange += Time.deltaTime;
        }
        cam.transform.position = new Vector3(playerCtrl.currentArrow.transform.position.x,
            playerCtrl.currentArrow.transform.position.y + follow_height, playerCtrl.currentArrow.transform.position.z + 0.5f + GameDate.showWhichScene * 0.05f - flag_followDistanceChange);
        cam.transform.LookAt(new Vector3(playerCtrl.currentArrow.transform.position.x,
            playerCtrl.currentArrow.transform.position.y - flag_followDistanceChange * 0.1f, playerCtrl.currentArrow.transform.position.z + 1.5f));
    }

    // Update is called once per frame
    private void Update()
    {
        // While paused, neither camera moves and no timers advance.
        if (GameState.state != GameState.State.Pause)
        {
            // Keeps the secondary camera on the main camera's pose every frame.
            cam_fuzhu.transform.position = cam.transform.position;
            cam_fuzhu.transform.eulerAngles = cam.transform.eulerAngles;

            // Eases back to beginPos at 10 × deltaTime. Within 0.01 it stops and, outside gold
            // levels, restores the model's saved animation speed.
            if (bool_backToBeginPos)
            {
                cam.transform.position = new Vector3(
                Mathf.Lerp(cam.transform.position.x, beginPos.x, Time.deltaTime * 10.0f),
                Mathf.Lerp(cam.transform.position.y, beginPos.y, Time.deltaTime * 10.0f),
                Mathf.Lerp(cam.transform.position.z, beginPos.z, Time.deltaTime * 10.0f));
                cam.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);

                if (Vector3.Distance(cam.transform.position, beginPos) <= 0.01f)
                {
                    if (!gameCtrl.flag_goldLevel)
                    {
                        gameCtrl.bahuan_AnimationSpeed = gameCtrl.bahuan_AnimationSpeedPre;
                    }
                    bool_backToBeginPos = false;
                }
            }

            if (_animation == null)
            {
                Debug.Log("_animation == null");
                _animation = GetComponent<Animation>();
            }
            // While the shake plays, the camera is pinned to the shake pose and all follow logic
            // waits.
            if (_animation.IsPlaying("shake_cam"))
            {
                cam.transform.position = new Vector3(originPosition.x + shake_Range * 0.4f, originPosition.y + shake_Range, originPosition.z);
                cam_fuzhu.transform.position = new Vector3(originPosition.x + shake_Range * 0.4f, originPosition.y + shake_Range, originPosition.z);
            }
            else
            {
                if (flag_enemyCanInit)
                {
                    Invoke("enemyInitArrow", 1.0f);
                    flag_enemyCanInit = false;
                }

                if (bool_LookbahuanModel)
                {
                    // Without gravity the camera watches the target for about 3 s. In challenge
                    // mode the phase only ends on the player's turn; otherwise the flag stays set.
                    if (!gameCtrl.isGravityOn)
                    {
                        resetExcludeLayers();
                        if (judge_FollowOver(3.0f))
                        {
                            if (!gameCtrl.flag_challengeModeOn || (gameCtrl.flag_challengeModeOn && challengeModeCtrl.playerTurn))
                            {
                                is_FollowOver = true;

                                bool_LookbahuanModel = false;

                                return;
                            }
                        }
                        else
                        {
                            // Before time is up, the look target depends on the level: the model,
                            // the balloon, or an animal bonus.
                            if (!gameCtrl.flag_goldLevel)
                            {
                                lookAtToBahuanModel();
                            } else
                            {
                                if (GameDate.bonusType == GameDate.BonusType.Ballon)
                                {
                                    lookAtToBalloonModel();
                                }
                                else
                                {
                                    lookAtToAnimalModel();
                                }
                            }
                            bool_CanFollow = false;
                            bool_smoothFollow = false;
                            flag_StartFollow = false;
                        }

                    }
                    else
                    {
                        resetExcludeLayers();
                        // With gravity, the && means the 1 s timer only advances once the buy-bow
                        // dialog flag is true.
                        if (uiCtrl.flag_buyBowDialogeShowOnce && judge_FollowOver(1.0f))
                        {
                            is_FollowOver = true;

                            bool_LookbahuanModel = false;

                            return;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs per physics step so arrow-based distances and time-scale changes line up with the
    /// arrow's motion.
    /// </summary>
    private void FixedUpdate()
    {
        if(GameState.state != GameState.State.Pause)
        {
            if (playerCtrl.currentArrow != null)
            {
                currentArrowPos.transform.position = playerCtrl.currentArrow.transform.position;
                currentArrowPos.transform.eulerAngles = new Vector3(playerCtrl.currentArrow.transform.eulerAngles.x, playerCtrl
                    .currentArrow.transform.eulerAngles.y, 0);

            }

            if (bool_smoothFollow && smoothFollow_TimeScale <= 1.0f)
            {
                Time.timeScale = smoothFollow_TimeScale;
                Time.fixedDeltaTime = 0.02f * Time.timeScale;
            }

            // Slow-motion staging. If the arrow's forward matches dir, the camera is about 4 from
            // the end and the arrow starts 8 away. The first stage drops to 0.2 at 5.7 (4 + 1.7),
            // and the second drops to 0.1 at 5.3 and ends staging.
            if (flag_smoothFollowRunOnce && bool_smoothFollow && playerCtrl.flag_arrowHasChanged)
            {
                if (smoothFollowFirstSpeedDownStep && Vector3.Distance(flag_EndPos, playerCtrl.currentArrow.transform.position) <= Vector3
                    .Distance(flag_EndPos, targetCamPos) + disValueFirstSpeedDownStep)
                {
                    playerCtrl.showTeXiao();
                    smoothFollow_TimeScale = 0.2f;
                    Time.timeScale = smoothFollow_TimeScale;
                    Time.fixedDeltaTime = 0.02f * Time.timeScale;
                    cam_fuzhuCam.cullingMask = 1 << 9 | 1 << 12;
                    AudioCtroller.instance.playClip(AudioName._audioarrowShootSlow);
                    smoothFollowFirstSpeedDownStep = false;
                }
                if (Vector3.Distance(flag_EndPos, playerCtrl.currentArrow.transform.position) <= Vector3
                    .Distance(flag_EndPos, targetCamPos) + 1.3f)
                {
                    smoothFollow_TimeScale = 0.1f;
                    Time.timeScale = smoothFollow_TimeScale;
                    Time.fixedDeltaTime = 0.02f * Time.timeScale;
                    flag_smoothFollowRunOnce = false;
                }
            }

            // The equality holds because the scale was set from the same 0.1f literal. Near the
            // camera the animation plays to bring time back up.
            if (bool_smoothFollow && Time.timeScale == 0.1f && Vector3.Distance(flag_EndPos, playerCtrl.currentArrow.transform.position) <= Vector3
                    .Distance(flag_EndPos, targetCamPos) + 1.0f)
            {
                _animation.Play("timeScaleToHigh 1");
            }
            // Following only runs in normal, gold and tutorial states.
            if (GameState.state == GameState.State.NormalLevel || GameState.state == GameState.State.GoldLevel || GameState.state == GameState.State.Tutorial)
            {
                if (bool_CanFollow)
                {
                    // The direct follow stops 1.3 short of the end, and the layers are restored
                    // from 1.0 short, so between those points the camera holds still.
                    if (playerCtrl.currentArrow.transform.position.z <= followEndPoint - 1.3f)
                    {

                        is_FollowOver = false;

                        time_TurnTobahuanModel = 0.0f;
                        followArrow();
                    }

                }
                if (bool_CanFollow)
                {
                    if (playerCtrl.currentArrow.transform.position.z >= followEndPoint - (1.0f))
                    {
                        resetExcludeLayers();
                    }
                }

                // Smooth follow has two phases: turn in place until the arrow is near, then slide
                // with it.
                if (bool_smoothFollow)
                {
                    if (!flag_StartFollow)
                    {
                        // While the arrow is still farther than the camera distance minus 0.3,
                        // only the rotation changes. The snapshot is refreshed every frame so the
                        // slide starts from the final pose.
                        if (Vector3.Distance(flag_EndPos, playerCtrl.currentArrow.transform.position) > Vector3
                        .Distance(flag_EndPos, targetCamPos) - 0.3f)
                        {
                            if (whichSmoothFollowEffect == 0)
                            {
                                cam.transform.rotation = Quaternion.LookRotation(
                                    currentArrowPos.transform.position + currentArrowPos.transform.forward * 0.925f + currentArrowPos.transform.right *
                               0.0f * Mathf.Sin(flag_EndPos.x) - cam.transform.position);
                            }
                            else if (whichSmoothFollowEffect == 1)
                            {
                                cam.transform.rotation = Quaternion.LookRotation(
                                    currentArrowPos.transform.position + currentArrowPos.transform.forward * 0.94f
                                + currentArrowPos.transform.up * 0.05f + currentArrowPos.transform.right *
                               0.01f * Mathf.Sign(flag_EndPos.x) - cam.transform.position);
                            }
                            else if (whichSmoothFollowEffect == 2)
                            {
                                cam.transform.rotation = Quaternion.LookRotation(
                                    currentArrowPos.transform.position + currentArrowPos.transform.forward * 0.94f
                                + currentArrowPos.transform.up * -0.02f + currentArrowPos.transform.right *
                               0.05f * Mathf.Sign(flag_EndPos.x) - cam.transform.position);
                            }
                            angleStep2 = cam.transform.rotation;
                            camposStep2 = cam.transform.position;
                            arrowposStep2 = playerCtrl.currentArrow.transform.position;
                        }
                        else if (Vector3.Distance(flag_EndPos, playerCtrl.currentArrow.transform.position) <= Vector3
                        .Distance(flag_EndPos, targetCamPos) - 0.3f)
                        {
                            // The slow-motion clip is stopped only in scenes 0 and 1.
                            if (GameDate.showWhichScene <= 1)
                            {
                                AudioCtroller.instance.stopClip(AudioName._audioarrowShootSlow);
                            }
                            flag_StartFollow = true;
                            if (flag_WhetherModelCenterIsZero)
                            {
                                playerCtrl.hideTeXiao();
                            }
                        }
                    }
                    else
                    {
                        // The slide runs while the arrow is at or before followEndPoint, and the
                        // layers are restored from 1.3 before the end point's z.
                        if (playerCtrl.currentArrow.transform.position.z <= followEndPoint)
                        {
                            smoothFollowArrowNew();
                        }
                        if (playerCtrl.currentArrow.transform.position.z >= flag_EndPos.z - 1.3f)
                        {
                            resetExcludeLayers();
                        }
                    }



                }
            }
        }
        
    }

    /// <summary>
    /// Eases the scale toward 1.1 by 2 × fixedDeltaTime per call: at 0.1 with a 0.002 step it moves
    /// to 0.104.
    /// </summary>
    private void IncreaseTimeScale()
    {
        if (smoothFollow_TimeScale <= 1.1f)
        {
            smoothFollow_TimeScale = Mathf.Lerp(smoothFollow_TimeScale,
                1.1f, Time.fixedDeltaTime * 2);
        }
    }
}
