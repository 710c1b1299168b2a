/*
 * Runs one archery round from setup to result. A reset pass reads the static mode switches
 * (challenge, challenge score, two-player) and GameDate's level data. From these it picks the game
 * state, gravity and arrow counts, and builds the target: either a bahuan model with a position
 * and animation speed that depend on the level, or a bonus balloon or animal through
 * TargetCreator. Update then drives the round each frame. When the camera reports that a shot has
 * finished, it readies the next arrow, swaps turns, or moves GameState to a pass, fail or
 * mode-over state; the handlers for those states clear consumed items and open the matching UI.
 * State is shared through the GameDate and GameState statics and the singleton instance, so reset
 * must run before Update reads Model or the arrow counts.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so if a second controller wakes, it replaces the reference with itself
    /// and the last one awoken is the one other code reaches.
    /// </summary>
    public static GameController instance = null;
    public CameraController camCtrl;
    public PlayerAnimationCtroller playerCtrl;
    public UIController uiCtrl;
    public ArrowStorageController arrowStorageCtrl;
    public BalloonCreator balloonCreatorCtrl;
    public ChallengeModeController challengeModeCtrl;
    public ChallengeScoreModeController challengeScoreModeCtrl;
    public TwoPlayerChallengeModeController twoPlayerModeCtrl;
    /// <summary>
    /// Arrows still available this round. readArrowCountInformation sets it, and clearArrowCount
    /// zeroes it after turning the leftovers into score. Update tests it after each shot to choose
    /// between another shot and the end-of-round branch.
    /// </summary>
    public int arrow_InitCount;
    /// <summary>
    /// Per-level ceiling copied from GameDate, or equal to the starting count in challenge mode.
    /// Update treats zero here as the end of the round even while arrow_InitCount is still nonzero.
    /// </summary>
    public int arrow_MaxCount;
    /// <summary>
    /// Zeroed on each reset and on ChallengeScoreModeRest; no other code in this class writes it.
    /// </summary>
    public int arrowHasUsed;
    private Vector3 currentLevel_ModelPos;
    /// <summary>
    /// Target prefabs. Index 0 is spawned for levels without a speed entry, and index 1 for levels
    /// with one and for later challenge rounds. Each needs children named bahuanban and
    /// Sphere_center, because Transform.Find returns null for a missing child and the .gameObject
    /// access that follows would throw.
    /// </summary>
    public GameObject[] bahuan_Model; 
    private GameObject bahuanObj;
    /// <summary>
    /// Child of the spawned model. A non-null value is what tells the spawn paths that there is an
    /// older model to destroy before creating a new one.
    /// </summary>
    public GameObject currentLevel_BahuanModel;
    public GameObject Model_centerObj;     
    /// <summary>
    /// Root of the spawned target. Outside gold levels, Update sets the speed of its Bahuan_Move
    /// animation every frame, so a model must exist before the first Update there.
    /// </summary>
    private GameObject Model;
    /// <summary>
    /// Live speed for the model's move animation; 1 is the default, and Update writes 0 into it
    /// while paused.
    /// </summary>
    public float bahuan_AnimationSpeed;
    /// <summary>
    /// Copy of the speed chosen when the model was spawned, kept apart from the live value that
    /// pausing overwrites.
    /// </summary>
    public float bahuan_AnimationSpeedPre;
    /// <summary>
    /// Found by name in Awake. judgeWhichMode lowers it to y -2.3 on every mode check, and
    /// JudgeBalloonPosition moves it out to the balloon's depth.
    /// </summary>
    private Transform BalloonTriggerTransform;
    /// <summary>
    /// Guards clearArrowCount so leftover arrows are scored only once per round; both reset paths
    /// set it back to false.
    /// </summary>
    private bool flag_clearArrowCount;
    public GameObject[] scene;
    /// <summary>
    /// Spawned environment object; showWhichScene compares the requested id with currentSceneId to
    /// decide whether it has to be rebuilt.
    /// </summary>
    private GameObject currentScene;
    private int currentSceneId;
    public GameObject birdMove_Obj;
    private GameObject currentbirdMove;
    /// <summary>
    /// Z depth of the bonus balloon, which JudgeBalloonPosition also copies into the trigger's
    /// position.
    /// </summary>
    public float flag_endPointGoldLevel;
    
    /// <summary>
    /// Set by judgeWhichMode from GameDate.isBonusLevel. The arrow, gravity and target setup, and
    /// Update's animation step, all branch on it.
    /// </summary>
    public bool flag_goldLevel;
    /// <summary>
    /// Numeric codes 0 to 6 for the bonus target kinds.
    /// </summary>
    public enum BonusLevel
    {
        Balloon=0,
        PaperDear=1,
        Dear=2,        
        PaperBear=3,
        Bear=4,
        WhiteDear=5,
        Cheetah=6
     
    }
    public static BonusLevel bonusLevel;
    /// <summary>
    /// Written only through gravityValueReset, gravityValueChange and the challenge turn change in
    /// Update; some modes leave it at its previous value.
    /// </summary>
    public bool isGravityOn;
    /// <summary>
    /// Distance value that gravityValueChange compares against and then overwrites.
    /// </summary>
    public float gravityValueDistance;
    /// <summary>
    /// Static, so the value survives when this component is recreated; reset copies it into
    /// flag_challengeModeOn for the round.
    /// </summary>
    public static bool whetherChallengeModeOn;
    public bool flag_challengeModeOn;
    /// <summary>
    /// Recorded when the player's challenge turn ends and compared with challengeMode_enemyScore in
    /// the ChallengeModeOver state; both are zeroed on reset.
    /// </summary>
    public float challengeMode_playerScore;
    public float challengeMode_enemyScore;
    public static bool whetherChallengeScoreModeOn;
    public bool flag_challengeScoreModeOn;
    public static bool whetherTwoPlayerModeOn;
    public bool flag_TwoPlayerModeOn;
    /// <summary>
    /// Prefab for the music object, created only when no object tagged BackMusic exists.
    /// </summary>
    public GameObject audioCtrl;
    /// <summary>
    /// Last value passed to gravityValueChange.
    /// </summary>
    private float gravityValueDecreaseTest;

    /// <summary>
    /// The trigger is found before reset because judgeWhichMode, which reset calls, moves it.
    /// GameObject.Find returns null when no active object has that name, and .transform would then
    /// throw.
    /// </summary>
    void Awake()
    {
        instance = this;
        BalloonTriggerTransform = GameObject.Find("BalloonTrigger").transform;
        reset();
        // Plays a random bird call one second after start and then every three seconds for the
        // life of this component.
        InvokeRepeating("playBirdClip",1,3);
    }

    /// <summary>
    /// Rebuilds the round in dependency order. The mode flags come first; then judgeWhichMode sets
    /// flag_goldLevel, which gravityValueReset, readArrowCountInformation and
    /// JudgeGold_ModelPositon all branch on. The arrow counts are read only after
    /// GameDate.resetCurrentLevel_ArrowCount has refreshed the initial count for
    /// GameDate.whichLevel.
    /// </summary>
    private void reset()
    {
        playerCtrl.flag_firstStartScene = true;
        // The fade object is optional, so it is reset only when its singleton exists.
        if (SceneFadeIn.instance)
            SceneFadeIn.instance.reset(0.04f);
        // Taken from the UIController singleton, so whatever was assigned to the serialized field
        // is replaced on every reset.
        uiCtrl = UIController.instance;
        Advertisement.Instance.HideAdmobBar();
        // Copying the static switches here fixes the mode for this round, even if the statics
        // change later.
        flag_challengeModeOn = whetherChallengeModeOn;
        flag_challengeScoreModeOn = whetherChallengeScoreModeOn;
        flag_TwoPlayerModeOn = whetherTwoPlayerModeOn;
        // The challenge score and two-player controllers are reset before judgeWhichMode and the
        // target setup, which read their values, such as modelPosDisLevel.
        if(flag_challengeScoreModeOn)
        {
            challengeScoreModeCtrl.reset();
        }
        if(flag_TwoPlayerModeOn)
        {
            twoPlayerModeCtrl.reset();
        }
        judgeWhichMode();
        
        gravityValueReset();
        GameDate.resetLevelData();
        GameDate.resetCurrentLevel_ArrowCount(GameDate.whichLevel);
        readArrowCountInformation();
        
        // Balloons from an earlier gold round are cleared and the creator reset before
        // JudgeGold_ModelPositon spawns a new balloon.
        if (flag_goldLevel == true)
        {
            Debug.Log("Destroy all balloon");
            balloonCreatorCtrl.destroyAllBalloon();
            balloonCreatorCtrl.reset();
        }
        JudgeGold_ModelPositon();
        // Music is created once. When no object carries the BackMusic tag, the prefab is
        // instantiated and the AudioCtroller singleton is reset, which relies on that singleton
        // being set as soon as Instantiate returns. When music already exists, challenge score
        // mode leaves it untouched and every other mode resets it.
        if (GameObject.FindGameObjectWithTag("BackMusic") == null)
        {

            GameObject.Instantiate(audioCtrl);
            AudioCtroller.instance.reset();
        }
        else
        {
            if (flag_challengeScoreModeOn == false)
            {
                AudioCtroller.instance.reset();
            }
        }
        // These controllers are reset after the target and gravity exist, so they see this round's
        // values.
        arrowStorageCtrl.reset();
        camCtrl.reset();
        Debug.Log("Let us creat animation controller reset");
        
        playerCtrl.reset();
        uiCtrl.reset();
        
        // The challenge controller is reset only in challenge mode, and only after the player and
        // UI have been reset.
        if (flag_challengeModeOn == true)
        {
            challengeModeCtrl.reset();

        }
        // Per-round counters are cleared here, which is what allows clearArrowCount to score
        // leftovers again in the new round.
        arrowHasUsed = 0;
        flag_clearArrowCount = false;
        challengeMode_playerScore = 0;
        challengeMode_enemyScore = 0;

        // Frees assets left behind by destroyed scenes and models, then forces a garbage
        // collection; both can take noticeable time in the frame that runs them.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public void resume()
    {
    }

    /// <summary>
    /// Runs the full reset, including playerCtrl.flag_firstStartScene and the resets of the
    /// challenge score and two-player controllers.
    /// </summary>
    public void retry()
    {
        reset();
    }
    /// <summary>
    /// Rebuilds a round in the same order as reset, with these differences:
    /// playerCtrl.flag_firstStartScene, flag_TwoPlayerModeOn and the challenge score and two-player
    /// controllers are left as they are, and balloons are destroyed whatever the mode.
    /// </summary>
    public void ChallengeScoreModeRest()
    {
        if (SceneFadeIn.instance)
            SceneFadeIn.instance.reset(0.04f);
        uiCtrl = UIController.instance;
        Advertisement.Instance.HideAdmobBar();
        flag_challengeModeOn = whetherChallengeModeOn;
        flag_challengeScoreModeOn = whetherChallengeScoreModeOn;
        judgeWhichMode();

        gravityValueReset();
        GameDate.resetLevelData();
        GameDate.resetCurrentLevel_ArrowCount(GameDate.whichLevel);
        readArrowCountInformation();

        balloonCreatorCtrl.destroyAllBalloon();
        balloonCreatorCtrl.reset();
        JudgeGold_ModelPositon();

        // Same music rule as reset: music is created if missing, and an existing music object is
        // reset only outside challenge score mode.
        if (GameObject.FindGameObjectWithTag("BackMusic") == null)
        {
            
            GameObject.Instantiate(audioCtrl);
            AudioCtroller.instance.reset();
        }
        else
        {
            if (flag_challengeScoreModeOn == false)
            {
                AudioCtroller.instance.reset();
            }
        }
        arrowStorageCtrl.reset();
        camCtrl.reset();
        
        playerCtrl.reset();
        uiCtrl.reset();
        
        if (flag_challengeModeOn == true)
        {
            challengeModeCtrl.reset();

        }
        // Counters and the clear-arrow guard are reset so the next round scores its leftover
        // arrows once.
        arrowHasUsed = 0;
        flag_clearArrowCount = false;
        challengeMode_playerScore = 0;
        challengeMode_enemyScore = 0;
        
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        
    }


    /// <summary>
    /// Replaces the target for two-player mode. The speed returns to 1, the old model is destroyed,
    /// and a new index-0 model is placed at height 1.56, at depth modelPosDisLevel[num] and at a
    /// random x off centre. An index outside that array throws.
    /// </summary>
    public void twoPlayerChangeModel(int num)
    {
        bahuan_AnimationSpeed = 1f;
        if (currentLevel_BahuanModel != null)
        {
            Destroy(Model.gameObject);
        }

        // Even odds choose between the bounds -1.5 to -0.2 and 0.2 to 1.5, which are passed to
        // MathUtil.getRandomNum for x.
        if(MathUtil.isProbalityTrue(0.5f))
        {
            currentLevel_ModelPos = new Vector3(MathUtil.getRandomNum(-1.5f, -0.2f), 1.56f, twoPlayerModeCtrl.modelPosDisLevel[num]);
        }
        else
        {
            currentLevel_ModelPos = new Vector3(MathUtil.getRandomNum(0.2f, 1.5f), 1.56f, twoPlayerModeCtrl.modelPosDisLevel[num]);
        }
        

        bahuanObj = Instantiate(bahuan_Model[0]);
        Model = bahuanObj;
        bahuanObj.transform.position = currentLevel_ModelPos;

        currentLevel_BahuanModel = bahuanObj.transform.Find("bahuanban").gameObject;
        Model_centerObj = bahuanObj.transform.Find("Sphere_center").gameObject;

        // The camera and player are notified only after Model and Model_centerObj point at the new
        // object.
        camCtrl.twoPlayerChangeModel();
        playerCtrl.twoPlayerChangeModel();
    }

    /// <summary>
    /// Derives the mode from GameDate. A bonus level becomes a gold level with the player in
    /// Prepare, a tutorial overrides the game state, and preState is recorded only outside
    /// tutorials.
    /// </summary>
    public void judgeWhichMode()
    {
        // Returns the trigger to its default spot; a balloon round moves it again once the balloon
        // is placed.
        BalloonTriggerTransform.localPosition = new Vector3(0,-2.3f,0);
        if (GameDate.isBonusLevel == true)
        {
            flag_goldLevel = true;
            PlayerState.state = PlayerState.State.Prepare;
        }
        else
        {
            flag_goldLevel = false;
            // Outside bonus levels, any leftover balloons are removed.
            balloonCreatorCtrl.destroyAllBalloon();
        }
        if (GameDate.is_Tutorial == true)
        {
            GameState.state =GameState.State.Tutorial;
        }
        else
        {
            if (flag_goldLevel == true)
            {
                GameState.state = GameState.State.GoldLevel;  
            }
            else
            {
                GameState.state = GameState.State.NormalLevel;   
            }
            // A tutorial round leaves preState at whatever value it held before.
            GameState.preState = GameState.state;
        }           
    }
    /// <summary>
    /// Ensures there is one bird mover and one environment prefab for GameDate.showWhichScene. A
    /// scene is rebuilt only when the requested id differs from currentSceneId, and ids 0 and 2
    /// share a spawn point. For ids outside 0 to 3 nothing is created, although the replace path
    /// still destroys the old scene.
    /// </summary>
    public void showWhichScene()
    {
        if (currentbirdMove == null)
        {
            // Placed at z 230. JudgeGold_ModelPositon places the bird at z 200, so whichever of
            // the two runs first sets the bird's starting point.
            GameObject createBird = GameObject.Instantiate(birdMove_Obj, new Vector3(0,40,230), Quaternion.identity) as GameObject;
            currentbirdMove =createBird ;
            print("bird");
        }


        if (currentScene == null)
        {
            switch (GameDate.showWhichScene)
            {
                case 0:
                    GameObject createObj0 = GameObject.Instantiate(scene[0], new Vector3(43.45685f, 2.294998f, 97.16714f), Quaternion.identity) as GameObject;
                    currentSceneId = 0;
                    currentScene = createObj0;
                    break;
                case 1:
                    GameObject createObj1 = GameObject.Instantiate(scene[1], new Vector3(27.60754f, 30.99199f, -28.84567f), Quaternion.identity) as GameObject;
                    currentSceneId = 1;
                    currentScene = createObj1;
                    break;
                case 2:
                    GameObject createObj2 = GameObject.Instantiate(scene[2], new Vector3(43.45685f, 2.294998f, 97.16714f), Quaternion.identity) as GameObject;
                    currentSceneId = 2;
                    currentScene = createObj2;
                    break;
                case 3:
                    GameObject createObj3 = GameObject.Instantiate(scene[3], new Vector3(-75.65252f, -23.57414f, 115.2832f), Quaternion.identity) as GameObject;
                    currentSceneId = 3;
                    currentScene = createObj3;
                    break;
                default:
                    break;
            }
        }
        else
        {
            // Rebuilding only on a change keeps the same environment across retries of levels in
            // one scene.
            if (GameDate.showWhichScene != currentSceneId)
            {
                Destroy(currentScene.gameObject);
                switch (GameDate.showWhichScene)
                {
                    case 0:
                        GameObject createObj0 = GameObject.Instantiate(scene[0], new Vector3(43.45685f, 2.294998f, 97.16714f), Quaternion.identity) as GameObject;
                        currentSceneId = 0;
                        currentScene = createObj0;
                        break;
                    case 1:
                        GameObject createObj1 = GameObject.Instantiate(scene[1], new Vector3(27.60754f, 30.99199f, -28.84567f), Quaternion.identity) as GameObject;
                        currentSceneId = 1;
                        currentScene = createObj1;
                        break;
                    case 2:
                        GameObject createObj2 = GameObject.Instantiate(scene[2], new Vector3(43.45685f, 2.294998f, 97.16714f), Quaternion.identity) as GameObject;
                        currentSceneId = 2;
                        currentScene = createObj2;
                        break;
                    case 3:
                        GameObject createObj3 = GameObject.Instantiate(scene[3], new Vector3(-75.65252f, -23.57414f, 115.2832f), Quaternion.identity) as GameObject;
                        currentSceneId = 3;
                        currentScene = createObj3;
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Chooses the starting arrow count by mode, checking in order for challenge, gold, challenge
    /// score, two-player and then normal. A normal level adds the quiver upgrade level to
    /// GameDate.currentLevel_InitArrowCount, so quiver level 3 on a base of 10 gives 13. A quiver
    /// level outside 0 to 5 leaves arrow_InitCount at its previous value.
    /// </summary>
    public void readArrowCountInformation()
    {
        if (flag_challengeModeOn == false)
        {
           
            if (flag_goldLevel == false)
            {
                if (flag_challengeScoreModeOn == false)
                {
                    if (flag_TwoPlayerModeOn == false)
                    {
                        // Each case adds its own quiver level to the base, 0 through 5.
                        switch (GameDate.daoju_quiverLevel)
                        {
                            case 0:
                                arrow_InitCount = GameDate.currentLevel_InitArrowCount;
                                break;
                            case 1:
                                arrow_InitCount = GameDate.currentLevel_InitArrowCount + 1;
                                break;
                            case 2:
                                arrow_InitCount = GameDate.currentLevel_InitArrowCount + 2;
                                break;
                            case 3:
                                arrow_InitCount = GameDate.currentLevel_InitArrowCount + 3;
                                break;
                            case 4:
                                arrow_InitCount = GameDate.currentLevel_InitArrowCount + 4;
                                break;
                            case 5:
                                arrow_InitCount = GameDate.currentLevel_InitArrowCount + 5;
                                break;

                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Two-player rounds take their count from the two-player controller.
                        arrow_InitCount = twoPlayerModeCtrl.arrowInitCountTwoPlayerMode;
                    }
                }
                else
                {
                    // Challenge score rounds use a fixed count from GameDate.
                    arrow_InitCount = GameDate.ChallengeScoreModeArrowCount;
                }

            }
            else
            {
                // Gold rounds ignore the level's base count: scene 2 with quiver level 1 gives 4 +
                // 2 + 1 = 7 arrows.
                arrow_InitCount = 4+GameDate.showWhichScene+GameDate.daoju_quiverLevel;
            }
            // Every mode except challenge uses the level's maximum.
            arrow_MaxCount = GameDate.currentLevel_MaxArrowCount;
        }
        else
        {
            // In challenge mode the starting count and the maximum are the same value.
            arrow_InitCount = GameDate.ChallengeModeArrowCount;
            arrow_MaxCount = GameDate.ChallengeModeArrowCount;
        }
    }
    /// <summary>
    /// Sets isGravityOn and gravityValueDistance from the scene or challenge level and the equipped
    /// gong. Scene 0 has no gravity. Scenes 1 to 3 start from a base distance and switch gravity
    /// off once the gong index passes the scene's limit. Challenge score rounds, two-player rounds
    /// and unmatched scene ids leave both fields as they were.
    /// </summary>
    public void gravityValueReset()
    {
        if (flag_challengeModeOn == false)
        {
           
            if (((flag_challengeScoreModeOn == false)&&(flag_TwoPlayerModeOn==false)))
            {
                switch (GameDate.showWhichScene)
                {
                    case 0:
                        isGravityOn = false;
                        break;
                    case 1:
                        // Levels up to 18 use a smaller base than later levels. Example for scene
                        // 1, level 10, gong 0: the distance becomes 12, then GongChangeGravity
                        // calls gravityValueChange(10). Since 12 - 10 = 2 > 0, gravity turns on
                        // and the distance becomes 10.
                        if (GameDate.whichLevel <= 18)
                        {
                            if (GameDate.gongEquipped == 0)
                            {
                                gravityValueDistance = 12;
                                GongChangeGravity();
                            }
                            else
                            {
                                isGravityOn = false;
                            }
                        }
                        else
                        {
                            if (GameDate.gongEquipped == 0)
                            {
                                gravityValueDistance = 15.6f;
                                GongChangeGravity();
                            }
                            else
                            {
                                isGravityOn = false;
                            }
                        }
                        break;
                    case 2:
                        if (GameDate.whichLevel <= 18)
                        {
                            // Higher scenes allow higher gong indices before gravity is dropped:
                            // scene 2 up to 1 (or 2 above level 18), and scene 3 up to 3 (or 4).
                            if (GameDate.gongEquipped <= 1)
                            {
                                gravityValueDistance = 18;
                                GongChangeGravity();
                            }
                            else
                            {
                                isGravityOn = false;
                            }
                        }
                        else
                        {
                            if (GameDate.gongEquipped <= 2)
                            {
                                gravityValueDistance = 21.6f;
                                GongChangeGravity();
                            }
                            else
                            {
                                isGravityOn = false;
                            }
                        }
                        break;
                    case 3:
                        if (GameDate.whichLevel <= 18)
                        {
                            if (GameDate.gongEquipped <= 3)
                            {
                                gravityValueDistance = 24;
                                GongChangeGravity();
                            }
                            else
                            {
                                isGravityOn = false;
                            }
                        }
                        else
                        {
                           if ( GameDate.gongEquipped <= 4)
                            {
                                gravityValueDistance = 27.6f;
                                GongChangeGravity();
                            }
                            else
                            {
                                isGravityOn = false;
                            }
                        }
                        break;
                    default:
                        break;

                }
            }
            
        }
        else
        {
            // Challenge levels are tiered in fives. Levels 1 to 5 have no gravity; 6 to 10 use
            // base 19.8, with gong 0 only; 11 to 15 use 21.6; 16 to 20 use 25.8; and 21 to 24 use
            // 27.6. Level 25 and above match no branch and keep the previous gravity.
            if ((GameDate.ChallengeModeLevel >= 1) && (GameDate.ChallengeModeLevel < 6))
            {
                isGravityOn = false;
            }
            else if (GameDate.ChallengeModeLevel < 11)
            {
                if (GameDate.gongEquipped == 0)
                {
                    // gravityValueChange, called next, sets the flag again from its own distance
                    // check.
                    isGravityOn = true;
                    gravityValueDistance = 19.8f;
                    challegeModeGongChangeGravity();

                }
                else
                {
                    isGravityOn = false;
                }
            }
            else if (GameDate.ChallengeModeLevel < 16)
            {
                if (GameDate.gongEquipped <= 1)
                {
                    gravityValueDistance = 21.6f;
                    challegeModeGongChangeGravity();
                }
                else
                {
                    isGravityOn = false;
                }
            }
            else if (GameDate.ChallengeModeLevel < 21)
            {
                if (GameDate.gongEquipped <= 2)
                {
                    gravityValueDistance = 25.8f;
                    challegeModeGongChangeGravity();
                }
                else
                {
                    isGravityOn = false;
                }
            }
            else if (GameDate.ChallengeModeLevel < 25)
            {
                if (GameDate.gongEquipped <= 3)
                {
                    gravityValueDistance = 27.6f;
                    challegeModeGongChangeGravity();
                }
                else
                {
                    isGravityOn = false;
                }
            }
            // Level 0 gets the top tier's values. With gong 0, the distance here becomes 27.6,
            // then challegeModeGongChangeGravity calls gravityValueChange(15.6). Since 27.6 - 15.6
            // > 0, gravity stays on with distance 15.6.
            if (GameDate.ChallengeModeLevel == 0)
            {
                if (GameDate.gongEquipped <= 3)
                {
                    gravityValueDistance = 27.6f;
                    challegeModeGongChangeGravity();
                }
                else
                {
                    isGravityOn = false;
                }
            }
        }
        
    }
    /// <summary>
    /// Turns gravity off when valueDecrease equals or exceeds the current distance, leaving the
    /// distance unchanged. Otherwise it turns gravity on and stores valueDecrease itself as the new
    /// distance. Example: with a distance of 18 and 19.8 passed in, 18 - 19.8 is below zero, so
    /// gravity goes off and the distance stays 18.
    /// </summary>
    public void gravityValueChange(float valueDecrease)
    {
        if (gravityValueDistance - valueDecrease <= 0)
        {
            isGravityOn = false;
        }
        else
        {
            isGravityOn = true;
            gravityValueDistance = valueDecrease;
        }
        gravityValueDecreaseTest = valueDecrease;
    }  

    /// <summary>
    /// Maps gong indices 0 to 5 to the values 10, 15.6, 19.8, 21.6, 25.8 and 27.6; any other index
    /// changes nothing.
    /// </summary>
    public void GongChangeGravity()
    {
        switch (GameDate.gongEquipped)
        {
            case 0:                
                gravityValueChange(10f);
                break;
            case 1:
                gravityValueChange(15.6f);                
                break;
            case 2:
                gravityValueChange(19.8f);
                break;
            case 3:
                gravityValueChange(21.6f);
                
                break;
            case 4:
                gravityValueChange(25.8f);
                break;
            case 5:
                gravityValueChange(27.6f);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Uses the same values as GongChangeGravity shifted up one step, with gongs 4 and 5 both at
    /// 27.6; any other index changes nothing.
    /// </summary>
    public void challegeModeGongChangeGravity()
    {
        switch (GameDate.gongEquipped)
        {
            case 0:
                gravityValueChange(15.6f);
                break;
            case 1:
                gravityValueChange(19.8f);
                break;
            case 2:
                gravityValueChange(21.6f);
                break;
            case 3:
                gravityValueChange(25.8f);
                break;
            case 4:
                gravityValueChange(27.6f);
                break;
            case 5:
                gravityValueChange(27.6f);
                break;
            default:
                break;
        }
    }
    
    /// <summary>
    /// Builds the round's target. Gold rounds hand off by GameDate.bonusType to a balloon or to a
    /// TargetCreator animal. Other rounds spawn a bahuan model whose prefab, position and animation
    /// speed depend on the mode, scene and level. A previous model is destroyed first on both
    /// paths.
    /// </summary>
    private void JudgeGold_ModelPositon()
    {
        // Creates the bird only if none exists, at z 200.
        if (currentbirdMove == null)
        {
            GameObject createBird = GameObject.Instantiate(birdMove_Obj, new Vector3(0, 40, 200), Quaternion.identity) as GameObject;
            currentbirdMove = createBird;
        }
        
        if (flag_goldLevel == true)
        {
            // After this destroy, Model refers to a destroyed object; Update does not touch Model
            // while flag_goldLevel is true.
            if (currentLevel_BahuanModel != null)
            {
                Destroy(Model.gameObject);
            }
            switch (GameDate.bonusType)
            {
                case GameDate.BonusType.Ballon:
                    // The balloon bonus is placed with index 1.
                    JudgeBalloonPosition(1);
                    break;

                case GameDate.BonusType.PaperStag:
                    TargetCreator.instance.CreatPaperStag();
                    break;
                case GameDate.BonusType.RealStag:
                    TargetCreator.instance.CreatRealStag();
                    break;
                case GameDate.BonusType.AlbinoStag:                    
                    TargetCreator.instance.CreatAlbinoStag();
                    break;                
                case GameDate.BonusType.WalkingBear:
                    TargetCreator.instance.CreatWalkingBear();
                    break;
                case GameDate.BonusType.WalkingCheetah:
                    TargetCreator.instance.CreatWalkingCheetah();
                    break;
                case GameDate.BonusType.AttackingBear:
                    // The attacking-bear counter is zeroed before the first bear is created;
                    // Update's end-of-round check reads this counter.
                    GameDate.attackingBearNum = 0;
                    TargetCreator.instance.CreateFirstAttackingBear();
                    break;
                default:
                    break;
            }
        }
        else
        {
            // Levels that get no speed entry below keep this default of 1.
            bahuan_AnimationSpeed = 1f;

            if (currentLevel_BahuanModel != null)
            {
                Destroy(Model.gameObject);
            }
            if (flag_challengeModeOn == false)
            {
                if (flag_challengeScoreModeOn == false)
                {
                    if (flag_TwoPlayerModeOn == false)
                    {
                        // Normal rounds take the model position straight from GameDate.
                        currentLevel_ModelPos = GameDate.currentLevel_ModelPos;
                        bool flag_creatSpeedBahuan = false;
                        switch (GameDate.showWhichScene)
                        {

                            case 0:
                                // Scene 0 gives a speed to levels 5, 8, 12, 16, 20, 23, 27, 31 and
                                // 35. The speed rises 0.1 per entry, from 1 at level 5 to 1.8 at
                                // level 35; level 8, for example, runs at 1.1.
                                if ((GameDate.whichLevel == 5) || (GameDate.whichLevel == 8) || (GameDate.whichLevel == 12) || (GameDate.whichLevel == 16) || (GameDate.whichLevel == 20) || (GameDate.whichLevel == 23) || (GameDate.whichLevel == 27) || (GameDate.whichLevel == 31) || (GameDate.whichLevel == 35))
                                {
                                    flag_creatSpeedBahuan = true;
                                    switch (GameDate.whichLevel)
                                    {
                                        case 5:
                                            bahuan_AnimationSpeed = 1;
                                            break;
                                        case 8:
                                            bahuan_AnimationSpeed = 1.1f;
                                            break;
                                        case 12:
                                            bahuan_AnimationSpeed = 1.2f;
                                            break;
                                        case 16:
                                            bahuan_AnimationSpeed = 1.3f;
                                            break;
                                        case 20:
                                            bahuan_AnimationSpeed = 1.4f;
                                            break;
                                        case 23:
                                            bahuan_AnimationSpeed = 1.5f;
                                            break;
                                        case 27:
                                            bahuan_AnimationSpeed = 1.6f;
                                            break;
                                        case 31:
                                            bahuan_AnimationSpeed = 1.7f;
                                            break;
                                        case 35:
                                            bahuan_AnimationSpeed = 1.8f;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    flag_creatSpeedBahuan = false;
                                }
                                break;
                            default:
                                // The other scenes add level 2 to the list. It has no case of its
                                // own, so it uses the index-1 prefab at the default speed of 1.
                                if ((GameDate.whichLevel == 2) || (GameDate.whichLevel == 5) || (GameDate.whichLevel == 8) || (GameDate.whichLevel == 12) || (GameDate.whichLevel == 16) || (GameDate.whichLevel == 20) || (GameDate.whichLevel == 23) || (GameDate.whichLevel == 27) || (GameDate.whichLevel == 31) || (GameDate.whichLevel == 35))
                                {
                                    flag_creatSpeedBahuan = true;
                                    switch (GameDate.whichLevel)
                                    {
                                        case 5:
                                            bahuan_AnimationSpeed = 1;
                                            break;
                                        case 8:
                                            bahuan_AnimationSpeed = 1.1f;
                                            break;
                                        case 12:
                                            bahuan_AnimationSpeed = 1.2f;
                                            break;
                                        case 16:
                                            bahuan_AnimationSpeed = 1.3f;
                                            break;
                                        case 20:
                                            bahuan_AnimationSpeed = 1.4f;
                                            break;
                                        case 23:
                                            bahuan_AnimationSpeed = 1.5f;
                                            break;
                                        case 27:
                                            bahuan_AnimationSpeed = 1.6f;
                                            break;
                                        case 31:
                                            bahuan_AnimationSpeed = 1.7f;
                                            break;
                                        case 35:
                                            bahuan_AnimationSpeed = 1.8f;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    flag_creatSpeedBahuan = false;
                                }
                                break;
                        }
                        
                        // Levels with a speed entry get the index-1 prefab and all others get
                        // index 0.
                        if (flag_creatSpeedBahuan)
                        {

                            bahuanObj = Instantiate(bahuan_Model[1]);
                        }
                        else
                        {
                            bahuanObj = Instantiate(bahuan_Model[0]);

                        }
                        Model = bahuanObj;
                        bahuanObj.transform.position = currentLevel_ModelPos;

                        // Both children are looked up by name; a prefab without them throws here.
                        currentLevel_BahuanModel = bahuanObj.transform.Find("bahuanban").gameObject;
                        Model_centerObj = bahuanObj.transform.Find("Sphere_center").gameObject;
                    }
                    else
                    {
                        // Two-player mode starts at depth index 0 of its position table.
                        twoPlayerChangeModel(0);
                    }
                }
                else
                {
                        // Challenge score rounds up to 2 use the index-0 prefab at speed 1. Later
                        // rounds use index 1 with speed roundLevel * 5, clamped to 1..35: round 4
                        // gives 20, and round 8 gives 40, which is clamped to 35.
                        currentLevel_ModelPos = ChallengeScoreModeController.ModelposInitPos;
                        if (ChallengeScoreModeController.roundLevel <= 2)
                        {
                            Debug.Log("Instantiate a static bahuan");
                            bahuanObj = Instantiate(bahuan_Model[0]);
                        }

                        else
                        {
                            bahuanObj = Instantiate(bahuan_Model[1]);
                            bahuan_AnimationSpeed = ChallengeScoreModeController.roundLevel * 5;
                            bahuan_AnimationSpeed = Mathf.Clamp(bahuan_AnimationSpeed, 1, 35);
                        }
                        Model = bahuanObj;
                        bahuanObj.transform.position = currentLevel_ModelPos;

                        currentLevel_BahuanModel = bahuanObj.transform.Find("bahuanban").gameObject;
                        Model_centerObj = bahuanObj.transform.Find("Sphere_center").gameObject; 
                }
            }
            else
            {
                // GameDate computes the challenge level and model position before they are read
                // here, so these three calls must stay in this order ahead of the read.
                GameDate.readChallengeModelLevel();
                GameDate.insertChallengeModeModelPos();
                GameDate.resetChallengeModeModelPos();
                currentLevel_ModelPos = GameDate.currentLevel_ModelPos;
                // Only challenge level 1 uses the index-0 prefab.
                if (GameDate.ChallengeModeLevel == 1)
                {
                    bahuanObj = Instantiate(bahuan_Model[0]);
                }
                else
                {
                    bahuanObj = Instantiate(bahuan_Model[1]);
                }

                Model = bahuanObj;
                bahuanObj.transform.position = currentLevel_ModelPos;

                currentLevel_BahuanModel = bahuanObj.transform.Find("bahuanban").gameObject;
                Model_centerObj = bahuanObj.transform.Find("Sphere_center").gameObject;
                // Speed rises 0.15 per challenge level: level 10 gives 1 + 1.5 = 2.5. Level 0 is
                // treated as level 24, giving 1 + 3.6 = 4.6.
                bahuan_AnimationSpeed = 1f + GameDate.ChallengeModeLevel * 0.15f;
                if (GameDate.ChallengeModeLevel == 0)
                {
                    bahuan_AnimationSpeed = 1f + 24 * 0.15f;
                }
            }

            // Saved once every non-gold path has chosen its speed.
            bahuan_AnimationSpeedPre = bahuan_AnimationSpeed;
        }
    }

    /// <summary>
    /// Spawns one balloon at a depth set by the scene and index, records that depth in
    /// flag_endPointGoldLevel and moves the trigger there. Scene 0 uses depth 1, 3 or 5 for indices
    /// 1, 2 and 3, and index + 3 above 3. Scenes 1 to 3 use 12, 18 or 24 plus 0.4 per index, so
    /// index 1 in scene 2 gives 18.4.
    /// </summary>
    private void JudgeBalloonPosition(int index)
    {
        switch (GameDate.showWhichScene)
        {

            case 0:
                if (index <= 3)
                {
                    if (index == 1)
                    {
                        balloonCreatorCtrl.createBalloon(MathUtil.getRandomNum(0, 3), new Vector3(0, 0, 1));
                        flag_endPointGoldLevel = 1;
                    }
                    else if (index == 2)
                    {
                        balloonCreatorCtrl.createBalloon(MathUtil.getRandomNum(0, 3), new Vector3(0, 0, 3));
                        flag_endPointGoldLevel = 3;
                    }
                    else 
                    {
                        balloonCreatorCtrl.createBalloon(MathUtil.getRandomNum(0, 3), new Vector3(0, 0, 5));
                        flag_endPointGoldLevel = 5;
                    }
                }
                else
                {
                    // Above 3 the depth grows by one per index: index 6 gives 9.
                    balloonCreatorCtrl.createBalloon(MathUtil.getRandomNum(0, 3), new Vector3(0, 0, index+3));
                    flag_endPointGoldLevel = index+3;
                }
                
                break; 
            case 1:
                balloonCreatorCtrl.createBalloon(MathUtil.getRandomNum(0, 3), new Vector3(0, 0, 12 +index*0.4f));
                flag_endPointGoldLevel =12 + index * 0.4f;
                
                break;
            case 2:
                balloonCreatorCtrl.createBalloon(MathUtil.getRandomNum(0, 3), new Vector3(0, 0, 18 + index * 0.4f));
                flag_endPointGoldLevel = 18 + index * 0.4f;
                
                break;
            case 3:
                balloonCreatorCtrl.createBalloon(MathUtil.getRandomNum(0, 3), new Vector3(0, 0, 24 + index * 0.4f));
                flag_endPointGoldLevel = 24 + index * 0.4f;
                break;
            default:
                break;
        }
        // The trigger rises to +2.3 at the balloon's depth. For an unmatched scene id, the depth
        // left from an earlier balloon is used.
        BalloonTriggerTransform.localPosition = new Vector3(0,2.3f,flag_endPointGoldLevel);
        
    }

    /// <summary>
    /// Runs the round each frame. Pausing zeroes the live speed, and outside gold levels that speed
    /// is applied to the model's Bahuan_Move animation. The Tutorial, NormalLevel and GoldLevel
    /// states act only once camCtrl.is_FollowOver is set, and clear it, so each finished shot is
    /// handled once.
    /// </summary>
    void Update()
    {
        if (GameState.state == GameState.State.Pause)
        {
            // Pausing writes 0 into bahuan_AnimationSpeed itself, while bahuan_AnimationSpeedPre
            // keeps the value chosen at spawn.
            bahuan_AnimationSpeed = 0;
        }
        if (flag_goldLevel == false)
        {
            // Needs an Animation component with a Bahuan_Move state on Model; the Animation
            // indexer returns null for an unknown state, and setting speed on that would throw.
            Model.transform.GetComponent<Animation>()["Bahuan_Move"].speed = bahuan_AnimationSpeed;
        }

        if (GameState.state != GameState.State.Pause)
        {
            switch (GameState.state)
            {
                case GameState.State.Tutorial:
                    // When a tutorial shot ends, the completion dialog is shown.
                    if (camCtrl.is_FollowOver == true)
                    {
                        uiCtrl.showTutorialOverDialoge();
                        camCtrl.is_FollowOver = false;
                    }
                    break;
                case GameState.State.NormalLevel:
                    if (camCtrl.is_FollowOver == true)
                    {
                        Debug.Log(arrow_InitCount);
                        Debug.Log(arrow_MaxCount);
                        // With arrows left and a nonzero maximum, another shot follows. With
                        // arrows left but a zero maximum, the round ends through the pass check
                        // below. With no arrows left, the mode-specific end further down runs.
                        if (arrow_InitCount != 0)
                        {
                            if (arrow_MaxCount != 0)
                            {
                                if (flag_challengeScoreModeOn == false)
                                {
                                    if (flag_TwoPlayerModeOn == false)
                                    {
                                        uiCtrl.resetTimeToShoot();
                                        playerCtrl.nextArrow();
                                        camCtrl.backToBeginPos();
                                        camCtrl.is_FollowOver = false;
                                    }
                                    else
                                    {
                                        // Turns alternate. After player 1 shoots, player 2's count
                                        // goes up. After player 2 shoots, player 1's count goes up
                                        // and the target moves to
                                        // modelPosDisLevel[player1ShootCount - 1]; a count of 2,
                                        // for example, uses depth index 1.
                                        if (twoPlayerModeCtrl.player1Turn)
                                        {
                                            uiCtrl.twoPlayerModePlayerTurnChange();
                                            twoPlayerModeCtrl.player2ShootCount += 1;
                                            twoPlayerModeCtrl.player1Turn = false;
                                            uiCtrl.resetTimeToShoot();
                                            playerCtrl.nextArrow();
                                            camCtrl.backToBeginPos();
                                            camCtrl.is_FollowOver = false;
                                        }
                                        else
                                        {
                                            uiCtrl.twoPlayerModePlayerTurnChange();
                                            twoPlayerModeCtrl.player1ShootCount += 1;
                                            twoPlayerModeCtrl.player1Turn = true;
                                            uiCtrl.resetTimeToShoot();
                                            playerCtrl.nextArrow();
                                            camCtrl.backToBeginPos();
                                            camCtrl.is_FollowOver = false;
                                            twoPlayerChangeModel(twoPlayerModeCtrl.player1ShootCount-1);
                                        }



                                    }
                                }
                                else
                                {
                                    // While the next-round panel is showing, nothing happens and
                                    // is_FollowOver stays set, so the check repeats on the next
                                    // frame.
                                    if(uiCtrl.flag_showChallengeScoreModeNextRound == false)
                                    {
                                        uiCtrl.resetTimeToShoot();
                                        playerCtrl.nextArrow();
                                        camCtrl.backToBeginPos();
                                        camCtrl.is_FollowOver = false;
                                    }
                                }


                            }
                            else
                            {
                                // On a pass, the remaining arrows are turned into points before
                                // the state changes.
                                if (judgeWhetherPassCurrentLevel() == true)
                                {

                                    clearArrowCount();
                                    judgeWhetherPassCurrentLevel();
                                    GameState.state = GameState.State.PassLevel;

                                }
                                else
                                {
                                    // A one-time extra arrow is offered when none has been bought
                                    // yet and the score is within 10 of currenLevelData[1]. With
                                    // 100 there, a score of 90 qualifies and 89 does not.
                                    if ((uiCtrl.whether_hasBoughtOneMoreArrow == false) && (GameDate.require_Score >= GameDate.currenLevelData[1] - 10))
                                    {
                                        uiCtrl.buy_OneArrowForMoreOnce();
                                    }
                                    else
                                    {
                                        clearArrowCount();
                                        GameState.state = GameState.State.GameOver;
                                    }
                                }
                                // Cleared on both outcomes so this end check is not repeated for
                                // the same shot.
                                camCtrl.is_FollowOver = false;
                            }

                        }

                        else
                        {
                            // Out of arrows. Normal rounds go through the pass check, the
                            // extra-arrow offer and the fail path; two-player and challenge score
                            // rounds go straight to their own over states.
                            if (flag_challengeModeOn == false)
                            {
                                if (flag_challengeScoreModeOn == false)
                                {
                                    if (flag_TwoPlayerModeOn == false)
                                    {
                                        if (judgeWhetherPassCurrentLevel() == true)
                                        {
                                            GameState.state = GameState.State.PassLevel;

                                        }
                                        else
                                        {
                                            if ((uiCtrl.whether_hasBoughtOneMoreArrow == false) && (GameDate.require_Score >= GameDate.currenLevelData[1] - 10))
                                            {
                                                uiCtrl.buy_OneArrowForMoreOnce();
                                            }
                                            else
                                            {
                                                GameState.state = GameState.State.GameOver;
                                            }
                                        }
                                    }
                                    else//twoPlayerMode
                                    {
                                        GameState.state = GameState.State.TwoPlayerModeOver;
                                    } 
                                }
                                else
                                {
                                    GameState.state = GameState.State.ChallengeScoreModeOver;
                                }


                            }
                            else
                            {
                                // During the player's challenge turn, one extra arrow is offered.
                                // After that, or on the opponent's turn, play is handed over.
                                if ((uiCtrl.whether_hasBoughtOneMoreArrow == false)&&(challengeModeCtrl.playerTurn==true))
                                {
                                    uiCtrl.buy_OneArrowForMoreOnce();
                                }
                                else
                                {



                                    // The player's current score is stored as the challenge result
                                    // before the turn passes.
                                    challengeMode_playerScore = GameDate.require_Score;
                                    challengeModeCtrl.playerTurn = false;
                                    uiCtrl.challengeModeChangeTurnScoreClear();
                                    uiCtrl.challengeModeNextTurn();
                                    challengeModeCtrl.showWhoseTurn();
                                    // The model's children are destroyed and the arrow storage and
                                    // gravity reset, so the opponent's turn starts with no
                                    // gravity.
                                    currentModelChildDestroy();
                                    arrowStorageCtrl.reset();
                                    isGravityOn = false;
                                }



                            }
                            camCtrl.is_FollowOver = false;

                        }
                    }
                    break;
                case GameState.State.GoldLevel:
                    if (camCtrl.is_FollowOver == true)
                    {
                        // The gold round ends when arrows run out, or when the counter for the
                        // current bonus type reaches zero, such as paperStagNum for PaperStag. The
                        // balloon bonus has no counter here, so it ends only when the arrows run
                        // out.
                        if ((arrow_InitCount == 0) || ((GameDate.bonusType == GameDate.BonusType.PaperStag) && (GameDate.paperStagNum == 0)) || ((GameDate.bonusType == GameDate.BonusType.RealStag) && (GameDate.realStagNum == 0)) || ((GameDate.bonusType == GameDate.BonusType.AlbinoStag) && (GameDate.albinoStagNum == 0)) || ((GameDate.bonusType == GameDate.BonusType.WalkingBear) && (GameDate.walkingBearNum == 0)) || ((GameDate.bonusType == GameDate.BonusType.WalkingCheetah) && (GameDate.walkingCheetahNum == 0)) || ((GameDate.bonusType == GameDate.BonusType.AttackingBear) && (GameDate.attackingBearNum == 0)))
                        {
                            // Running out of arrows while attacking bears remain marks the player
                            // as dead.
                            if ((arrow_InitCount == 0) && ((GameDate.bonusType == GameDate.BonusType.AttackingBear) && (GameDate.attackingBearNum != 0)))
                            {
                                PlayerAnimationCtroller.playerIsAlive = false;
                            }

                            Debug.Log("GameOver");
                            GameState.state = GameState.State.GoldLevelOver;
                            camCtrl.is_FollowOver = false;
                            
                        }
                        else
                        {
                            // Otherwise the timer is reset and the next arrow is readied, as in a
                            // normal round.
                            uiCtrl.resetTimeToShoot();
                            playerCtrl.nextArrow();
                            camCtrl.backToBeginPos();
                            camCtrl.is_FollowOver = false;
                        }


                    }
                    break;
                case GameState.State.Pause:

                    break;
                // End states are handled on every frame they hold, with no is_FollowOver check.
                // The bow sight and stabiliser blocks run once, since each turns its own flag off;
                // uiCtrl.failed and daoju_WindBuffOff run again on each such frame.
                case GameState.State.GameOver:
                    if (playerCtrl.daoju_bowSightOn == true)
                    {
                        playerCtrl.daoju_bowSightOn = false;
                        UIController.instance.hideBowSight();
                        UIController.instance.lock_bowSight();
                        // The stored count and equipped flag are written as 0 and false, so the
                        // item is not carried into the next round.
                        GameDate.saveDaoju_BowSightCount(0);
                        GameDate.saveDaoju_BowSightEquipped(false);
                    }
                    if (playerCtrl.daoju_stabilityOn == true)
                    {
                        playerCtrl.daoju_stabilityOn = false;
                        UIController.instance.hideStability();
                        UIController.instance.lock_stability();
                        GameDate.saveDaoju_StabilisersCount(0);
                        GameDate.saveDaoju_StabilisersEquipped(false);
                    }
                    uiCtrl.failed();
                    daoju_WindBuffOff();
                    break;

                // On a pass, the same items are consumed as on a fail before the pass UI is shown.
                case GameState.State.PassLevel:
                    if (playerCtrl.daoju_bowSightOn == true)
                    {
                        playerCtrl.daoju_bowSightOn = false;
                        UIController.instance.hideBowSight();
                        UIController.instance.lock_bowSight();
                        GameDate.saveDaoju_BowSightCount(0);
                        GameDate.saveDaoju_BowSightEquipped(false);
                    }
                    if (playerCtrl.daoju_stabilityOn == true)
                    {
                        playerCtrl.daoju_stabilityOn = false;
                        UIController.instance.hideStability();
                        UIController.instance.lock_stability();
                        GameDate.saveDaoju_StabilisersCount(0);
                        GameDate.saveDaoju_StabilisersEquipped(false);
                    }
                    uiCtrl.passCurrenLevel();
                    daoju_WindBuffOff();
                    break;
                case GameState.State.GoldLevelOver:
                    if (playerCtrl.daoju_bowSightOn == true)
                    {
                        playerCtrl.daoju_bowSightOn = false;
                        UIController.instance.hideBowSight();
                        UIController.instance.lock_bowSight();
                        GameDate.saveDaoju_BowSightCount(0);
                        GameDate.saveDaoju_BowSightEquipped(false);
                    }
                    if (playerCtrl.daoju_stabilityOn == true)
                    {
                        playerCtrl.daoju_stabilityOn = false;
                        UIController.instance.hideStability();
                        UIController.instance.lock_stability();
                        GameDate.saveDaoju_StabilisersCount(0);
                        GameDate.saveDaoju_StabilisersEquipped(false);
                    }

                    uiCtrl.goldLevelOver();
                    daoju_WindBuffOff();
                    // GameDate.goldLevelUnlock receives the level that
                    // LevelOrderTrans.BonusLevelGetNextLevel returns for the current level.
                    GameDate.goldLevelUnlock(LevelOrderTrans.BonusLevelGetNextLevel(GameDate.whichLevel));
                    break;
                case GameState.State.ChallengeModeOver:
                    // The two flags passed are win and draw: a higher player score gives (true,
                    // false), a lower one (false, false), and a tie (false, true).
                    if (challengeMode_playerScore > challengeMode_enemyScore)
                    {
                        uiCtrl.challengemodeGameOver(true, false);
                    }
                    else if (challengeMode_playerScore < challengeMode_enemyScore)
                    {
                        uiCtrl.challengemodeGameOver(false, false);
                    }
                    else
                    {
                        uiCtrl.challengemodeGameOver(false, true);
                    }
                    if (playerCtrl.daoju_bowSightOn == true)
                    {
                        playerCtrl.daoju_bowSightOn = false;
                        UIController.instance.hideBowSight();
                        UIController.instance.lock_bowSight();
                        GameDate.saveDaoju_BowSightCount(0);
                        GameDate.saveDaoju_BowSightEquipped(false);
                    }
                    if (playerCtrl.daoju_stabilityOn == true)
                    {
                        playerCtrl.daoju_stabilityOn = false;
                        UIController.instance.hideStability();
                        UIController.instance.lock_stability();
                        GameDate.saveDaoju_StabilisersCount(0);
                        GameDate.saveDaoju_StabilisersEquipped(false);
                    }
                    daoju_WindBuffOff();
                    break;
                // Challenge score and two-player endings only open their UI and consume no items
                // here.
                case GameState.State.ChallengeScoreModeOver:
                    UIController.instance.challengeScoreModeGameOver();
                        break;
                case GameState.State.TwoPlayerModeOver:
                        UIController.instance.twoPlayerModeGameOver();
                        break; 
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Invoked repeatedly from Awake. A value of 1 or 2 plays the first or second clip, and any
    /// other value plays the third.
    /// </summary>
    void playBirdClip()
    {
        whichBirdClip = MathUtil.getRandomNum(1, 4);
        if (whichBirdClip == 1)
        {
            AudioCtroller.instance.playClip(AudioName._audiobird1);
        }
        else if (whichBirdClip == 2)
        {
            AudioCtroller.instance.playClip(AudioName._audiobird2);
        }
        else
        {
            AudioCtroller.instance.playClip(AudioName._audiobird3);
        }
    }
    private int whichBirdClip;
    /// <summary>
    /// Destroy takes effect at the end of the frame, so childCount stays the same during the loop
    /// and every child is visited.
    /// </summary>
    public void currentModelChildDestroy()//摧毁子节点
    {
        for (int i = 0; i < currentLevel_BahuanModel.transform.childCount; i++)
        {
            Destroy(currentLevel_BahuanModel.transform.GetChild(i).gameObject);
        }
    }
    /// <summary>
    /// Consumes the equipped wind buff. For indices 1 to 7 it zeroes that buff's count, resets the
    /// bought count of the arrow with the same index and locks that arrow. It then marks no buff as
    /// equipped, which is the only write for index 0 or an index out of range.
    /// </summary>
    public void daoju_WindBuffOff()
    {
        switch (GameDate.daoju_windBuffEquipped)
        {
            case 1:
                GameDate.saveDaoju_windBuff01Count(0);
                GameDate.saveArrowHasBought(1, 0);
                GameDate.saveArrowLock(1, true);
                break;
            case 2:
                GameDate.saveDaoju_windBuff02Count(0);
                GameDate.saveArrowHasBought(2, 0);
                GameDate.saveArrowLock(2, true);
                break;
            case 3:
                GameDate.saveDaoju_windBuff03Count(0);
                GameDate.saveArrowHasBought(3, 0);
                GameDate.saveArrowLock(3, true);
                break;
            case 4:
                GameDate.saveDaoju_windBuff04Count(0);
                GameDate.saveArrowHasBought(4, 0);
                GameDate.saveArrowLock(4, true);
                break;
            case 5:
                GameDate.saveDaoju_windBuff05Count(0);
                GameDate.saveArrowHasBought(5, 0);
                GameDate.saveArrowLock(5, true);
                break;
            case 6:
                GameDate.saveDaoju_windBuff06Count(0);
                GameDate.saveArrowHasBought(6, 0);
                GameDate.saveArrowLock(6, true);
                break;
            case 7:
                GameDate.saveDaoju_windBuff07Count(0);
                GameDate.saveArrowHasBought(7, 0);
                GameDate.saveArrowLock(7, true);
                break;
            default:
                break;
        }
        GameDate.saveDaoju_windBuffEquipped(0);
    }
    /// <summary>
    /// Turns leftover arrows into points once per round. If the score has reached
    /// currenLevelData[1], each unused arrow adds 10, so 3 arrows left on a score of 120 gives 150.
    /// The arrow count is zeroed either way, and reset clears the guard flag.
    /// </summary>
    public void clearArrowCount()
    {
        if (flag_clearArrowCount == false)
        {
            int arrowCounttemp = arrow_InitCount;
            if (GameDate.require_Score >= GameDate.currenLevelData[1])
            {
                GameDate.require_Score = GameDate.require_Score + 10 * arrowCounttemp;
                uiCtrl.changeScore();
            }
            arrow_InitCount = 0;
            flag_clearArrowCount = true;
        }
    }
    /// <summary>
    /// Passes the current level, score, ring counts, missed-arrow count and bull's-eye count to
    /// GameDate's check and returns its verdict.
    /// </summary>
    public bool judgeWhetherPassCurrentLevel()
    {
        return GameDate.judgeWhetherPassCurrentLevel(
            GameDate.whichLevel, GameDate.require_Score,
            GameDate.more_Than_9_Rings,
            GameDate.more_Than_10_Rings,
            GameDate.missed_Arrows_Less_Than,
            GameDate.hit_The_Bull_Eye);
    }
}
