/*
 * Drives one button on the level-select grid. Awake reads the level number from the object name
 * and decides whether it is a bonus level. OnEnable reads lock, star and medal data from GameDate
 * and shows or hides the child Lock, LevelNum, Star0–2 and medal objects. A click stores the bonus
 * type and bonus flag in GameDate and then passes the level to UI_playing. Bonus buttons keep
 * their unlock state in PlayerPrefs and unlock once the normal level that follows them is open.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelBtn : MonoBehaviour {            //以下写法有局限性，需要确保总的关卡数量为7的倍数个

    /// <summary>
    /// Level number starting at 1. For bonus buttons it is the number in the name minus 100, not a
    /// normal level number.
    /// </summary>
    int level;
    public bool isBonusLevel;
    bool isLock;              //是否上锁
    int starInt;                       //展示星星个数
    bool gotMedal;                 //是否得到奖章
    bool unlockBonusLevelOnce;

    // Use this for initialization
    void Awake()
    {
        // The number must sit in parentheses in the object name. "Level (103)" splits into "Level
        // ", "103" and "", so element 1 is "103". A name without parentheses throws here, and text
        // that is not a number makes int.Parse throw.
        string numb = gameObject.name.Split('(',')')[1];
        
        level = int.Parse(numb);
        // Values above 100 mark bonus buttons: 103 becomes bonus level 3, while 3 stays normal
        // level 3.
        if (level > 100)
        {
            level -= 100;
            isBonusLevel = true;
        }
        else isBonusLevel = false;
    }

    void OnEnable() {                        //根据判断出的数据，控制开关的状态

        // This runs on every enable, so reopening the panel refreshes the button from the current
        // GameDate and PlayerPrefs values.
        if (isBonusLevel)
        {
            isLock = ShouldThisBonusLevelLocked();
        }
        else
        {
            isLock = GameDate.level_Lock[level - 1];
        }
        // Bonus buttons read the star and medal arrays at the same index as the normal level with
        // that number. ShowLockSitution then hides stars and medals for them anyway.
        starInt = GameDate.LevelStarCount[level - 1];
        gotMedal = GameDate.MedalScore[level - 1];
        ShowLockSitution();
	}

    void Update()
    {
    }

    /// <summary>
    /// A click on a locked button only logs. Otherwise bonusType is set (Null for normal levels)
    /// and isBonusLevel is stored in GameDate before choose_LevelChooseBtnClick runs, so that call
    /// can read both.
    /// </summary>
    public void OnLevelBtnClick() {

        if (isLock)
        {
            Debug.Log("the " + level + "is Lock");
            return;
        }
        if (isBonusLevel)
        {
            ChooseTypeByLevel(level);
        }
        else
        {
            GameDate.bonusType = GameDate.BonusType.Null;
        }
        GameDate.isBonusLevel = isBonusLevel;
        UI_playing.instance.choose_LevelChooseBtnClick(level);
    }

    /// <summary>
    /// Maps a bonus level number to an animal type for the current scene (showWhichScene 0–3). Each
    /// scene orders levels 1–6 differently, and level 7 is AttackingBear in all four. Numbers
    /// outside 1–7, or scenes outside 0–3, leave bonusType unchanged. For example, scene 2 with
    /// level 1 gives WalkingCheetah.
    /// </summary>
    void ChooseTypeByLevel(int inputLevel) {
        switch (GameDate.showWhichScene)
        {
            case 0:
                switch (inputLevel)
                {
                    case 1:
                        GameDate.bonusType = GameDate.BonusType.RealStag;
                        break;
                    case 4:
                        GameDate.bonusType = GameDate.BonusType.Ballon;
                        break;
                    case 2:
                        GameDate.bonusType = GameDate.BonusType.WalkingBear;
                        break;
                    case 3:
                        GameDate.bonusType = GameDate.BonusType.WalkingCheetah;
                        break;
                    case 5:
                        GameDate.bonusType = GameDate.BonusType.PaperStag;
                        break;
                    case 6:
                        GameDate.bonusType = GameDate.BonusType.AlbinoStag;
                        break;
                    case 7:
                        GameDate.bonusType = GameDate.BonusType.AttackingBear;
                        break;
                    default:
                        break;
                }
                break;
            case 1:
                switch (inputLevel)
                {
                    case 5:
                        GameDate.bonusType = GameDate.BonusType.RealStag;
                        break;
                    case 4:
                        GameDate.bonusType = GameDate.BonusType.Ballon;
                        break;
                    case 1:
                        GameDate.bonusType = GameDate.BonusType.WalkingBear;
                        break;
                    case 2:
                        GameDate.bonusType = GameDate.BonusType.WalkingCheetah;
                        break;
                    case 6:
                        GameDate.bonusType = GameDate.BonusType.PaperStag;
                        break;
                    case 3:
                        GameDate.bonusType = GameDate.BonusType.AlbinoStag;
                        break;
                    case 7:
                        GameDate.bonusType = GameDate.BonusType.AttackingBear;
                        break;
                    default:
                        break;
                }
                break;
            case 2:
                switch (inputLevel)
                {
                    case 4:
                        GameDate.bonusType = GameDate.BonusType.RealStag;
                        break;
                    case 3:
                        GameDate.bonusType = GameDate.BonusType.Ballon;
                        break;
                    case 2:
                        GameDate.bonusType = GameDate.BonusType.WalkingBear;
                        break;
                    case 1:
                        GameDate.bonusType = GameDate.BonusType.WalkingCheetah;
                        break;
                    case 6:
                        GameDate.bonusType = GameDate.BonusType.PaperStag;
                        break;
                    case 5:
                        GameDate.bonusType = GameDate.BonusType.AlbinoStag;
                        break;
                    case 7:
                        GameDate.bonusType = GameDate.BonusType.AttackingBear;
                        break;
                    default:
                        break;
                }
                break;
            case 3:
                switch (inputLevel)
                {
                    case 6:
                        GameDate.bonusType = GameDate.BonusType.RealStag;
                        break;
                    case 2:
                        GameDate.bonusType = GameDate.BonusType.Ballon;
                        break;
                    case 3:
                        GameDate.bonusType = GameDate.BonusType.WalkingBear;
                        break;
                    case 5:
                        GameDate.bonusType = GameDate.BonusType.WalkingCheetah;
                        break;
                    case 4:
                        GameDate.bonusType = GameDate.BonusType.PaperStag;
                        break;
                    case 1:
                        GameDate.bonusType = GameDate.BonusType.AlbinoStag;
                        break;
                    case 7:
                        GameDate.bonusType = GameDate.BonusType.AttackingBear;
                        break;
                    default:
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Bonus buttons show only the lock state and always hide the stars and both medals. Normal
    /// buttons also show starInt stars and a medal. Locked buttons are drawn at alpha 150 out of
    /// 255.
    /// </summary>
    void ShowLockSitution() {
        if (isBonusLevel)
        {
            if (isLock)
            {
                transform.Find("Lock").gameObject.SetActive(true);
                transform.Find("LevelNum").gameObject.SetActive(false);
                GetComponent<Image>().color = new Color32(255, 255, 255, 150);
            }
            else
            {
                transform.Find("Lock").gameObject.SetActive(false);
                transform.Find("LevelNum").gameObject.SetActive(true);
                GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            }
            transform.Find("Star0").gameObject.SetActive(false);
            transform.Find("Star1").gameObject.SetActive(false);
            transform.Find("Star2").gameObject.SetActive(false);

            transform.Find("BrightMedal").gameObject.SetActive(false);
            transform.Find("DarkMedal").gameObject.SetActive(false);
            return;
        }


        if (isLock)
        {
            transform.Find("Lock").gameObject.SetActive(true);
            transform.Find("LevelNum").gameObject.SetActive(false);
            GetComponent<Image>().color = new Color32(255, 255, 255, 150);
        }
        else
        {
            transform.Find("Lock").gameObject.SetActive(false);
            transform.Find("LevelNum").gameObject.SetActive(true);
            GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        // Only the values 1, 2 and 3 light stars; 0 or any other value, including anything above
        // 3, hides all three.
        if (starInt == 3)
        {
            transform.Find("Star0").gameObject.SetActive(true);
            transform.Find("Star1").gameObject.SetActive(true);
            transform.Find("Star2").gameObject.SetActive(true);
        }
        else if (starInt == 2)
        {
            transform.Find("Star0").gameObject.SetActive(true);
            transform.Find("Star1").gameObject.SetActive(true);
            transform.Find("Star2").gameObject.SetActive(false);
        }
        else if (starInt == 1)
        {
            transform.Find("Star0").gameObject.SetActive(true);
            transform.Find("Star1").gameObject.SetActive(false);
            transform.Find("Star2").gameObject.SetActive(false);
        }
        else
        {
            transform.Find("Star0").gameObject.SetActive(false);
            transform.Find("Star1").gameObject.SetActive(false);
            transform.Find("Star2").gameObject.SetActive(false);
        }
        // A locked level shows no medal. An unlocked level without the medal shows the dark medal
        // only after earning at least one star.
        if (isLock)
        {
            transform.Find("BrightMedal").gameObject.SetActive(false);
            transform.Find("DarkMedal").gameObject.SetActive(false);
        }
        else if (gotMedal)
        {
            transform.Find("BrightMedal").gameObject.SetActive(true);
            transform.Find("DarkMedal").gameObject.SetActive(false);
        }
        else
        {
            transform.Find("DarkMedal").gameObject.SetActive(starInt >= 1);
            transform.Find("BrightMedal").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Reads the saved unlock flag for this scene and bonus number; for example, scene 1 with bonus
    /// 2 gives the key GoldLevel_1_2_Unlock. A missing key counts as locked. The method also writes
    /// the isLock field as a side effect.
    /// </summary>
    bool ShouldThisBonusLevelLocked()
    {
        string keyName = "GoldLevel_" + GameDate.showWhichScene + "_" + level + "_Unlock";
        isLock = (PlayerPrefs.GetInt(keyName, 0) == 0) ? true : false;


        if (isBonusLevel)
        {
            // The bonus level opens once the normal level that follows it is unlocked. Bonus 2,
            // for example, checks level_Lock[7], which is normal level 8. The unlock is saved, so
            // it holds even if level_Lock changes later. Bonus numbers outside 1–7 make
            // BonusLevelGetNextLevel return -1, which gives index -2, so only 1–7 work.
            bool preLevelIsUnlocked = !(GameDate.level_Lock[LevelOrderTrans.BonusLevelGetNextLevel(level) - 1]);
            if (preLevelIsUnlocked)
            {
                PlayerPrefs.SetInt(keyName, 1);
                isLock = false;
            }
        }
        return isLock;
    }
}
