/*
 * Runs the score challenge as a series of rounds driven by a count of arrows shot. The target
 * position, the wind and the visible scene are static, so other code reads them without a
 * reference. reset or resetVar starts from round one, and NextRound runs once per arrow to move
 * the target back, raise the wind and swap the scene.
 */
using UnityEngine;
using System.Collections.Generic;
public class ChallengeScoreModeController : MonoBehaviour
{
    public static ChallengeScoreModeController instance;

    [HideInInspector]
    public static int ModelPosInitZ=3;//默认3
    public static Vector3 ModelposInitPos = Vector3.zero;

    [HideInInspector]
    public static float WindValueInit = 0;//随关卡变化

    public List<GameObject> scenes = new List<GameObject>();

    [HideInInspector]
    public static int roundLevel=1;

    [HideInInspector]
    public static int arrowShootCount = 1;

    void Awake()
    {
        instance = this;
        if (GameController.whetherChallengeScoreModeOn)
        {
            reset();
        }
    }

    /// <summary>
    /// Sets the same values as reset, but touches no audio and no scenes, so it can run before any
    /// instance exists.
    /// </summary>
    public static void resetVar()
    {
        GameDate.ChallengeScoreModeArrowCount = 10;
        GameDate.ChallengeScoreModeScore = 0;
        ModelPosInitZ = 3;//默认
        ModelposInitPos = new Vector3(0.2f, 1.56f, ModelPosInitZ);
        WindValueInit =0;
        roundLevel = 1;
        arrowShootCount =1;
    }
    public void reset()
    {
        AudioCtroller.instance.stopAllBg();
        AudioCtroller.instance.reset();
        GameDate.ChallengeScoreModeArrowCount = 10;
        GameDate.ChallengeScoreModeScore = 0;
        ModelPosInitZ = 3;//默认
        ModelposInitPos = new Vector3(0.2f, 1.56f, ModelPosInitZ);
        WindValueInit = 0;
        roundLevel = 1;
        arrowShootCount = 1;
        // Only the first scene stays active, which matches round one in NextRound.
        for (int i = 0; i < scenes.Count; i++)
        {
            if (i != 0)
            {
                scenes[i].SetActive(false);
            }
            else
            {
                scenes[i].SetActive(true);
            }
        }
    }

    public void NextRound()
    {
        AudioCtroller.instance.stopAllBg();
        arrowShootCount++;
        // Every ten arrows make a round: counts 1 to 9 give round 1, and counts 10 to 19 give
        // round 2.
        roundLevel = arrowShootCount / 10 + 1;

        // This runs once per arrow, not once per round. During round 2 the distance is set back to
        // 10 on every arrow. In rounds 1 and 3 to 5 it grows by 5 each time, so from count 20 it
        // goes 15, 20, then holds at 25.
        if (roundLevel == 2)
        {
            ModelPosInitZ = 10;
        }
        else
        {
            if (roundLevel <= 5)
                ModelPosInitZ += 5;
        }
        ModelPosInitZ = Mathf.Clamp(ModelPosInitZ, 10, 25);
        ModelposInitPos = new Vector3(0.2f, 1.56f, ModelPosInitZ);

        if (roundLevel <= 5)
        {
            WindValueInit++;
        }
        for (int i = 0; i < scenes.Count; i++)
        {
            // Rounds cycle through four scenes, so round 5 shows the first scene again. The switch
            // only starts music for indexes 0 to 3.
            if (i != (roundLevel - 1) % 4)
            {
                scenes[i].SetActive(false);
            }
            else
            {
                scenes[i].SetActive(true);
                switch (i)
                {
                    case 0:
                        AudioCtroller.instance.playClip(AudioName._audioGameSceneBgMusic_shejianchang);
                        break;
                    case 1:
                        AudioCtroller.instance.playClip(AudioName._audioGameSceneBgMusic_shulin);
                        break;
                    case 2:
                        AudioCtroller.instance.playClip(AudioName._audioGameSceneBgMusic_xuedi);
                        break;
                    case 3:
                        AudioCtroller.instance.playClip(AudioName._audioGameSceneBgMusic_shamo);
                        break;
                }
            }
        }
    }


    public void AddarrowHasShoot()
    {
        // At counts 10, 20 and so on, while arrows remain, it shows the number of the round that
        // NextRound will give for that count, for example 2 at count 10.
        if (arrowShootCount % 10 == 0 && GameController.instance.arrow_InitCount!=0)
        {
            UIController.instance.challengeScoreModeShowNextRoundLayout(arrowShootCount / 10 + 1);
        }
    }
}
