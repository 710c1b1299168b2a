/*
 * Converts between two numbering schemes. One is normal levels 1 up to GameDate.LevelCount; the
 * other is bonus levels 1–7, which sit after normal levels 3, 7, 11, 15, 19, 23 and 28. The
 * methods give the normal level after a bonus, the next step after a normal level, and the number
 * shown to the player for a normal level. Invalid input makes the methods that check it log a
 * message and return -1.
 */
using UnityEngine;

public class LevelOrderTrans : MonoBehaviour
{
    //insert-bonus in all level，create bonus levels

    public static int BonusLevelGetNextLevel(int currentBonusLevel)
    {
        // Bonus n leads to normal level 4n for n from 1 to 6, and bonus 7 leads to 29. This
        // matches NormalLevelGetNextLevel, which sends level 3 to bonus 1 and level 28 to bonus 7.
        switch (currentBonusLevel)
        {
            case 1:
                return 4;
            case 2:
                return 8;
            case 3:
                return 12;
            case 4:
                return 16;
            case 5:
                return 20;
            case 6:
                return 24;
            case 7:
                return 29;
            default:
                Debug.Log("wrong number transition!");
                return -1;
        }
    }

    public static int NormalLevelGetNextLevel(int currentNormalLevel)
    {
        // The range is checked against GameDate.LevelCount before the scene is looked at, so an
        // out-of-range level returns -1 in every scene.
        if (currentNormalLevel < 1 || currentNormalLevel > GameDate.LevelCount)
        {
            Debug.Log("wrong input");
            return -1;
        }

        // All four scenes use the same table. After levels 3, 7, 11, 15, 19, 23 and 28 the result
        // is a bonus level number from 1 to 7, not a normal level, so the caller must know which
        // kind it got. For example, 7 gives 2 (bonus 2) and 8 gives 9.
        switch (GameDate.showWhichScene)                // 不同场景有一点不一样
        {
            case 0: // 森林场景的顺序
                switch (currentNormalLevel)
                {
                    case 3:
                        return 1;
                    case 7:
                        return 2;
                    case 11:
                        return 3;
                    case 15:
                        return 4;
                    case 19:
                        return 5;
                    case 23:
                        return 6;
                    case 28:
                        return 7;       //跳转到bonus难度场景
                    default:
                        return currentNormalLevel + 1;
                }
            case 1:  //冰川场景的顺序
                switch (currentNormalLevel)
                {
                    case 3:
                        return 1;
                    case 7:
                        return 2;
                    case 11:
                        return 3;
                    case 15:
                        return 4;
                    case 19:
                        return 5;
                    case 23:
                        return 6;
                    case 28:
                        return 7;       //跳转到bonus难度场景
                    default:
                        return currentNormalLevel + 1;
                }
            case 2:  //山洞场景的顺序
                switch (currentNormalLevel)
                {
                    case 3:
                        return 1;
                    case 7:
                        return 2;
                    case 11:
                        return 3;
                    case 15:
                        return 4;
                    case 19:
                        return 5;
                    case 23:
                        return 6;
                    case 28:
                        return 7;       //跳转到bonus难度场景
                    default:
                        return currentNormalLevel + 1;
                }
            case 3:  //火山场景的顺序
                switch (currentNormalLevel)
                {
                    case 3:
                        return 1;
                    case 7:
                        return 2;
                    case 11:
                        return 3;
                    case 15:
                        return 4;
                    case 19:
                        return 5;
                    case 23:
                        return 6;
                    case 28:
                        return 7;       //跳转到bonus难度场景
                    default:
                        return currentNormalLevel + 1;
                }
            default:
                Debug.LogWarning("no such scene!");
                return -1;
        }
    }

    /// <summary>
    ///    得到显示的关卡序号
    /// </summary>
    /// <param name="realLevel"></param>
    /// <returns></returns>
    public static int RealToShowingLevel(int realLevel)
    {
        // Adds 1 for every bonus slot placed before this level in the displayed sequence. For
        // example, real 5 shows as 6 because bonus 1 takes displayed slot 4. Real 28 shows as 34,
        // bonus 7 takes 35, and real 29 shows as 36. Values of 0 or less come back unchanged.
        int showingLevel = 0;
        if (realLevel <= 3) showingLevel = realLevel;
        else if (realLevel <= 7) showingLevel = realLevel + 1;
        else if (realLevel <= 11) showingLevel = realLevel + 2;
        else if (realLevel <= 15) showingLevel = realLevel + 3;
        else if (realLevel <= 19) showingLevel = realLevel + 4;
        else if (realLevel <= 23) showingLevel = realLevel + 5;
        else if (realLevel <= 28) showingLevel = realLevel + 6;
        else showingLevel = realLevel + 7;

        return showingLevel;
    }
}
