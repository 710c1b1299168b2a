/*
 * Keeps the game's saved progress and settings in static fields, each mirrored to a PlayerPrefs
 * key built from a constant name, often with a scene number and a zero-based index appended. init
 * loads every value into its field at startup and, on the first run, writes the starting unlocks
 * before reading. The paired read and save methods keep a field and its key in step, and most save
 * methods clamp or wrap their input. Per-scene level tables hold score goals, star rules and
 * target positions; they come from XML text assets or built-in arrays, and resetLevelData picks
 * the current row by showWhichScene and whichLevel. judgeWhetherPassCurrentLevel then scores a
 * finished round against that row and saves the earned stars, medal, record and unlocks.
 */
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class GameDate
{
    /// <summary>
    /// Set by IsGoodPhone: false only when the device model string exactly matches one of two
    /// listed model names, true for every other model.
    /// </summary>
    public static bool goodPhone;
    /// <summary>
    /// Set by IsSmallPhone from the screen size at the time of the call.
    /// </summary>
    public static bool smallPhone;
    /// <summary>
    /// Set by readLanguage, which init does not call; false when the system language is one of the
    /// Chinese variants, true for any other language.
    /// </summary>
    public static bool showEnglishVersion;

    /// <summary>
    /// The stored key gets today's day of the month appended, so up to 31 separate flags exist; a
    /// stored 1, or no key at all, means the day's first start is still pending.
    /// </summary>
    public const string EveryDayFirstStart_Name = "Archery_everyDayFirstStart";
    public const int EveryDayFirstStart_Default_Value = 1;
    public static bool everyDayFirstStart;

    /// <summary>
    /// Holds the last landing date as an eight-digit yyyyMMdd string written by saveLastDayLanding;
    /// the empty default means no landing has been saved yet, which readLastDayLanding treats as a
    /// fresh start.
    /// </summary>
    public const string LastDayLanding_Name = "Archery_LastDayLanding";
    public const string LastDayLanding_Default_Value = "";
    /// <summary>
    /// True after readLastDayLanding when the saved landing date is today or yesterday; false when
    /// there is no saved date or the gap is any other number of days.
    /// </summary>
    public static bool whetherContinuousLanding;

    /// <summary>
    /// A day counter that saveShowWhichDay folds back into range when it goes above 7;
    /// readLastDayLanding resets it to 1 whenever the landing streak is broken.
    /// </summary>
    public const string ShowWhichDay_Name = "Archery_ShowWhichDay";
    public const int ShowWhichDay_Default_Value = 1;
    public static int showWhichDay;

    /// <summary>
    /// Stored inverted: a stored 0, or a missing key, reads as true. saveFirstStart(false) writes
    /// 1, so every later readFirstStart returns false.
    /// </summary>
    public const string FirstStart_Name = "Archery_firstStart";
    public const int FirstStart_DefaultValue = 0;
    public static bool firstStart;

    /// <summary>
    /// Uses the same inverted encoding as firstStart: 0 or no key reads as true, and
    /// saveFirstPlay(false) writes 1.
    /// </summary>
    public const string FirstPlay_Name = "Archery_firstPlay";
    public const int FirstPlay_DefaultValue = 0;
    public static bool firstPlay;

    /// <summary>
    /// saveGoldCount floors the stored value at 0; AddGoldCount adds its argument directly to this
    /// field without that floor and also refreshes the on-screen labels.
    /// </summary>
    public const string GoldCount_Name = "Archery_goldcount";
    public const int GoldCount_DefaultValue = 0;
    public static int goldCount;

    /// <summary>
    /// Stored inverted: 0 means on, so sound is on when the key has never been written;
    /// saveSound(false) writes 1.
    /// </summary>
    public const string Sound_Name = "Archery_sound";
    public const int Sound_DefaultValue = 0;
    public static bool soundOn;

    /// <summary>
    /// Same inverted encoding as sound: 0, or no key, means music is on.
    /// </summary>
    public const string Music_Name = "Archery_music";
    public const int Music_DefaultValue = 0;
    public static bool musicOn;

    /// <summary>
    /// saveShopParts clamps this value to the range 0 to 3.
    /// </summary>
    public const string ShopParts_Name = "Archery_shopParts";
    public const int ShopParts_DefaultValue = 0;
    public static int shopParts;

    /// <summary>
    /// The arrow slot being shown; saveArrow wraps it around 0 to 7, matching the eight slots
    /// counted by ArrowHasBoughtCount.
    /// </summary>
    public const string Arrow_Name = "Archery_arrow";
    public const int Arrow_DefaultValue = 0;
    public static int arrowShowWhich;

    /// <summary>
    /// The per-arrow purchase counts are stored under this name plus the slot index 0 to 7; a count
    /// of 0 marks the slot as locked when readArrowLock derives arrowLock from arrowHasBought.
    /// </summary>
    public const string ArrowHasBoughtCount_Name = "Archery_arrowHasBought";
    public const int ArrowHasBoughtCount_DefaultValue = 0;
    public const int ArrowHasBoughtCount = 8;
    public const string ArrowLock_Name = "Archery_arrowlock";

    /// <summary>
    /// readArrowEquipped replaces any stored value above 7 with 0 and writes it back;
    /// saveArrowEquipped stores its argument without clamping.
    /// </summary>
    public const string ArrowEquipped_Name = "Archery_arrowEquipped";
    public const int ArrowEquipped_DefaultValue = 0;
    public static int arrowEquipped;

    /// <summary>
    /// The bow slot being shown; saveGong wraps it around 0 to 5, matching GongCount.
    /// </summary>
    public const string Gong_Name = "Archery_gong";
    public const int Gong_DefaultValue = 0;
    public static int gongShowWhich;

    /// <summary>
    /// Each of the six bow slots has its own key, this name plus 0 to 5; a stored 1, or no key,
    /// means locked.
    /// </summary>
    public const string GongLock_Name = "Archery_gonglock";
    public const int GongLock_DefaultValue = 1;
    public const int GongCount = 6;

    /// <summary>
    /// saveGongEquipped clamps this to 0 to 5.
    /// </summary>
    public const string GongEquipped_Name = "Archery_gongequipped";
    public const int GongEquipped_DefaultValue = 0;
    public static int gongEquipped;

    /// <summary>
    /// The item slot being shown; saveDaoju wraps it around 0 to 7.
    /// </summary>
    public const string Daoju_Name = "Archery_daoju";
    public const int Daoju_DefaultValue = 0;
    public static int daoJuShowWhich;

    /// <summary>
    /// saveDaoju_QuiverLevel clamps this to 0 to 5.
    /// </summary>
    public const string Daoju_QuiverLevel_Name = "Archery_quiverLevel";
    public const int Daoju_QuiverLevel_DefaultValue = 0;
    public static int daoju_quiverLevel;

    /// <summary>
    /// saveDaoju_BowSightCount clamps this to 0 or 1, so it acts as an owned flag.
    /// </summary>
    public const string Daoju_BowSightCount_Name = "Archery_bowsight";
    public const int Daoju_BowSightCount_DefaultValue = 0;
    public static int daoju_bowSightCount;

    /// <summary>
    /// Stored as 1 for equipped; with no key the default 0 reads as false.
    /// </summary>
    public const string Daoju_BowSightEquipped_Name = "Archery_bowSightEquipped";
    public const int Daoju_BowSightEquipped_DefaultValue = 0;
    public static bool daoju_bowSightEquipped;

    /// <summary>
    /// saveDaoju_StabilisersCount clamps this to 0 or 1, so it acts as an owned flag.
    /// </summary>
    public const string Daoju_StabilisersCount_Name = "Archery_stabiliserscount";
    public const int Daoju_StabilisersCount_DefaultValue = 0;
    public static int daoju_stabilisersCount;

    /// <summary>
    /// Stored as 1 for equipped; with no key it reads as false.
    /// </summary>
    public const string Daoju_StabilisersEquipped_Name = "Archery_stabilisersEquipped";
    public const int Daoju_StabilisersEquipped_DefaultValue = 0;
    public static bool daoju_stabilisersEquipped;

    /// <summary>
    /// saveDaoju_TexiaoEquipped clamps this to 1 to 8; the default is 1, so the lower bound is also
    /// the starting value.
    /// </summary>
    public const string Daoju_TexiaoEquipped_Name = "Archery_texiaoEquipped";
    public const int Daoju_TexiaoEquipped_DefaultValue = 1;
    public static int daoju_TexiaoEquipped;

    /// <summary>
    /// The read compares the stored value with 0, so with this default of 1 the field starts false;
    /// saving true writes 0 and saving false writes 1.
    /// </summary>
    public const string Daoju_FlameStrikeLock_Name = "Archery_flamestrike";
    public const int Daoju_FlameStrikeLock_DefauleValue = 1;
    public static bool daoju_flameStrikeLock;

    /// <summary>
    /// The read compares with 0 and the default here is 0, so with no key this field reads true,
    /// the opposite of the starting state of daoju_flameStrikeLock.
    /// </summary>
    public const string Daoju_SkyLightingLock_Name = "Archery_skylighting";
    public const int Daoju_SkyLightingLock_DefaultValue = 0;
    public static bool daoju_skyLightingLock;

    /// <summary>
    /// Same encoding as daoju_skyLightingLock: the field is true when the key is missing or holds
    /// 0.
    /// </summary>
    public const string Daoju_LightingOfWoodLock_Name = "Archery_lightingofWood";
    public const int Daoju_LightingOfWoodLock_DefaultValue = 0;
    public static bool daoju_lightingOfWoodLock;

    /// <summary>
    /// This and the Daoju4 to Daoju7 locks that follow all use the same inverted encoding with
    /// default 0, so each reads true until a save writes 1 for false.
    /// </summary>
    public const string Daoju_Daoju3Lock_Name = "Archery_daoju3";
    public const int Daoju_Daoju3Lock_DefaultValue = 0;
    public static bool daoju_Daoju3Lock;

    public const string Daoju_Daoju4Lock_Name = "Archery_daoju4";
    public const int Daoju_Daoju4Lock_DefaultValue = 0;
    public static bool daoju_Daoju4Lock;

    public const string Daoju_Daoju5Lock_Name = "Archery_daoju5";
    public const int Daoju_Daoju5Lock_DefaultValue = 0;
    public static bool daoju_Daoju5Lock;

    public const string Daoju_Daoju6Lock_Name = "Archery_daoju6";
    public const int Daoju_Daoju6Lock_DefaultValue = 0;
    public static bool daoju_Daoju6Lock;

    public const string Daoju_Daoju7Lock_Name = "Archery_daoju7";
    public const int Daoju_Daoju7Lock_DefaultValue = 0;
    public static bool daoju_Daoju7Lock;

    /// <summary>
    /// saveDaoju_windBuffEquipped clamps this to 0 to 7.
    /// </summary>
    public const string Daoju_WindBuffEquipped_Name = "Archery_BuffEquipped";
    public const int Daoju_WindBuffEquipped_DefaultValue = 0;
    public static int daoju_windBuffEquipped;

    /// <summary>
    /// The seven wind buff counts that follow are stored and read as given, with no clamping in
    /// their save methods, so a negative count is written unchanged.
    /// </summary>
    public const string Daoju_WindBuff01Count_Name = "Archery_buff01";
    public const int Daoju_windBuff01Count_DefaultValue = 0;
    public static int daoju_windBuff01Count;

    public const string Daoju_WindBuff02Count_Name = "Archery_buff02";
    public const int Daoju_windBuff02Count_DefaultValue = 0;
    public static int daoju_windBuff02Count;

    public const string Daoju_WindBuff03Count_Name = "Archery_buff03";
    public const int Daoju_windBuff03Count_DefaultValue = 0;
    public static int daoju_windBuff03Count;

    public const string Daoju_WindBuff04Count_Name = "Archery_buff04";
    public const int Daoju_windBuff04Count_DefaultValue = 0;
    public static int daoju_windBuff04Count;

    public const string Daoju_WindBuff05Count_Name = "Archery_buff05";
    public const int Daoju_windBuff05Count_DefaultValue = 0;
    public static int daoju_windBuff05Count;

    public const string Daoju_WindBuff06Count_Name = "Archery_buff06";
    public const int Daoju_windBuff06Count_DefaultValue = 0;
    public static int daoju_windBuff06Count;

    public const string Daoju_WindBuff07Count_Name = "Archery_buff07";
    public const int Daoju_windBuff07Count_DefaultValue = 0;
    public static int daoju_windBuff07Count;

    /// <summary>
    /// The character being shown; saveJueSe wraps it between 0 and 1, matching JueSeCount.
    /// </summary>
    public const string JueSe_Name = "Archery_juese";
    public const int JueSe_DefaultValue = 0;
    public static int jueseShowWhich;

    /// <summary>
    /// Each of the two characters has a key of this name plus 0 or 1; a stored 1, or no key, means
    /// locked.
    /// </summary>
    public const string JueSeLock_Name = "Archery_jueseLock";
    public const int JueSeLock_DefaultValue = 1;
    public const int JueSeCount = 2;

    /// <summary>
    /// saveJueSeEquipped clamps this to 0 or 1.
    /// </summary>
    public const string JueSeEquipped_Name = "Archery_jueseequipped";
    public const int JueSeEquipped_DefaultValue = 0;
    public static int jueSeEquipped;

    /// <summary>
    /// The selected scene, 0 to 3. Its value is built into the keys of the level locks, stars,
    /// medals and records, and it chooses which per-scene list resetLevelData reads, so those
    /// arrays describe whichever scene this held when they were last read.
    /// </summary>
    public const string ShowWhichScene_Name = "Archery_showWhichScene";
    public const int showWhichSceneValue = 0;
    public static int showWhichScene;

    /// <summary>
    /// One key per scene, this name plus 0 to 3; a stored 1, or no key, means locked.
    /// </summary>
    public const string SceneLock_Name = "Archery_sceneLock";
    public const int SceneLock_Default_Value = 1;
    public const int SceneCount = 4;

    /// <summary>
    /// Level lock keys are this name, the scene number, an underscore and the zero-based level
    /// index, so level 5 of scene 1 uses "Archery_level_Lock1_4"; a stored 1, or no key, means
    /// locked.
    /// </summary>
    public const string LevelLock_Name = "Archery_level_Lock";
    public const int LevelLock_Default_Value = 1;
    public const int LevelCount = 33;

    /// <summary>
    /// Uses the same scene-and-index key pattern as the level locks; saveLevelPassed writes 1 for a
    /// passed level.
    /// </summary>
    public const string LevelPassed_Name = "Archery_levelPassed";
    public const int LevelPassed_Default_Value = 0;
    public const int LevelPassedCount = 33;

    public const string bonusLevelPassed_Name = "Archery_BonusLevelPassed";
    public const int bonusLevelPassed_Default_Value = 0;

    /// <summary>
    /// The key built from this name adds the scene, an underscore, whichLevel itself (not
    /// whichLevel - 1) and the suffix "_IsPassed"; a stored 1 means the level's bonus has been
    /// granted.
    /// </summary>
    public const string firstLevelBonusGet_Name = "Archery_FirstLevelBonusGet";
    public const int Archery_FirstLevelBonusGet_Default_Value = 0;

    /// <summary>
    /// Star counts per level use the scene-and-index key pattern; judgeWhetherPassCurrentLevel
    /// writes values from 1 to 3, and goldLevelUnlock writes 0.
    /// </summary>
    public const string Level_StarCount_Name = "Archery_level_StarCount";
    public const int Level_StarCount_Default_Value = 0;
    public const int LevelStar_Count = 33;

    /// <summary>
    /// Medal keys use the scene-and-index pattern; saveMedalScore writes 1 once a passing score
    /// reaches column 6 of the level row.
    /// </summary>
    public const string MedalScore_Name = "Archery_MedalScore";
    public const int MedalScore_Default_Value = 0;
    public const int MedalScore_Count = 33;

    /// <summary>
    /// The best score per level, keyed by scene and zero-based index; judgeWhetherPassCurrentLevel
    /// overwrites it only when the new score is strictly higher.
    /// </summary>
    public const string Record_Name = "Archery_Record";
    public const int Record_Default_Value = 0;
    public const int Record_Count = 33;

    /// <summary>
    /// Both arrow counts are set together by resetCurrentLevel_ArrowCount from the scene and level
    /// number.
    /// </summary>
    public static int currentLevel_InitArrowCount;
    public static int currentLevel_MaxArrowCount;
    public static GameDate.BonusType bonusType;
    public static int paperStagNum;
    public static int realStagNum;
    public static int albinoStagNum;
    public static int walkingBearNum;
    public static int walkingCheetahNum;
    public static int attackingBearNum;
    public static int alreadyKilledAttackingBearNum;

    /// <summary>
    /// Results of the last judgeWhetherPassCurrentLevel or judgeCurrentLevelStarBool call;
    /// resetLevelData clears all of them before a level starts.
    /// </summary>
    public static bool whehter_PassedCurrenLevel;
    public static bool star_no1;
    public static bool star_no2;
    public static bool star_no3;
    public static bool newRecord;
    /// <summary>
    /// These round totals are zeroed by resetLevelData. The two judge methods take parameters with
    /// the same names, which hide these fields, so inside those methods the names refer to the
    /// arguments.
    /// </summary>
    public static int require_Score;
    public static int more_Than_9_Rings;
    public static int more_Than_10_Rings;
    public static int missed_Arrows_Less_Than;
    public static int hit_The_Bull_Eye;

    /// <summary>
    /// A zero-based index into ChallengeModeModelPos, used by resetChallengeModeModelPos;
    /// saveChallengeModeLevel wraps values that fall outside 0 to 23.
    /// </summary>
    public const string ChallengeModeLevel_Name = "Archery_challengeModeLevel";
    public const int ChallengeModeLevel_DefaultValue = 0;
    public static int ChallengeModeLevel;

    /// <summary>
    /// Challenge keys use this name plus a one-based level number. Unlike the scene and level
    /// locks, a stored 1 here means unlocked and the default 0 means locked.
    /// </summary>
    public const string ChallengeModeLock_Name = "Archery_challengeModeLock";
    public const int ChallengeModeLock_DefaultValue = 0;
    public const int ChallengeModeLockCount = 24;

    /// <summary>
    /// Each challenge level's record is stored under this name plus the level number passed in,
    /// with no clamping or comparison in the save.
    /// </summary>
    public const string ChallengeLevelScoreRecord_Name = "Archery_challengeLevelScoreRecord";
    public const int ChallengeLevelScoreRecord_DefaultValue = 0;
    public const int ChallengeLevelScoreRecordCount = 24;

    /// <summary>
    /// A single best score for the challenge score mode; saveChallengeScoreModeRecord overwrites it
    /// unconditionally, so any comparison is up to the caller.
    /// </summary>
    public const string ChallengeScoreModeRecord_Name = "Archery_ChallengeScoreModeRecord";
    public const int ChallengeScoreModeRecord_Default_Value = 0;
    public static int ChallengeScoreModeRecord;

    public const string Ads_Name = "Archery_adsCount";
    public const int Ads_Default_Value = 0;
    public static int adsCount;

    /// <summary>
    /// Both platform flags are set at the very start of init from Application.platform.
    /// </summary>
    public static bool androidPlatform;
    public static bool iosPlatform;

    /// <summary>
    /// The layout is scaled against a 480 by 800 reference. The four factors are computed once,
    /// when the static fields are initialised, from the screen size at that moment; a 720 by 1280
    /// screen gives width 1.5 and height 1.6, and the _REC values are their reciprocals, about
    /// 0.667 and 0.625.
    /// </summary>
    public static int STANDARD_SCREEN_WIDTH = 480;
    public static int STANDARD_SCREEN_HEIGHT = 800;
    public static float SCREEN_SCALE_WIDTH = (float)Screen.width / (float)STANDARD_SCREEN_WIDTH;
    public static float SCREEN_SCALE_HEIGHT = (float)Screen.height / (float)STANDARD_SCREEN_HEIGHT;
    public static float SCREEN_SCALE_WIDTH_REC = (float)STANDARD_SCREEN_WIDTH / (float)Screen.width;
    public static float SCREEN_SCALE_HEIGHT_REC = (float)STANDARD_SCREEN_HEIGHT / (float)Screen.height;

    /// <summary>
    /// Each array is sized by its count constant, and the matching read and save loops index it
    /// from 0 to that count minus one; the per-level arrays are zero-based, so level n lives at
    /// index n - 1.
    /// </summary>
    public static int[] arrowHasBought = new int[ArrowHasBoughtCount];
    public static bool[] arrowLock = new bool[ArrowHasBoughtCount];
    public static bool[] gongLock = new bool[GongCount];
    public static bool[] JueSeLock = new bool[JueSeCount];
    public static bool[] sceneLock = new bool[SceneCount];
    public static bool[] level_Lock = new bool[LevelCount];
    public static bool[] LevelPassed = new bool[LevelPassedCount];
    public static int[] LevelStarCount = new int[LevelStar_Count];
    public static bool[] MedalScore = new bool[MedalScore_Count];
    public static int[] Record = new int[Record_Count];
    public static bool is_Tutorial = false;
    /// <summary>
    /// A one-based level number: resetLevelData reads element whichLevel - 1 of the scene lists,
    /// and unlock_level and UnlockBonusLevel check it against the seven levels that carry a bonus
    /// level.
    /// </summary>
    public static int whichLevel = 0;
    public static bool isBonusLevel = false;
    /// <summary>
    /// One nine-column level row, in the column order described above insertScene_01LevelData; it
    /// stays all zeros until resetLevelData copies a row in.
    /// </summary>
    public static int[] currenLevelData = new int[9];
    /// <summary>
    /// Set by resetLevelData for normal levels and by resetChallengeModeModelPos for challenge
    /// levels.
    /// </summary>
    public static Vector3 currentLevel_ModelPos = Vector3.zero;
    /// <summary>
    /// Each scene has a pair of lists: one holds nine-column int[] level rows and the other holds
    /// the Vector3 target positions at matching indices. Both the built-in insert methods and the
    /// ReadXML methods append to them and nothing here clears them, so repeated loads add copies
    /// after the first, and index whichLevel - 1 keeps returning the earliest appended row.
    /// </summary>
    public static ArrayList scene_01 = new ArrayList();
    public static ArrayList ModelPos_scene01 = new ArrayList();
    public static ArrayList scene_02 = new ArrayList();
    public static ArrayList ModelPos_scene02 = new ArrayList();
    public static ArrayList scene_03 = new ArrayList();
    public static ArrayList ModelPos_scene03 = new ArrayList();
    public static ArrayList scene_04 = new ArrayList();
    public static ArrayList ModelPos_scene04 = new ArrayList();
    /// <summary>
    /// Challenge mode uses 5 arrows per level, and the challenge score mode uses 10 with a float
    /// running score.
    /// </summary>
    public static int ChallengeModeArrowCount = 5;
    public static bool[] ChallengeModeLock = new bool[ChallengeModeLockCount];
    public static ArrayList ChallengeModeModelPos = new ArrayList();
    public static int ChallengeScoreModeArrowCount = 10;
    public static float ChallengeScoreModeScore = 0f;

    /// <summary>
    /// The explicit values keep each member's stored numeric code fixed even if members are
    /// reordered.
    /// </summary>
    public enum BonusType : int
    {
        Null = 0,
        Ballon = 1,
        PaperStag = 2,
        RealStag = 3,
        AlbinoStag = 4,
        WalkingBear = 5,
        WalkingCheetah = 6,
        AttackingBear = 7,
    }

    public GameDate()
    {
    }

    /// <summary>
    /// The call order matters. readFirstStart must run before the first-run writes;
    /// readShowWhichScene must run before the per-scene readers that build keys from it; and
    /// readLevel_Locks, readLevel_StarCount and readMedalScore call UI_LevelController.instance,
    /// which must therefore already exist. Advertisement.Instance is used here too.
    /// </summary>
    public static void init()
    {
        isAndroidPlatform();
        isIOSPlatform();
        Advertisement.Instance.InitAdsInGame();
        readFirstStart();
        // On a first run this writes the starting state: scene 0, zero gold, level 1, the first
        // challenge level, bow 0 and character 0. saveFirstStart(false) then stores 1 so later
        // launches skip this block.
        if (firstStart)
        {
            Debug.Log("第一次进入游戏");
            unlockScene(0);
            saveGoldCount(0);
            // showWhichScene still holds its field default 0 here, because readShowWhichScene runs
            // later, so this clears the scene 0 lock for level 1; whichLevel is also still 0,
            // which is not one of the bonus-trigger levels.
            unlock_level(1);
            unlockChallengeLevel1();
            unLockGong(0);
            unLockJueSe(0);
            saveFirstStart(false);
        }
        readFirstPlay();
        readSound();
        readMusic();
        readGoldCount();
        readShopParts();
        // Rewritten on every launch, so arrow slot 0 always has a purchase count of 1 before
        // readArrowHasBought and readArrowLock run, which keeps that slot unlocked.
        saveArrowHasBought(0, 1);
        saveArrowLock(0, false);
        readArrow();
        readArrowHasBought();
        readArrowLock();
        readArrowEquipped();
        // readArrowLock uses arrowHasBought, so it has to follow readArrowHasBought, as it does
        // above.
        readGong();
        readGongLock();
        readGongEquipped();
        readDaoju();
        readDaoju_QuiverLevel();
        readDaoju_BowSightCount();
        readDaoju_BowSightEquipped();
        readDaoju_StabilisersCount();
        readDaoju_StabilisersEquipped();
        readDaoju_TexiaoEquipped();
        readDaoju_FlameStrikeLock();
        readDaoju_skyLightingLock();
        readDaoju_LightingOfWoodLock();
        readDaoju_Daoju3Lock();
        readDaoju_Daoju4Lock();
        readDaoju_Daoju5Lock();
        readDaoju_Daoju6Lock();
        readDaoju_Daoju7Lock();
        readDaoju_windBuffEquipped();
        readDaoju_windBuff01Count();
        readDaoju_windBuff02Count();
        readDaoju_windBuff03Count();
        readDaoju_windBuff04Count();
        readDaoju_windBuff05Count();
        readDaoju_windBuff06Count();
        readDaoju_windBuff07Count();
        readJueSe();
        readJueSeLock();
        readJueSeEquipped();
        // Must come before the five readers below, which build their keys from showWhichScene.
        readShowWhichScene();
        readSceneLocks();
        readLevel_Locks();
        readLevel_StarCount();
        readMedalScore();
        readRecord();
        // readEveryDayFirstStart compares with the stored landing date before readLastDayLanding
        // uses it; readLastDayLanding may call saveShowWhichDay, and readShowWhichDay then loads
        // that saved result.
        readEveryDayFirstStart();
        readLastDayLanding();
        readShowWhichDay();
        readChallengeModelLevel();
        readChallengeModeLock();
        readadsCount();
        readChallengeScoreModeRecord();
        // Both device checks run last and only cache their results in goodPhone and smallPhone.
        IsGoodPhone();
        IsSmallPhone();
    }

    /// <summary>
    /// Writes 1, meaning unlocked, under the key for challenge level 1; the in-memory
    /// ChallengeModeLock array picks this up only when readChallengeModeLock runs later in init.
    /// </summary>
    private static void unlockChallengeLevel1()
    {
        PlayerPrefs.SetInt(ChallengeModeLock_Name + 1, 1);
    }

    /// <summary>
    /// Only two exact model strings give false; a null model and every other string give true, and
    /// the result is both cached and returned.
    /// </summary>
    public static bool IsGoodPhone()
    {
        string model = SystemInfo.deviceModel;
        if (model != null && (model.Equals("SCH-I535") || model.Equals("MT25i")))
        {
            goodPhone = false;
        }
        else
        {
            goodPhone = true;
        }
        return goodPhone;
    }

    /// <summary>
    /// True when either dimension is small: a 320 by 480 screen is small because 480 is below 500,
    /// while 480 by 800 is not. The check uses the screen size at the time of the call.
    /// </summary>
    public static bool IsSmallPhone()
    {
        smallPhone = Screen.height < 500 || Screen.width < 330;
        return smallPhone;
    }

    /// <summary>
    /// Converts the SystemLanguage enum to its name and compares it exactly, so only the three
    /// Chinese enum names switch off the English version.
    /// </summary>
    public static bool readLanguage()
    {
        string language = Application.systemLanguage.ToString();
        if (language.CompareTo("ChineseSimplified") == 0 || language.CompareTo("ChineseTraditional") == 0 || language.CompareTo("Chinese") == 0)
        {
            showEnglishVersion = false;
        }
        else
        {
            showEnglishVersion = true;
        }
        return showEnglishVersion;
    }

    /// <summary>
    /// Because || is evaluated left to right, the landing-date string is read only when today's day
    /// flag is stored as something other than 1; the result is cached in everyDayFirstStart.
    /// </summary>
    public static bool readEveryDayFirstStart()
    {
        // The key carries the day of the month (1..31), e.g. "Archery_everyDayFirstStart5" on the
        // 5th. The same key returns a month later, so a false read there counts only when the last
        // landing saved is today. A missing key reads true.
        return everyDayFirstStart = PlayerPrefs.GetInt(EveryDayFirstStart_Name + DateTime.Now.Day, EveryDayFirstStart_Default_Value) == 1
            || PlayerPrefs.GetString(LastDayLanding_Name, string.Empty) != DateTime.Now.ToString("yyyyMMdd");
    }

    /// <summary>
    /// Writes only today's day key. For readEveryDayFirstStart to return false the same day,
    /// saveLastDayLanding must also have stored today's date.
    /// </summary>
    public static bool saveEveryDayFirstStart(bool newValue)
    {
        everyDayFirstStart = newValue;
        PlayerPrefs.SetInt(EveryDayFirstStart_Name + DateTime.Now.Day, newValue ? 1 : 0);
        return everyDayFirstStart;
    }

    /// <summary>
    /// The saved string must be exactly eight digits, yyyyMMdd: characters 0 to 3 are the year, 4
    /// and 5 the month and 6 and 7 the day. A shorter string makes Remove throw, non-digits make
    /// int.Parse throw, and an impossible date makes the DateTime constructor throw.
    /// </summary>
    public static bool readLastDayLanding()
    {
        string lastDay = PlayerPrefs.GetString(LastDayLanding_Name, string.Empty);
        if (lastDay.CompareTo(string.Empty) == 0)
        {
            whetherContinuousLanding = false;
            saveShowWhichDay(1);
        }
        else
        {
            int year = int.Parse(lastDay.Remove(4));
            int month = int.Parse(lastDay.Remove(0, 4).Remove(2));
            int day = int.Parse(lastDay.Remove(0, 6));
            // lastLanding is midnight of the saved day while now carries the time of day, and
            // TimeSpan.Days drops the partial day. Saved yesterday and checked today at 15:00
            // gives 1 day and 15 hours, so Days is 1; two calendar days later at 00:30 gives Days
            // 2.
            DateTime lastLanding = new DateTime(year, month, day);
            DateTime now = DateTime.Now;
            if ((now - lastLanding).Days == 1)
            {
                whetherContinuousLanding = true;
                // The stored day is read and written back unchanged here; the streak keeps its
                // current showWhichDay value.
                saveShowWhichDay(readShowWhichDay());
            }
            else if ((now - lastLanding).Days == 0)
            {
                whetherContinuousLanding = true;
            }
            else
            {
                // Any gap of two or more days, and any saved date later than now (negative Days),
                // restarts the day counter at 1.
                whetherContinuousLanding = false;
                saveShowWhichDay(1);
            }
        }
        return whetherContinuousLanding;
    }

    public static void saveLastDayLanding()
    {
        // Formats with dashes and then strips them, producing the same yyyyMMdd form that
        // readLastDayLanding parses and readEveryDayFirstStart compares against.
        PlayerPrefs.SetString(LastDayLanding_Name, DateTime.Now.ToString("yyyy-MM-dd").Replace("-", string.Empty));
    }

    public static int readShowWhichDay()
    {
        return showWhichDay = PlayerPrefs.GetInt(ShowWhichDay_Name, ShowWhichDay_Default_Value);
    }

    /// <summary>
    /// Values above 7 are reduced with modulo 7, so 8 becomes 1 and 9 becomes 2; values of 7 or
    /// below, including 0 and negatives, are stored as given.
    /// </summary>
    public static int saveShowWhichDay(int newValue)
    {
        if (newValue > 7)
        {
            newValue %= 7;
        }
        showWhichDay = newValue;
        PlayerPrefs.SetInt(ShowWhichDay_Name, newValue);
        return showWhichDay;
    }

    /// <summary>
    /// The comparison with 0 inverts the stored value: with no key, GetInt returns the default 0
    /// and the method returns true.
    /// </summary>
    public static bool readFirstStart()
    {
        return firstStart = PlayerPrefs.GetInt(FirstStart_Name, FirstStart_DefaultValue) == 0;
    }

    public static bool saveFirstStart(bool newValue)
    {
        firstStart = newValue;
        PlayerPrefs.SetInt(FirstStart_Name, newValue ? 0 : 1);
        return firstStart;
    }

    public static bool readFirstPlay()
    {
        firstPlay = PlayerPrefs.GetInt(FirstPlay_Name, FirstPlay_DefaultValue) == 0;
        return firstPlay;
    }

    public static bool saveFirstPlay(bool newValue)
    {
        firstPlay = newValue;
        PlayerPrefs.SetInt(FirstPlay_Name, newValue ? 0 : 1);
        return firstPlay;
    }

    public static int readGoldCount()
    {
        return goldCount = PlayerPrefs.GetInt(GoldCount_Name, GoldCount_DefaultValue);
    }

    /// <summary>
    /// Negative amounts are stored as 0, so saveGoldCount(-5) leaves zero gold.
    /// </summary>
    public static int saveGoldCount(int newValue)
    {
        newValue = newValue <= 0 ? 0 : newValue;
        goldCount = newValue;
        PlayerPrefs.SetInt(GoldCount_Name, newValue);
        return goldCount;
    }

    /// <summary>
    /// Updates the field and the key without a floor, then writes the new total into
    /// UI_playing.instance.goldLabel and into every object tagged goldCountLabel. That instance
    /// must exist, and every tagged object needs a UILabel component, or GetComponent returns null
    /// and setting its text throws.
    /// </summary>
    public static void AddGoldCount(int addingNum)
    {
        goldCount += addingNum;
        PlayerPrefs.SetInt(GoldCount_Name, goldCount);
        UI_playing.instance.goldLabel.text = goldCount.ToString();
        GameObject[] labels = GameObject.FindGameObjectsWithTag("goldCountLabel");
        foreach (GameObject label in labels)
        {
            label.GetComponent<UILabel>().text = goldCount.ToString();
        }
    }

    public static bool readSound()
    {
        return soundOn = PlayerPrefs.GetInt(Sound_Name, Sound_DefaultValue) == 0;
    }

    public static bool saveSound(bool newValue)
    {
        soundOn = newValue;
        PlayerPrefs.SetInt(Sound_Name, newValue ? 0 : 1);
        return soundOn;
    }

    public static bool readMusic()
    {
        return musicOn = PlayerPrefs.GetInt(Music_Name, Music_DefaultValue) == 0;
    }

    public static bool saveMusic(bool newValue)
    {
        musicOn = newValue;
        PlayerPrefs.SetInt(Music_Name, newValue ? 0 : 1);
        return musicOn;
    }

    public static int readShopParts()
    {
        shopParts = PlayerPrefs.GetInt(ShopParts_Name, ShopParts_DefaultValue);
        return shopParts;
    }

    /// <summary>
    /// Clamps to 0 to 3, so saving 5 stores 3 and saving -1 stores 0.
    /// </summary>
    public static int saveShopParts(int newValue)
    {
        newValue = newValue <= 0 ? 0 : newValue;
        newValue = newValue >= 3 ? 3 : newValue;
        shopParts = newValue;
        PlayerPrefs.SetInt(ShopParts_Name, newValue);
        return shopParts;
    }

    public static int readArrow()
    {
        return arrowShowWhich = PlayerPrefs.GetInt(Arrow_Name, Arrow_DefaultValue);
    }

    /// <summary>
    /// Wraps one step past either end: -1, or any negative, becomes 7, and 8 or more becomes 0, so
    /// stepping left from 0 shows slot 7 and stepping right from 7 shows slot 0.
    /// </summary>
    public static int saveArrow(int newValue)
    {
        newValue = newValue <= -1 ? 7 : newValue;
        newValue = newValue >= 8 ? 0 : newValue;
        arrowShowWhich = newValue;
        PlayerPrefs.SetInt(Arrow_Name, newValue);
        return arrowShowWhich;
    }

    /// <summary>
    /// Reads all eight counts from keys ending 0 to 7; slots never written come back as 0.
    /// </summary>
    public static int[] readArrowHasBought()
    {
        for (int i = 0; i < ArrowHasBoughtCount; i++)
        {
            arrowHasBought[i] = PlayerPrefs.GetInt(ArrowHasBoughtCount_Name + i, ArrowHasBoughtCount_DefaultValue);
        }
        return arrowHasBought;
    }

    /// <summary>
    /// The index is clamped to 0 to 7 before use, so saveArrowHasBought(10, n) writes slot 7.
    /// </summary>
    public static int[] saveArrowHasBought(int index, int newValue)
    {
        index = index >= 7 ? 7 : index;
        index = index <= 0 ? 0 : index;
        PlayerPrefs.SetInt(ArrowHasBoughtCount_Name + index, newValue);
        arrowHasBought[index] = newValue;
        return arrowHasBought;
    }

    /// <summary>
    /// Derived only from arrowHasBought, with no key of its own: a slot is locked exactly when its
    /// purchase count is 0. It must run after readArrowHasBought.
    /// </summary>
    public static bool[] readArrowLock()
    {
        for (int i = 0; i < ArrowHasBoughtCount; i++)
        {
            arrowLock[i] = arrowHasBought[i] == 0;
        }
        return arrowLock;
    }

    /// <summary>
    /// Changes only the in-memory array after clamping the index to 0 to 7; nothing is written to
    /// PlayerPrefs, and the next readArrowLock overwrites the entry from arrowHasBought.
    /// </summary>
    public static bool[] saveArrowLock(int index, bool newValue)
    {
        index = index >= 7 ? 7 : index;
        index = index <= 0 ? 0 : index;
        arrowLock[index] = newValue;
        return arrowLock;
    }

    /// <summary>
    /// A stored value above 7 is replaced by 0, and the result is written back either way through
    /// saveArrowEquipped; negative values pass through unchanged.
    /// </summary>
    public static int readArrowEquipped()
    {
        arrowEquipped = PlayerPrefs.GetInt(ArrowEquipped_Name, ArrowEquipped_DefaultValue);
        if (arrowEquipped > 7)
        {
            arrowEquipped = 0;
        }
        saveArrowEquipped(arrowEquipped);
        return arrowEquipped;
    }

    public static int saveArrowEquipped(int newValue)
    {
        arrowEquipped = newValue;
        PlayerPrefs.SetInt(ArrowEquipped_Name, newValue);
        return arrowEquipped;
    }

    public static int readGong()
    {
        return gongShowWhich = PlayerPrefs.GetInt(Gong_Name, Gong_DefaultValue);
    }

    /// <summary>
    /// Wraps around 0 to 5: -1 becomes 5 and 6 becomes 0.
    /// </summary>
    public static int saveGong(int newValue)
    {
        newValue = newValue <= -1 ? 5 : newValue;
        newValue = newValue >= 6 ? 0 : newValue;
        gongShowWhich = newValue;
        PlayerPrefs.SetInt(Gong_Name, newValue);
        return gongShowWhich;
    }

    /// <summary>
    /// Missing keys default to 1, so every bow counts as locked until unLockGong or saveGongLock
    /// writes 0.
    /// </summary>
    public static bool[] readGongLock()
    {
        for (int i = 0; i < GongCount; i++)
        {
            gongLock[i] = PlayerPrefs.GetInt(GongLock_Name + i, GongLock_DefaultValue) == 1;
        }
        return gongLock;
    }

    /// <summary>
    /// The index is not clamped and must be 0 to 5, or the array access throws. The array entry is
    /// cleared first and then persisted as 0.
    /// </summary>
    public static void unLockGong(int index)
    {
        gongLock[index] = false;
        PlayerPrefs.SetInt(GongLock_Name + index, gongLock[index] ? 1 : 0);
    }

    /// <summary>
    /// Writes the whole in-memory gongLock array back, one key per slot, encoding locked as 1.
    /// </summary>
    public static void saveGongLock()
    {
        for (int i = 0; i < GongCount; i++)
        {
            PlayerPrefs.SetInt(GongLock_Name + i, gongLock[i] ? 1 : 0);
        }
    }

    public static int readGongEquipped()
    {
        gongEquipped = PlayerPrefs.GetInt(GongEquipped_Name, GongEquipped_DefaultValue);
        return gongEquipped;
    }

    /// <summary>
    /// Clamps to 0 to 5, so 9 is stored as 5.
    /// </summary>
    public static int saveGongEquipped(int newValue)
    {
        newValue = newValue <= 0 ? 0 : newValue;
        newValue = newValue >= 5 ? 5 : newValue;
        gongEquipped = newValue;
        PlayerPrefs.SetInt(GongEquipped_Name, newValue);
        return gongEquipped;
    }

    public static int readDaoju()
    {
        daoJuShowWhich = PlayerPrefs.GetInt(Daoju_Name, Daoju_DefaultValue);
        return daoJuShowWhich;
    }

    /// <summary>
    /// Wraps around 0 to 7: -1 becomes 7 and 8 becomes 0.
    /// </summary>
    public static int saveDaoju(int newValue)
    {
        newValue = newValue <= -1 ? 7 : newValue;
        newValue = newValue >= 8 ? 0 : newValue;
        daoJuShowWhich = newValue;
        PlayerPrefs.SetInt(Daoju_Name, newValue);
        return daoJuShowWhich;
    }

    public static int readDaoju_QuiverLevel()
    {
        daoju_quiverLevel = PlayerPrefs.GetInt(Daoju_QuiverLevel_Name, Daoju_QuiverLevel_DefaultValue);
        return daoju_quiverLevel;
    }

    /// <summary>
    /// Clamps to 0 to 5, so saving 6 stores 5.
    /// </summary>
    public static int saveDaoju_QuiverLevel(int newValue)
    {
        newValue = newValue <= 0 ? 0 : newValue;
        newValue = newValue >= 5 ? 5 : newValue;
        daoju_quiverLevel = newValue;
        PlayerPrefs.SetInt(Daoju_QuiverLevel_Name, newValue);
        return daoju_quiverLevel;
    }

    public static int readDaoju_BowSightCount()
    {
        daoju_bowSightCount = PlayerPrefs.GetInt(Daoju_BowSightCount_Name, Daoju_BowSightCount_DefaultValue);
        return daoju_bowSightCount;
    }

    /// <summary>
    /// Clamps to 0 or 1: any positive amount is stored as 1 and zero or below as 0.
    /// </summary>
    public static int saveDaoju_BowSightCount(int newValue)
    {
        newValue = newValue <= 0 ? 0 : newValue;
        newValue = newValue >= 1 ? 1 : newValue;
        daoju_bowSightCount = newValue;
        PlayerPrefs.SetInt(Daoju_BowSightCount_Name, newValue);
        return daoju_bowSightCount;
    }

    public static bool readDaoju_BowSightEquipped()
    {
        daoju_bowSightEquipped = PlayerPrefs.GetInt(Daoju_BowSightEquipped_Name, Daoju_BowSightEquipped_DefaultValue) == 1;
        return daoju_bowSightEquipped;
    }

    public static bool saveDaoju_BowSightEquipped(bool newValue)
    {
        daoju_bowSightEquipped = newValue;
        PlayerPrefs.SetInt(Daoju_BowSightEquipped_Name, newValue ? 1 : 0);
        return daoju_bowSightEquipped;
    }

    public static int readDaoju_StabilisersCount()
    {
        daoju_stabilisersCount = PlayerPrefs.GetInt(Daoju_StabilisersCount_Name, Daoju_StabilisersCount_DefaultValue);
        return daoju_stabilisersCount;
    }

    /// <summary>
    /// Same 0 or 1 clamp as the bow sight count.
    /// </summary>
    public static int saveDaoju_StabilisersCount(int newValue)
    {
        newValue = newValue <= 0 ? 0 : newValue;
        newValue = newValue >= 1 ? 1 : newValue;
        daoju_stabilisersCount = newValue;
        PlayerPrefs.SetInt(Daoju_StabilisersCount_Name, newValue);
        return daoju_stabilisersCount;
    }

    public static bool readDaoju_StabilisersEquipped()
    {
        daoju_stabilisersEquipped = PlayerPrefs.GetInt(Daoju_StabilisersEquipped_Name, Daoju_StabilisersEquipped_DefaultValue) == 1;
        return daoju_stabilisersEquipped;
    }

    public static bool saveDaoju_StabilisersEquipped(bool newValue)
    {
        daoju_stabilisersEquipped = newValue;
        PlayerPrefs.SetInt(Daoju_StabilisersEquipped_Name, newValue ? 1 : 0);
        return daoju_stabilisersEquipped;
    }

    public static int readDaoju_TexiaoEquipped()
    {
        daoju_TexiaoEquipped = PlayerPrefs.GetInt(Daoju_TexiaoEquipped_Name, Daoju_TexiaoEquipped_DefaultValue);
        return daoju_TexiaoEquipped;
    }

    /// <summary>
    /// Clamps to 1 to 8: 0 or below is stored as 1 and 9 or above as 8.
    /// </summary>
    public static int saveDaoju_TexiaoEquipped(int newValue)
    {
        newValue = newValue <= 1 ? 1 : newValue;
        newValue = newValue >= 8 ? 8 : newValue;
        daoju_TexiaoEquipped = newValue;
        PlayerPrefs.SetInt(Daoju_TexiaoEquipped_Name, newValue);
        return daoju_TexiaoEquipped;
    }

    /// <summary>
    /// The default of 1 makes this read false until a save writes 0 for true.
    /// </summary>
    public static bool readDaoju_FlameStrikeLock()
    {
        daoju_flameStrikeLock = PlayerPrefs.GetInt(Daoju_FlameStrikeLock_Name, Daoju_FlameStrikeLock_DefauleValue) == 0;
        return daoju_flameStrikeLock;
    }

    public static bool saveDaoju_FlameStrikeLock(bool newValue)
    {
        daoju_flameStrikeLock = newValue;
        PlayerPrefs.SetInt(Daoju_FlameStrikeLock_Name, newValue ? 0 : 1);
        return daoju_flameStrikeLock;
    }

    /// <summary>
    /// The default of 0 makes this read true when the key is missing.
    /// </summary>
    public static bool readDaoju_skyLightingLock()
    {
        daoju_skyLightingLock = PlayerPrefs.GetInt(Daoju_SkyLightingLock_Name, Daoju_SkyLightingLock_DefaultValue) == 0;
        return daoju_skyLightingLock;
    }

    public static bool saveDaoju_skyLightingLock(bool newValue)
    {
        daoju_skyLightingLock = newValue;
        PlayerPrefs.SetInt(Daoju_SkyLightingLock_Name, newValue ? 0 : 1);
        return daoju_skyLightingLock;
    }

    public static bool readDaoju_LightingOfWoodLock()
    {
        daoju_lightingOfWoodLock = PlayerPrefs.GetInt(Daoju_LightingOfWoodLock_Name, Daoju_LightingOfWoodLock_DefaultValue) == 0;
        return daoju_lightingOfWoodLock;
    }

    public static bool saveDaoju_LightingOfWoodLock(bool newValue)
    {
        daoju_lightingOfWoodLock = newValue;
        PlayerPrefs.SetInt(Daoju_LightingOfWoodLock_Name, newValue ? 0 : 1);
        return daoju_lightingOfWoodLock;
    }

    /// <summary>
    /// This and the four methods that follow for Daoju4 to Daoju7 repeat the sky-lighting pattern:
    /// read true when the stored value is 0 or absent, save true as 0 and false as 1.
    /// </summary>
    public static bool readDaoju_Daoju3Lock()
    {
        daoju_Daoju3Lock = PlayerPrefs.GetInt(Daoju_Daoju3Lock_Name, Daoju_Daoju3Lock_DefaultValue) == 0;
        return daoju_Daoju3Lock;
    }

    public static bool saveDaoju_Daoju3Lock(bool newValue)
    {
        daoju_Daoju3Lock = newValue;
        PlayerPrefs.SetInt(Daoju_Daoju3Lock_Name, newValue ? 0 : 1);
        return daoju_Daoju3Lock;
    }

    public static bool readDaoju_Daoju4Lock()
    {
        daoju_Daoju4Lock = PlayerPrefs.GetInt(Daoju_Daoju4Lock_Name, Daoju_Daoju4Lock_DefaultValue) == 0;
        return daoju_Daoju4Lock;
    }

    public static bool saveDaoju_Daoju4Lock(bool newValue)
    {
        daoju_Daoju4Lock = newValue;
        PlayerPrefs.SetInt(Daoju_Daoju4Lock_Name, newValue ? 0 : 1);
        return daoju_Daoju4Lock;
    }

    public static bool readDaoju_Daoju5Lock()
    {
        daoju_Daoju5Lock = PlayerPrefs.GetInt(Daoju_Daoju5Lock_Name, Daoju_Daoju5Lock_DefaultValue) == 0;
        return daoju_Daoju5Lock;
    }

    public static bool saveDaoju_Daoju5Lock(bool newValue)
    {
        daoju_Daoju5Lock = newValue;
        PlayerPrefs.SetInt(Daoju_Daoju5Lock_Name, newValue ? 0 : 1);
        return daoju_Daoju5Lock;
    }

    public static bool readDaoju_Daoju6Lock()
    {
        daoju_Daoju6Lock = PlayerPrefs.GetInt(Daoju_Daoju6Lock_Name, Daoju_Daoju6Lock_DefaultValue) == 0;
        return daoju_Daoju6Lock;
    }

    public static bool saveDaoju_Daoju6Lock(bool newValue)
    {
        daoju_Daoju6Lock = newValue;
        PlayerPrefs.SetInt(Daoju_Daoju6Lock_Name, newValue ? 0 : 1);
        return daoju_Daoju6Lock;
    }

    public static bool readDaoju_Daoju7Lock()
    {
        daoju_Daoju7Lock = PlayerPrefs.GetInt(Daoju_Daoju7Lock_Name, Daoju_Daoju7Lock_DefaultValue) == 0;
        return daoju_Daoju7Lock;
    }

    public static bool saveDaoju_Daoju7Lock(bool newValue)
    {
        daoju_Daoju7Lock = newValue;
        PlayerPrefs.SetInt(Daoju_Daoju7Lock_Name, newValue ? 0 : 1);
        return daoju_Daoju7Lock;
    }

    public static int readDaoju_windBuffEquipped()
    {
        daoju_windBuffEquipped = PlayerPrefs.GetInt(Daoju_WindBuffEquipped_Name, Daoju_WindBuffEquipped_DefaultValue);
        return daoju_windBuffEquipped;
    }

    /// <summary>
    /// Clamps to 0 to 7.
    /// </summary>
    public static int saveDaoju_windBuffEquipped(int newValue)
    {
        newValue = newValue <= 0 ? 0 : newValue;
        newValue = newValue >= 7 ? 7 : newValue;
        daoju_windBuffEquipped = newValue;
        PlayerPrefs.SetInt(Daoju_WindBuffEquipped_Name, newValue);
        return daoju_windBuffEquipped;
    }

    public static int readDaoju_windBuff01Count()
    {
        daoju_windBuff01Count = PlayerPrefs.GetInt(Daoju_WindBuff01Count_Name, Daoju_windBuff01Count_DefaultValue);
        return daoju_windBuff01Count;
    }

    /// <summary>
    /// Stores the given count as is; this and the six wind buff save methods that follow do no
    /// clamping.
    /// </summary>
    public static int saveDaoju_windBuff01Count(int newValue)
    {
        daoju_windBuff01Count = newValue;
        PlayerPrefs.SetInt(Daoju_WindBuff01Count_Name, newValue);
        return daoju_windBuff01Count;
    }

    public static int readDaoju_windBuff02Count()
    {
        daoju_windBuff02Count = PlayerPrefs.GetInt(Daoju_WindBuff02Count_Name, Daoju_windBuff02Count_DefaultValue);
        return daoju_windBuff02Count;
    }

    public static int saveDaoju_windBuff02Count(int newValue)
    {
        daoju_windBuff02Count = newValue;
        PlayerPrefs.SetInt(Daoju_WindBuff02Count_Name, newValue);
        return daoju_windBuff02Count;
    }

    public static int readDaoju_windBuff03Count()
    {
        daoju_windBuff03Count = PlayerPrefs.GetInt(Daoju_WindBuff03Count_Name, Daoju_windBuff03Count_DefaultValue);
        return daoju_windBuff03Count;
    }

    public static int saveDaoju_windBuff03Count(int newValue)
    {
        daoju_windBuff03Count = newValue;
        PlayerPrefs.SetInt(Daoju_WindBuff03Count_Name, newValue);
        return daoju_windBuff03Count;
    }

    public static int readDaoju_windBuff04Count()
    {
        daoju_windBuff04Count = PlayerPrefs.GetInt(Daoju_WindBuff04Count_Name, Daoju_windBuff04Count_DefaultValue);
        return daoju_windBuff04Count;
    }

    public static int saveDaoju_windBuff04Count(int newValue)
    {
        daoju_windBuff04Count = newValue;
        PlayerPrefs.SetInt(Daoju_WindBuff04Count_Name, newValue);
        return daoju_windBuff04Count;
    }

    public static int readDaoju_windBuff05Count()
    {
        daoju_windBuff05Count = PlayerPrefs.GetInt(Daoju_WindBuff05Count_Name, Daoju_windBuff05Count_DefaultValue);
        return daoju_windBuff05Count;
    }

    public static int saveDaoju_windBuff05Count(int newValue)
    {
        daoju_windBuff05Count = newValue;
        PlayerPrefs.SetInt(Daoju_WindBuff05Count_Name, newValue);
        return daoju_windBuff05Count;
    }

    public static int readDaoju_windBuff06Count()
    {
        daoju_windBuff06Count = PlayerPrefs.GetInt(Daoju_WindBuff06Count_Name, Daoju_windBuff06Count_DefaultValue);
        return daoju_windBuff06Count;
    }

    public static int saveDaoju_windBuff06Count(int newValue)
    {
        daoju_windBuff06Count = newValue;
        PlayerPrefs.SetInt(Daoju_WindBuff06Count_Name, newValue);
        return daoju_windBuff06Count;
    }

    public static int readDaoju_windBuff07Count()
    {
        daoju_windBuff07Count = PlayerPrefs.GetInt(Daoju_WindBuff07Count_Name, Daoju_windBuff07Count_DefaultValue);
        return daoju_windBuff07Count;
    }

    public static int saveDaoju_windBuff07Count(int newValue)
    {
        daoju_windBuff07Count = newValue;
        PlayerPrefs.SetInt(Daoju_WindBuff07Count_Name, newValue);
        return daoju_windBuff07Count;
    }

    public static int readJueSe()
    {
        return jueseShowWhich = PlayerPrefs.GetInt(JueSe_Name, JueSe_DefaultValue);
    }

    /// <summary>
    /// Wraps between the two characters: -1 or any negative becomes 1, and 2 or more becomes 0.
    /// </summary>
    public static int saveJueSe(int newValue)
    {
        newValue = newValue <= -1 ? 1 : newValue;
        newValue = newValue >= 2 ? 0 : newValue;
        jueseShowWhich = newValue;
        PlayerPrefs.SetInt(JueSe_Name, newValue);
        return jueseShowWhich;
    }

    /// <summary>
    /// Missing keys default to 1, so both characters count as locked until unLockJueSe or
    /// saveJueSeLock writes 0.
    /// </summary>
    public static bool[] readJueSeLock()
    {
        for (int i = 0; i < JueSeCount; i++)
        {
            JueSeLock[i] = PlayerPrefs.GetInt(JueSeLock_Name + i, JueSeLock_DefaultValue) == 1;
        }
        return JueSeLock;
    }

    /// <summary>
    /// The index is not clamped and must be 0 or 1 to stay inside JueSeLock.
    /// </summary>
    public static void unLockJueSe(int index)
    {
        JueSeLock[index] = false;
        PlayerPrefs.SetInt(JueSeLock_Name + index, JueSeLock[index] ? 1 : 0);
    }

    public static void saveJueSeLock()
    {
        for (int i = 0; i < JueSeCount; i++)
        {
            PlayerPrefs.SetInt(JueSeLock_Name + i, JueSeLock[i] ? 1 : 0);
        }
    }

    public static int readJueSeEquipped()
    {
        jueSeEquipped = PlayerPrefs.GetInt(JueSeEquipped_Name, JueSeEquipped_DefaultValue);
        return jueSeEquipped;
    }

    /// <summary>
    /// Clamps to 0 or 1.
    /// </summary>
    public static int saveJueSeEquipped(int newValue)
    {
        newValue = newValue <= 0 ? 0 : newValue;
        newValue = newValue >= 1 ? 1 : newValue;
        jueSeEquipped = newValue;
        PlayerPrefs.SetInt(JueSeEquipped_Name, newValue);
        return jueSeEquipped;
    }

    public static int readShowWhichScene()
    {
        return showWhichScene = PlayerPrefs.GetInt(ShowWhichScene_Name, showWhichSceneValue);
    }

    /// <summary>
    /// Wraps around 0 to 3: -1 becomes 3 and 4 becomes 0. Only the scene index is saved;
    /// level_Lock, LevelStarCount, MedalScore and Record keep the previous scene's values until
    /// their read methods run again.
    /// </summary>
    public static int saveShowWhichScene(int newValue)
    {
        newValue = newValue <= -1 ? 3 : newValue;
        newValue = newValue >= 4 ? 0 : newValue;
        showWhichScene = newValue;
        PlayerPrefs.SetInt(ShowWhichScene_Name, showWhichScene);
        return showWhichScene;
    }

    /// <summary>
    /// Missing keys default to 1, so every scene is locked until unlockScene or saveSceneLocks
    /// writes 0.
    /// </summary>
    public static bool[] readSceneLocks()
    {
        for (int i = 0; i < SceneCount; i++)
        {
            sceneLock[i] = PlayerPrefs.GetInt(SceneLock_Name + i, SceneLock_Default_Value) == 1;
        }
        return sceneLock;
    }

    /// <summary>
    /// Clamps the index to 0 to 3 before clearing and persisting it, so unlockScene(5) unlocks
    /// scene 3.
    /// </summary>
    public static void unlockScene(int index)
    {
        index = index <= 0 ? 0 : index;
        index = index >= 3 ? 3 : index;
        sceneLock[index] = false;
        PlayerPrefs.SetInt(SceneLock_Name + index, sceneLock[index] ? 1 : 0);
    }

    public static void saveSceneLocks()
    {
        for (int i = 0; i < SceneCount; i++)
        {
            PlayerPrefs.SetInt(SceneLock_Name + i, sceneLock[i] ? 1 : 0);
        }
    }

    /// <summary>
    /// Reads all 33 lock keys for the current showWhichScene and pushes each value to
    /// UI_LevelController.instance.ChangeLocks, which must exist; levels with no key count as
    /// locked.
    /// </summary>
    public static bool[] readLevel_Locks()
    {
        for (int i = 0; i < LevelCount; i++)
        {
            level_Lock[i] = PlayerPrefs.GetInt(LevelLock_Name + showWhichScene + "_" + i, LevelLock_Default_Value) == 1;
            UI_LevelController.instance.ChangeLocks(i, level_Lock[i]);
        }
        return level_Lock;
    }

    /// <summary>
    /// Maps whichLevel to a bonus level number from 1 to 7: level 11 gives bonus 3, and any level
    /// outside the seven listed returns without writing. The unlock is stored under "GoldLevel_",
    /// the scene, the bonus number and "_Unlock".
    /// </summary>
    private static void UnlockBonusLevel()
    {
        Debug.Log("普通关卡解锁奖励关卡");
        int bonusLevel;
        switch (whichLevel)
        {
            case 3: bonusLevel = 1; break;
            case 7: bonusLevel = 2; break;
            case 11: bonusLevel = 3; break;
            case 15: bonusLevel = 4; break;
            case 19: bonusLevel = 5; break;
            case 23: bonusLevel = 6; break;
            case 28: bonusLevel = 7; break;
            default: return;
        }
        PlayerPrefs.SetInt("GoldLevel_" + showWhichScene + "_" + bonusLevel + "_Unlock", 1);
    }

    /// <summary>
    /// When a GameController instance exists with flag_goldLevel false, and whichLevel is one of
    /// the seven bonus-trigger levels, only the matching bonus level is unlocked and the level
    /// argument is not touched. Otherwise level is clamped and the lock at index level - 1 is
    /// cleared in memory and in PlayerPrefs; unlock_level(34) clamps to 33 and clears index 32.
    /// </summary>
    public static bool[] unlock_level(int level)
    {
        if (GameController.instance != null && !GameController.instance.flag_goldLevel)
        {
            if (whichLevel == 3 || whichLevel == 7 || whichLevel == 11 || whichLevel == 15 || whichLevel == 19 || whichLevel == 23 || whichLevel == 28)
            {
                UnlockBonusLevel();
                return level_Lock;
            }
        }
        // Reaching level 11 of scene 0 also unlocks challenge level 1, the same key the first-run
        // setup writes.
        if (showWhichScene == 0 && level == 11)
        {
            unLockChallengeModeLock(1);
        }
        level = level <= 0 ? 0 : level;
        level = level >= LevelCount ? LevelCount : level;
        level_Lock[level - 1] = false;
        Debug.Log("----------------------level lock: " + (level - 1));
        Debug.Log(level_Lock[level - 1]);
        // level_Lock[level - 1] was just set to false, so this stores 0, meaning unlocked, under
        // the current scene's key.
        PlayerPrefs.SetInt(LevelLock_Name + showWhichScene + "_" + (level - 1), level_Lock[level - 1] ? 1 : 0);
        return level_Lock;
    }

    /// <summary>
    /// Writes the unlock under the given scene, which may differ from the current one, then reloads
    /// level_Lock through readLevel_Locks. That reload uses showWhichScene, so the array and the
    /// level UI always show the current scene, not whichScene.
    /// </summary>
    public static void saveLevel_Locks(int whichScene, int level)
    {
        if (whichScene == 0 && level == 11)
        {
            unLockChallengeModeLock(1);
        }
        PlayerPrefs.SetInt(LevelLock_Name + whichScene + "_" + (level - 1), 0);
        readLevel_Locks();
    }

    /// <summary>
    /// Counts unlocked entries in level_Lock, which holds the scene last loaded by readLevel_Locks,
    /// and adds the unlocked bonus levels of showWhichScene; 12 unlocked levels and 2 bonus unlocks
    /// return 14.
    /// </summary>
    public static int readLevelPassed(int whichScene)
    {
        int passedCount = 0;
        for (int i = 0; i < LevelCount; i++)
        {
            if (!level_Lock[i])
            {
                passedCount++;
            }
        }
        passedCount += ReadBonusPassedLevel();
        return passedCount;
    }

    /// <summary>
    /// Checks bonus levels 1 to 7 of the current scene using the key pattern written by
    /// UnlockBonusLevel, counting those stored as 1.
    /// </summary>
    public static int ReadBonusPassedLevel()
    {
        int unlockedCount = 0;
        for (int bonusLevel = 1; bonusLevel <= 7; bonusLevel++)
        {
            string key = "GoldLevel_" + showWhichScene + "_" + bonusLevel + "_Unlock";
            if (PlayerPrefs.GetInt(key, 0) == 1)
            {
                unlockedCount++;
            }
        }
        return unlockedCount;
    }

    /// <summary>
    /// The key uses whichLevel and the current scene, so the flag is tracked separately for each
    /// level of each scene.
    /// </summary>
    public static bool IsThisLevelBonusGet()
    {
        string key = firstLevelBonusGet_Name + showWhichScene + "_" + whichLevel + "_IsPassed";
        return PlayerPrefs.GetInt(key, Archery_FirstLevelBonusGet_Default_Value) == 1;
    }

    public static void SaveThisLevelBonusGet()
    {
        string key = firstLevelBonusGet_Name + showWhichScene + "_" + whichLevel + "_IsPassed";
        PlayerPrefs.SetInt(key, 1);
    }

    /// <summary>
    /// Takes a one-based level; level 1 writes index 0 in memory and in the scene's key.
    /// </summary>
    public static bool[] saveLevelPassed(int level)
    {
        LevelPassed[level - 1] = true;
        PlayerPrefs.SetInt(LevelPassed_Name + showWhichScene + "_" + (level - 1), 1);
        return LevelPassed;
    }

    /// <summary>
    /// Writes unlocked keys for levels 1 to 33 of the given scene in PlayerPrefs only; level_Lock
    /// and the UI change only after readLevel_Locks runs for that scene.
    /// </summary>
    private static void unlockAllLevelsOfScene(int scene)
    {
        for (int level = 1; level <= LevelCount; level++)
        {
            PlayerPrefs.SetInt(LevelLock_Name + scene + "_" + (level - 1), 0);
        }
    }

    /// <summary>
    /// These four wrappers take scene numbers starting at 1 and pass the zero-based index 0 to 3.
    /// </summary>
    public static void unlockScene1Level()
    {
        unlockAllLevelsOfScene(0);
    }

    public static void unlockScene2Level()
    {
        unlockAllLevelsOfScene(1);
    }

    public static void unlockScene3Level()
    {
        unlockAllLevelsOfScene(2);
    }

    public static void unlockScene4Level()
    {
        unlockAllLevelsOfScene(3);
    }

    /// <summary>
    /// Loads the 33 stored star counts of the current scene and pushes each one to
    /// UI_LevelController.instance.ChangeStars.
    /// </summary>
    public static int[] readLevel_StarCount()
    {
        for (int i = 0; i < LevelStar_Count; i++)
        {
            LevelStarCount[i] = PlayerPrefs.GetInt(Level_StarCount_Name + showWhichScene + "_" + i, Level_StarCount_Default_Value);
            UI_LevelController.instance.ChangeStars(i, LevelStarCount[i]);
        }
        return LevelStarCount;
    }

    /// <summary>
    /// Writes one level's stars, with level one-based, then reloads the whole LevelStarCount array
    /// from PlayerPrefs for the current scene; unlike readLevel_StarCount, it does not update the
    /// UI.
    /// </summary>
    public static int[] saveLevel_StarCount(int level, int newValue)
    {
        PlayerPrefs.SetInt(Level_StarCount_Name + showWhichScene + "_" + (level - 1), newValue);
        for (int i = 0; i < LevelStar_Count; i++)
        {
            LevelStarCount[i] = PlayerPrefs.GetInt(Level_StarCount_Name + showWhichScene + "_" + i, Level_StarCount_Default_Value);
        }
        return LevelStarCount;
    }

    /// <summary>
    /// Sums the stored star counts of any scene directly from PlayerPrefs, whatever the in-memory
    /// array holds; with at most 3 stars per level the total for 33 levels is at most 99.
    /// </summary>
    public static int readStarCount(int whichScene)
    {
        int total = 0;
        for (int i = 0; i < LevelStar_Count; i++)
        {
            total += PlayerPrefs.GetInt(Level_StarCount_Name + whichScene + "_" + i, Level_StarCount_Default_Value);
        }
        return total;
    }

    /// <summary>
    /// Loads the current scene's 33 medal flags and pushes each one to
    /// UI_LevelController.instance.ChangeMedals.
    /// </summary>
    public static bool[] readMedalScore()
    {
        for (int i = 0; i < MedalScore_Count; i++)
        {
            MedalScore[i] = PlayerPrefs.GetInt(MedalScore_Name + showWhichScene + "_" + i, MedalScore_Default_Value) == 1;
            UI_LevelController.instance.ChangeMedals(i, MedalScore[i]);
        }
        return MedalScore;
    }

    /// <summary>
    /// Takes a one-based level; level 4 sets index 3 and its key.
    /// </summary>
    public static bool[] saveMedalScore(int level)
    {
        MedalScore[level - 1] = true;
        PlayerPrefs.SetInt(MedalScore_Name + showWhichScene + "_" + (level - 1), 1);
        return MedalScore;
    }

    /// <summary>
    /// Loads the best scores of the current scene's 33 levels, with 0 for levels never recorded.
    /// </summary>
    public static int[] readRecord()
    {
        for (int i = 0; i < Record_Count; i++)
        {
            Record[i] = PlayerPrefs.GetInt(Record_Name + showWhichScene + "_" + i, Record_Default_Value);
        }
        return Record;
    }

    /// <summary>
    /// Stores the score for a one-based level without comparing it to the old value;
    /// judgeWhetherPassCurrentLevel makes that comparison before calling.
    /// </summary>
    public static int[] saveRecord(int level, int score)
    {
        Record[level - 1] = score;
        PlayerPrefs.SetInt(Record_Name + showWhichScene + "_" + (level - 1), score);
        return Record;
    }

    private static void setArrowCount(int initCount, int maxCount)
    {
        currentLevel_InitArrowCount = initCount;
        currentLevel_MaxArrowCount = maxCount;
    }

    /// <summary>
    /// Picks the starting and maximum arrow counts from the scene and one-based level. Scene 1,
    /// level 18 falls into the "level 30 or below" range and gets 7 and 8; scene 3, level 31 gets
    /// 12 and 18. Any scene index outside 0 to 3 leaves the previous counts unchanged.
    /// </summary>
    public static void resetCurrentLevel_ArrowCount(int level)
    {
        switch (showWhichScene)
        {
            case 0:
                if (level <= 9) setArrowCount(5, 5);
                else if (level <= 26) setArrowCount(4, 5);
                else setArrowCount(5, 5);
                break;
            case 1:
                if (level <= 5) setArrowCount(5, 8);
                else if (level <= 17) setArrowCount(6, 8);
                else if (level <= 30) setArrowCount(7, 8);
                else setArrowCount(8, 8);
                break;
            case 2:
                if (level <= 6) setArrowCount(8, 10);
                else if (level <= 21) setArrowCount(9, 10);
                else setArrowCount(10, 10);
                break;
            case 3:
                if (level <= 6) setArrowCount(10, 12);
                else if (level <= 20) setArrowCount(10, 15);
                else if (level <= 30) setArrowCount(11, 16);
                else setArrowCount(12, 18);
                break;
        }
    }

    /// <summary>
    /// Appends every element of items in order, so calling an insert method twice duplicates its
    /// whole table.
    /// </summary>
    private static void addAll(ArrayList target, Array items)
    {
        foreach (object item in items)
        {
            target.Add(item);
        }
    }

    // Columns: level, required score, more than 9 rings, more than 10 rings,
    // missed arrows less than, bull's eye hits, medal score, coins, coins multiple
    public static void insertScene_01LevelData()
    {
        // Thirty-six rows in level order, where rows after level 30 repeat level 30's values. In
        // the judge methods, a nonzero column 2 or 3 selects which ring or bull's eye counts earn
        // stars, and column 4 is an upper limit on missed arrows. Column 1 is the passing score
        // and column 6 the medal score.
        int[][] rows =
        {
            new int[] { 1, 10, 1, 0, 5, 0, 80, 10, 5 },
            new int[] { 2, 20, 1, 0, 5, 0, 100, 10, 5 },
            new int[] { 3, 21, 1, 0, 5, 0, 100, 10, 5 },
            new int[] { 4, 22, 1, 0, 5, 0, 100, 10, 5 },
            new int[] { 5, 22, 1, 0, 5, 0, 100, 10, 5 },
            new int[] { 6, 23, 1, 0, 5, 0, 100, 10, 5 },
            new int[] { 7, 24, 1, 0, 5, 0, 100, 10, 5 },
            new int[] { 8, 25, 1, 0, 5, 0, 100, 10, 5 },
            new int[] { 9, 26, 1, 0, 5, 0, 100, 10, 5 },
            new int[] { 10, 26, 1, 0, 5, 0, 100, 10, 5 },
            new int[] { 11, 27, 2, 0, 1, 0, 110, 10, 5 },
            new int[] { 12, 28, 0, 2, 1, 0, 110, 10, 5 },
            new int[] { 13, 29, 0, 0, 1, 2, 110, 10, 5 },
            new int[] { 14, 30, 0, 0, 1, 1, 110, 10, 5 },
            new int[] { 15, 30, 0, 0, 1, 1, 110, 10, 5 },
            new int[] { 16, 31, 2, 0, 1, 0, 110, 15, 10 },
            new int[] { 17, 32, 0, 2, 1, 0, 110, 15, 10 },
            new int[] { 18, 33, 0, 0, 1, 2, 110, 15, 10 },
            new int[] { 19, 34, 0, 2, 0, 1, 110, 15, 10 },
            new int[] { 20, 34, 0, 2, 0, 1, 110, 15, 10 },
            new int[] { 21, 35, 3, 1, 0, 0, 110, 15, 10 },
            new int[] { 22, 36, 0, 2, 0, 1, 110, 15, 10 },
            new int[] { 23, 37, 0, 1, 0, 2, 110, 15, 10 },
            new int[] { 24, 38, 0, 1, 0, 2, 110, 15, 10 },
            new int[] { 25, 38, 0, 1, 0, 2, 110, 15, 10 },
            new int[] { 26, 39, 0, 2, 0, 2, 120, 15, 10 },
            new int[] { 27, 40, 2, 2, 0, 0, 120, 15, 10 },
            new int[] { 28, 41, 2, 0, 0, 2, 120, 15, 10 },
            new int[] { 29, 42, 0, 2, 0, 2, 120, 15, 10 },
            new int[] { 30, 43, 0, 1, 0, 3, 130, 15, 10 },
            new int[] { 30, 43, 0, 1, 0, 3, 130, 15, 10 },
            new int[] { 30, 43, 0, 1, 0, 3, 130, 15, 10 },
            new int[] { 30, 43, 0, 1, 0, 3, 130, 15, 10 },
            new int[] { 30, 43, 0, 1, 0, 3, 130, 15, 10 },
            new int[] { 30, 43, 0, 1, 0, 3, 130, 15, 10 },
            new int[] { 30, 43, 0, 1, 0, 3, 130, 15, 10 },
        };
        addAll(scene_01, rows);
    }

    public static void insertModelPos_01LevelData()
    {
        // Entry n pairs with level row n; each y is 1.56 and z rises from 1 to 10 as the levels
        // advance, with repeats after the thirtieth entry.
        Vector3[] positions =
        {
            new Vector3(0f, 1.56f, 1f),
            new Vector3(0.2f, 1.56f, 1f),
            new Vector3(0.4f, 1.56f, 1f),
            new Vector3(0.6f, 1.56f, 2f),
            new Vector3(-0.5f, 1.56f, 2f),
            new Vector3(0f, 1.56f, 2f),
            new Vector3(-0.7f, 1.56f, 3f),
            new Vector3(0f, 1.56f, 3f),
            new Vector3(0.7f, 1.56f, 3f),
            new Vector3(-1f, 1.56f, 4f),
            new Vector3(1f, 1.56f, 4f),
            new Vector3(0.5f, 1.56f, 4f),
            new Vector3(0f, 1.56f, 5f),
            new Vector3(-1.2f, 1.56f, 5f),
            new Vector3(0.3f, 1.56f, 5f),
            new Vector3(0f, 1.56f, 6f),
            new Vector3(0.3f, 1.56f, 6f),
            new Vector3(0.7f, 1.56f, 6f),
            new Vector3(0f, 1.56f, 7f),
            new Vector3(-0.8f, 1.56f, 7f),
            new Vector3(0.5f, 1.56f, 7f),
            new Vector3(1f, 1.56f, 8f),
            new Vector3(0f, 1.56f, 8f),
            new Vector3(-1f, 1.56f, 8f),
            new Vector3(0.5f, 1.56f, 9f),
            new Vector3(0f, 1.56f, 9f),
            new Vector3(-1.1f, 1.56f, 9f),
            new Vector3(0.6f, 1.56f, 10f),
            new Vector3(0f, 1.56f, 10f),
            new Vector3(-0.6f, 1.56f, 10f),
            new Vector3(-0.6f, 1.56f, 10f),
            new Vector3(-0.6f, 1.56f, 10f),
            new Vector3(-0.6f, 1.56f, 10f),
            new Vector3(-0.6f, 1.56f, 10f),
            new Vector3(-0.6f, 1.56f, 10f),
            new Vector3(-0.6f, 1.56f, 10f),
        };
        addAll(ModelPos_scene01, positions);
    }

    public static void insertScene_02LevelData()
    {
        // Same nine-column layout as scene 1, with passing scores continuing upward from 44 and
        // the level 30 row repeated to fill 36 rows.
        int[][] rows =
        {
            new int[] { 1, 44, 2, 1, 0, 0, 130, 20, 15 },
            new int[] { 2, 45, 2, 0, 4, 0, 140, 20, 15 },
            new int[] { 3, 46, 2, 3, 0, 0, 140, 20, 15 },
            new int[] { 4, 47, 2, 0, 5, 0, 140, 20, 15 },
            new int[] { 5, 48, 3, 2, 0, 0, 140, 20, 15 },
            new int[] { 6, 49, 4, 0, 4, 0, 140, 20, 15 },
            new int[] { 7, 50, 3, 0, 0, 2, 140, 20, 15 },
            new int[] { 8, 51, 4, 0, 3, 0, 140, 20, 15 },
            new int[] { 9, 52, 3, 3, 0, 0, 140, 20, 15 },
            new int[] { 10, 53, 4, 0, 0, 2, 140, 20, 15 },
            new int[] { 11, 54, 2, 0, 1, 0, 150, 20, 15 },
            new int[] { 12, 55, 0, 3, 2, 0, 150, 20, 15 },
            new int[] { 13, 56, 0, 0, 2, 2, 150, 20, 15 },
            new int[] { 14, 57, 0, 3, 0, 2, 150, 20, 15 },
            new int[] { 15, 58, 0, 4, 3, 0, 150, 20, 15 },
            new int[] { 16, 59, 3, 0, 2, 0, 150, 25, 20 },
            new int[] { 17, 60, 0, 3, 2, 0, 150, 25, 20 },
            new int[] { 18, 61, 0, 0, 1, 2, 150, 25, 20 },
            new int[] { 19, 62, 0, 2, 0, 1, 150, 25, 20 },
            new int[] { 20, 63, 0, 2, 0, 1, 150, 25, 20 },
            new int[] { 21, 64, 3, 1, 0, 0, 150, 25, 20 },
            new int[] { 22, 65, 0, 2, 0, 1, 150, 25, 20 },
            new int[] { 23, 66, 0, 1, 0, 2, 150, 25, 20 },
            new int[] { 24, 67, 0, 1, 0, 2, 150, 25, 20 },
            new int[] { 25, 68, 0, 1, 0, 2, 150, 25, 20 },
            new int[] { 26, 69, 0, 2, 0, 2, 160, 25, 20 },
            new int[] { 27, 70, 2, 2, 0, 0, 160, 25, 20 },
            new int[] { 28, 71, 2, 0, 0, 2, 160, 25, 20 },
            new int[] { 29, 72, 0, 2, 0, 2, 160, 25, 20 },
            new int[] { 30, 73, 0, 1, 0, 3, 170, 25, 20 },
            new int[] { 30, 73, 0, 1, 0, 3, 170, 25, 20 },
            new int[] { 30, 73, 0, 1, 0, 3, 170, 25, 20 },
            new int[] { 30, 73, 0, 1, 0, 3, 170, 25, 20 },
            new int[] { 30, 73, 0, 1, 0, 3, 170, 25, 20 },
            new int[] { 30, 73, 0, 1, 0, 3, 170, 25, 20 },
            new int[] { 30, 73, 0, 1, 0, 3, 170, 25, 20 },
        };
        addAll(scene_02, rows);
    }

    public static void insertModelPos_02LevelData()
    {
        // Scene 2 positions keep y at 1.56 and use z values of 12 and then 15.
        Vector3[] positions =
        {
            new Vector3(0f, 1.56f, 12f),
            new Vector3(0.5f, 1.56f, 12f),
            new Vector3(0.9f, 1.56f, 12f),
            new Vector3(0.3f, 1.56f, 12f),
            new Vector3(-0.5f, 1.56f, 12f),
            new Vector3(0f, 1.56f, 12f),
            new Vector3(-0.7f, 1.56f, 12f),
            new Vector3(0f, 1.56f, 12f),
            new Vector3(0.7f, 1.56f, 12f),
            new Vector3(-1f, 1.56f, 12f),
            new Vector3(0.8f, 1.56f, 12f),
            new Vector3(0.5f, 1.56f, 12f),
            new Vector3(0f, 1.56f, 12f),
            new Vector3(-0.4f, 1.56f, 12f),
            new Vector3(0.3f, 1.56f, 12f),
            new Vector3(0f, 1.56f, 15f),
            new Vector3(0.6f, 1.56f, 15f),
            new Vector3(0.2f, 1.56f, 15f),
            new Vector3(0f, 1.56f, 15f),
            new Vector3(-1f, 1.56f, 15f),
            new Vector3(0.5f, 1.56f, 15f),
            new Vector3(0.7f, 1.56f, 15f),
            new Vector3(0f, 1.56f, 15f),
            new Vector3(-1f, 1.56f, 15f),
            new Vector3(0.5f, 1.56f, 15f),
            new Vector3(0f, 1.56f, 15f),
            new Vector3(1.2f, 1.56f, 15f),
            new Vector3(1f, 1.56f, 15f),
            new Vector3(0f, 1.56f, 15f),
            new Vector3(-1f, 1.56f, 15f),
            new Vector3(-1f, 1.56f, 15f),
            new Vector3(-1f, 1.56f, 15f),
            new Vector3(-1f, 1.56f, 15f),
            new Vector3(-1f, 1.56f, 15f),
            new Vector3(-1f, 1.56f, 15f),
            new Vector3(-1f, 1.56f, 15f),
        };
        addAll(ModelPos_scene02, positions);
    }

    public static void insertScene_03LevelData()
    {
        // Same layout, with passing scores running from 74 to 103 for levels 1 to 30.
        int[][] rows =
        {
            new int[] { 1, 74, 3, 0, 0, 1, 170, 30, 25 },
            new int[] { 2, 75, 3, 0, 4, 0, 180, 30, 25 },
            new int[] { 3, 76, 3, 1, 0, 0, 180, 30, 25 },
            new int[] { 4, 77, 3, 2, 0, 0, 180, 30, 25 },
            new int[] { 5, 78, 0, 2, 4, 0, 180, 30, 25 },
            new int[] { 6, 79, 0, 2, 4, 0, 180, 30, 25 },
            new int[] { 7, 80, 0, 2, 0, 1, 180, 30, 25 },
            new int[] { 8, 81, 2, 2, 0, 0, 180, 30, 25 },
            new int[] { 9, 82, 3, 2, 0, 0, 180, 30, 25 },
            new int[] { 10, 83, 1, 0, 5, 0, 180, 30, 25 },
            new int[] { 11, 84, 0, 0, 3, 1, 190, 30, 25 },
            new int[] { 12, 85, 0, 2, 3, 0, 190, 30, 25 },
            new int[] { 13, 86, 3, 0, 3, 0, 190, 30, 25 },
            new int[] { 14, 87, 0, 3, 3, 0, 190, 30, 25 },
            new int[] { 15, 88, 0, 0, 1, 1, 190, 30, 25 },
            new int[] { 16, 89, 4, 0, 0, 2, 190, 35, 30 },
            new int[] { 17, 90, 0, 3, 0, 2, 190, 35, 30 },
            new int[] { 18, 91, 0, 0, 3, 2, 190, 35, 30 },
            new int[] { 19, 92, 0, 2, 0, 2, 190, 35, 30 },
            new int[] { 20, 93, 0, 2, 0, 1, 190, 35, 30 },
            new int[] { 21, 94, 4, 1, 0, 0, 190, 35, 30 },
            new int[] { 22, 95, 0, 3, 3, 0, 190, 35, 30 },
            new int[] { 23, 96, 5, 1, 0, 0, 190, 35, 30 },
            new int[] { 24, 97, 0, 2, 0, 2, 190, 35, 30 },
            new int[] { 25, 98, 0, 3, 3, 0, 190, 35, 30 },
            new int[] { 26, 99, 4, 2, 0, 0, 200, 35, 30 },
            new int[] { 27, 100, 2, 3, 0, 0, 200, 35, 30 },
            new int[] { 28, 101, 4, 0, 0, 2, 200, 35, 30 },
            new int[] { 29, 102, 0, 3, 2, 0, 200, 35, 30 },
            new int[] { 30, 103, 0, 4, 1, 0, 210, 35, 30 },
            new int[] { 30, 103, 0, 4, 1, 0, 210, 35, 30 },
            new int[] { 30, 103, 0, 4, 1, 0, 210, 35, 30 },
            new int[] { 30, 103, 0, 4, 1, 0, 210, 35, 30 },
            new int[] { 30, 103, 0, 4, 1, 0, 210, 35, 30 },
            new int[] { 30, 103, 0, 4, 1, 0, 210, 35, 30 },
            new int[] { 30, 103, 0, 4, 1, 0, 210, 35, 30 },
        };
        addAll(scene_03, rows);
    }

    public static void insertModelPos_03LevelData()
    {
        // Scene 3 positions use z values of 18 and then 21.
        Vector3[] positions =
        {
            new Vector3(0f, 1.56f, 18f),
            new Vector3(0.5f, 1.56f, 18f),
            new Vector3(-0.8f, 1.56f, 18f),
            new Vector3(0.3f, 1.56f, 18f),
            new Vector3(-0.5f, 1.56f, 18f),
            new Vector3(0f, 1.56f, 18f),
            new Vector3(-0.7f, 1.56f, 18f),
            new Vector3(0f, 1.56f, 18f),
            new Vector3(0.7f, 1.56f, 18f),
            new Vector3(-1f, 1.56f, 18f),
            new Vector3(-1.5f, 1.56f, 18f),
            new Vector3(0.5f, 1.56f, 18f),
            new Vector3(0f, 1.56f, 18f),
            new Vector3(-1.3f, 1.56f, 18f),
            new Vector3(0.3f, 1.56f, 18f),
            new Vector3(0f, 1.56f, 21f),
            new Vector3(0.6f, 1.56f, 21f),
            new Vector3(-1.5f, 1.56f, 21f),
            new Vector3(0f, 1.56f, 21f),
            new Vector3(-1f, 1.56f, 21f),
            new Vector3(0.5f, 1.56f, 21f),
            new Vector3(1.2f, 1.56f, 21f),
            new Vector3(0f, 1.56f, 21f),
            new Vector3(-1f, 1.56f, 21f),
            new Vector3(0.5f, 1.56f, 21f),
            new Vector3(0f, 1.56f, 21f),
            new Vector3(-1.2f, 1.56f, 21f),
            new Vector3(-1f, 1.56f, 21f),
            new Vector3(0f, 1.56f, 21f),
            new Vector3(0.6f, 1.56f, 21f),
            new Vector3(0.6f, 1.56f, 21f),
            new Vector3(0.6f, 1.56f, 21f),
            new Vector3(0.6f, 1.56f, 21f),
            new Vector3(0.6f, 1.56f, 21f),
            new Vector3(0.6f, 1.56f, 21f),
            new Vector3(0.6f, 1.56f, 21f),
        };
        addAll(ModelPos_scene03, positions);
    }

    public static void insertScene_04LevelData()
    {
        // Same layout, with passing scores from 104 to 133 and medal scores from 210 to 250.
        int[][] rows =
        {
            new int[] { 1, 104, 0, 2, 3, 0, 210, 40, 35 },
            new int[] { 2, 105, 3, 0, 3, 0, 220, 40, 35 },
            new int[] { 3, 106, 4, 0, 3, 0, 220, 40, 35 },
            new int[] { 4, 107, 0, 2, 3, 0, 220, 40, 35 },
            new int[] { 5, 108, 0, 3, 3, 0, 220, 40, 35 },
            new int[] { 6, 109, 0, 0, 3, 1, 220, 40, 35 },
            new int[] { 7, 110, 0, 0, 3, 2, 220, 40, 35 },
            new int[] { 8, 111, 4, 2, 0, 0, 220, 40, 35 },
            new int[] { 9, 112, 4, 0, 2, 0, 220, 40, 35 },
            new int[] { 10, 113, 4, 0, 3, 0, 220, 40, 35 },
            new int[] { 11, 114, 4, 0, 1, 0, 230, 40, 35 },
            new int[] { 12, 115, 0, 4, 1, 0, 230, 40, 35 },
            new int[] { 13, 116, 0, 0, 1, 2, 230, 40, 35 },
            new int[] { 14, 117, 0, 0, 1, 3, 230, 40, 35 },
            new int[] { 15, 118, 0, 0, 1, 1, 230, 40, 35 },
            new int[] { 16, 119, 4, 0, 1, 0, 230, 45, 40 },
            new int[] { 17, 120, 0, 3, 1, 0, 230, 45, 40 },
            new int[] { 18, 121, 0, 0, 1, 2, 230, 45, 40 },
            new int[] { 19, 122, 0, 5, 0, 1, 230, 45, 40 },
            new int[] { 20, 123, 0, 5, 0, 1, 230, 45, 40 },
            new int[] { 21, 124, 3, 1, 0, 0, 230, 45, 40 },
            new int[] { 22, 125, 0, 5, 0, 1, 230, 45, 40 },
            new int[] { 23, 126, 0, 4, 1, 0, 230, 45, 40 },
            new int[] { 24, 127, 0, 4, 2, 0, 230, 45, 40 },
            new int[] { 25, 128, 0, 4, 0, 2, 230, 45, 40 },
            new int[] { 26, 129, 0, 3, 0, 2, 240, 45, 40 },
            new int[] { 27, 130, 4, 2, 0, 0, 240, 45, 40 },
            new int[] { 28, 131, 3, 0, 0, 2, 240, 45, 40 },
            new int[] { 29, 132, 0, 3, 0, 3, 240, 45, 40 },
            new int[] { 30, 133, 0, 2, 0, 4, 250, 45, 40 },
            new int[] { 30, 133, 0, 2, 0, 4, 250, 45, 40 },
            new int[] { 30, 133, 0, 2, 0, 4, 250, 45, 40 },
            new int[] { 30, 133, 0, 2, 0, 4, 250, 45, 40 },
            new int[] { 30, 133, 0, 2, 0, 4, 250, 45, 40 },
            new int[] { 30, 133, 0, 2, 0, 4, 250, 45, 40 },
            new int[] { 30, 133, 0, 2, 0, 4, 250, 45, 40 },
        };
        addAll(scene_04, rows);
    }

    public static void insertModelPos_04LevelData()
    {
        // Scene 4 positions use z values of 24 and then 27.
        Vector3[] positions =
        {
            new Vector3(0f, 1.56f, 24f),
            new Vector3(0.3f, 1.56f, 24f),
            new Vector3(0.6f, 1.56f, 24f),
            new Vector3(0.9f, 1.56f, 24f),
            new Vector3(-0.8f, 1.56f, 24f),
            new Vector3(-0.6f, 1.56f, 24f),
            new Vector3(-1f, 1.56f, 24f),
            new Vector3(-1.2f, 1.56f, 24f),
            new Vector3(1f, 1.56f, 24f),
            new Vector3(-1.4f, 1.56f, 24f),
            new Vector3(-1.6f, 1.56f, 24f),
            new Vector3(0.5f, 1.56f, 24f),
            new Vector3(-0.7f, 1.56f, 24f),
            new Vector3(-1.2f, 1.56f, 24f),
            new Vector3(0.3f, 1.56f, 24f),
            new Vector3(0f, 1.56f, 27f),
            new Vector3(-1.5f, 1.56f, 27f),
            new Vector3(-0.2f, 1.56f, 27f),
            new Vector3(0f, 1.56f, 27f),
            new Vector3(-1.2f, 1.56f, 27f),
            new Vector3(0.2f, 1.56f, 27f),
            new Vector3(-0.7f, 1.56f, 27f),
            new Vector3(-1.2f, 1.56f, 27f),
            new Vector3(-1.6f, 1.56f, 27f),
            new Vector3(0.5f, 1.56f, 27f),
            new Vector3(0.8f, 1.56f, 27f),
            new Vector3(-1.3f, 1.56f, 27f),
            new Vector3(1f, 1.56f, 27f),
            new Vector3(0f, 1.56f, 27f),
            new Vector3(-1f, 1.56f, 27f),
            new Vector3(-1f, 1.56f, 27f),
            new Vector3(-1f, 1.56f, 27f),
            new Vector3(-1f, 1.56f, 27f),
            new Vector3(-1f, 1.56f, 27f),
            new Vector3(-1f, 1.56f, 27f),
            new Vector3(-1f, 1.56f, 27f),
        };
        addAll(ModelPos_scene04, positions);
    }

    /// <summary>
    /// Maps a scene index 0 to 3 to its level-row list; any other value returns null, which the
    /// callers check before using it.
    /// </summary>
    private static ArrayList levelDataListOf(int scene)
    {
        switch (scene)
        {
            case 0: return scene_01;
            case 1: return scene_02;
            case 2: return scene_03;
            case 3: return scene_04;
            default: return null;
        }
    }

    /// <summary>
    /// Same mapping for the position lists; null for any scene index outside 0 to 3.
    /// </summary>
    private static ArrayList modelPosListOf(int scene)
    {
        switch (scene)
        {
            case 0: return ModelPos_scene01;
            case 1: return ModelPos_scene02;
            case 2: return ModelPos_scene03;
            case 3: return ModelPos_scene04;
            default: return null;
        }
    }

    /// <summary>
    /// Loads a scene's XML text asset from Resources and, for each table node, reads nine named
    /// attributes in the column order of the built-in tables, appending one int[] row per node. A
    /// missing asset only logs. A malformed number makes int.Parse throw partway through, leaving
    /// the rows already appended in place.
    /// </summary>
    public static void ReadXMLLevelData(int scene)
    {
        string path = string.Empty;
        switch (scene)
        {
            case 0: path = "GameDataXML/Scene1LevelData"; break;
            case 1: path = "GameDataXML/Scene2LevelData"; break;
            case 2: path = "GameDataXML/Scene3LevelData"; break;
            case 3: path = "GameDataXML/Scene4LevelData"; break;
        }
        TextAsset asset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
        XMLParser parser = new XMLParser();
        if (asset != null)
        {
            XMLNode root = parser.Parse(asset.text);
            XMLNodeList tables = root.GetNodeList("ROOT>0>table");
            // For a scene outside 0 to 3 the list is null, so rows are still parsed but nothing is
            // stored.
            ArrayList target = levelDataListOf(scene);
            for (int i = 0; i < tables.Count; i++)
            {
                string prefix = "ROOT>0>table>" + i + ">@";
                int[] levelData = new int[]
                {
                    int.Parse(root.GetValue(prefix + "Level")),
                    int.Parse(root.GetValue(prefix + "RequireScore")),
                    int.Parse(root.GetValue(prefix + "MoreThan9Rings")),
                    int.Parse(root.GetValue(prefix + "MoreThan10Rings")),
                    int.Parse(root.GetValue(prefix + "MissedArrowLessThan")),
                    int.Parse(root.GetValue(prefix + "HitTheBullEye")),
                    int.Parse(root.GetValue(prefix + "MedalScore")),
                    int.Parse(root.GetValue(prefix + "Coins")),
                    int.Parse(root.GetValue(prefix + "CoinsMultiple"))
                };
                if (target != null)
                {
                    target.Add(levelData);
                }
            }
        }
        else
        {
            Debug.Log("LevelData  is   null");
        }
    }

    /// <summary>
    /// Follows the same load-and-append pattern as ReadXMLLevelData, but builds one Vector3 per
    /// table node from three position attributes.
    /// </summary>
    public static void ReadXMLModelPos(int scene)
    {
        string path = string.Empty;
        switch (scene)
        {
            case 0: path = "GameDataXML/Scene1ModelPositionData"; break;
            case 1: path = "GameDataXML/Scene2ModelPositionData"; break;
            case 2: path = "GameDataXML/Scene3ModelPositionData"; break;
            case 3: path = "GameDataXML/Scene4ModelPositionData"; break;
        }
        TextAsset asset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
        XMLParser parser = new XMLParser();
        if (asset != null)
        {
            XMLNode root = parser.Parse(asset.text);
            XMLNodeList tables = root.GetNodeList("ROOT>0>table");
            ArrayList target = modelPosListOf(scene);
            for (int i = 0; i < tables.Count; i++)
            {
                string prefix = "ROOT>0>table>" + i + ">@";
                // Parsing with InvariantCulture makes a value such as "0.5" read the same on
                // devices whose locale uses a comma as the decimal separator.
                Vector3 position = new Vector3(
                    float.Parse(root.GetValue(prefix + "ModelPositionX"), CultureInfo.InvariantCulture),
                    float.Parse(root.GetValue(prefix + "ModelPositionY"), CultureInfo.InvariantCulture),
                    float.Parse(root.GetValue(prefix + "ModelPositionZ"), CultureInfo.InvariantCulture));
                if (target != null)
                {
                    target.Add(position);
                }
            }
        }
        else
        {
            Debug.Log("ModelPosData  is   null");
        }
    }

    /// <summary>
    /// Clears the previous round's results, reloads all four scenes' XML rows and positions
    /// (appending to the lists), and then copies the current level's row and position. whichLevel
    /// must be at least 1 and no more than the list length, or the index throws; for scene 2 and
    /// whichLevel 5 it takes element 4 of scene_03 and ModelPos_scene03.
    /// </summary>
    public static void resetLevelData()
    {
        whehter_PassedCurrenLevel = false;
        star_no1 = false;
        star_no2 = false;
        star_no3 = false;
        newRecord = false;
        require_Score = 0;
        more_Than_9_Rings = 0;
        more_Than_10_Rings = 0;
        missed_Arrows_Less_Than = 0;
        hit_The_Bull_Eye = 0;
        ReadXMLLevelData(0);
        ReadXMLModelPos(0);
        ReadXMLLevelData(1);
        ReadXMLModelPos(1);
        ReadXMLLevelData(2);
        ReadXMLModelPos(2);
        ReadXMLLevelData(3);
        ReadXMLModelPos(3);
        ArrayList levelData = levelDataListOf(showWhichScene);
        ArrayList modelPos = modelPosListOf(showWhichScene);
        if (levelData != null && modelPos != null)
        {
            // The casts require int[] level rows and boxed Vector3 positions in these lists, or
            // they throw InvalidCastException.
            currenLevelData = (int[])levelData[whichLevel - 1];
            currentLevel_ModelPos = (Vector3)modelPos[whichLevel - 1];
        }
    }

    /// <summary>
    /// Passing needs the score to reach column 1 of currenLevelData, which earns the first star,
    /// unlocks the next level and marks this one passed. The second and third stars depend on which
    /// of columns 2 to 4 are nonzero. For scene 0 row 11, {11,27,2,0,1,0,110,10,5}, a score of 30
    /// passes; the second star needs two 9-ring, 10-ring or bull's eye hits, and with column 3 zero
    /// and column 4 at 1, the third needs at most one missed arrow.
    /// </summary>
    public static bool judgeWhetherPassCurrentLevel(int level, int require_Score, int more_Than_9_Rings, int more_Than_10_Rings, int missed_Arrows_Less_Than, int hit_The_Bull_Eye)
    {
        if (require_Score >= currenLevelData[1])
        {
            whehter_PassedCurrenLevel = true;
            // Goes through unlock_level, so when a game controller exists and the current
            // whichLevel is a bonus-trigger level, the bonus level is unlocked instead of level +
            // 1.
            unlock_level(level + 1);
            saveLevelPassed(level);
            star_no1 = true;
            if (currenLevelData[2] != 0)
            {
                star_no2 = more_Than_9_Rings >= currenLevelData[2] || more_Than_10_Rings >= currenLevelData[2] || hit_The_Bull_Eye >= currenLevelData[2];
                if (currenLevelData[3] != 0)
                {
                    star_no3 = more_Than_10_Rings >= currenLevelData[3] || hit_The_Bull_Eye >= currenLevelData[3];
                }
                else if (currenLevelData[4] != 0)
                {
                    star_no3 = missed_Arrows_Less_Than <= currenLevelData[4];
                }
                else
                {
                    star_no3 = hit_The_Bull_Eye >= currenLevelData[5];
                }
            }
            else if (currenLevelData[3] != 0)
            {
                star_no2 = more_Than_10_Rings >= currenLevelData[3] || hit_The_Bull_Eye >= currenLevelData[3];
                if (currenLevelData[4] != 0)
                {
                    star_no3 = missed_Arrows_Less_Than <= currenLevelData[4];
                }
                else
                {
                    star_no3 = hit_The_Bull_Eye >= currenLevelData[5];
                }
            }
            else
            {
                star_no2 = missed_Arrows_Less_Than <= currenLevelData[4];
                star_no3 = hit_The_Bull_Eye >= currenLevelData[5];
            }
            int stars = 1;
            if (star_no2)
            {
                stars++;
            }
            if (star_no3)
            {
                stars++;
            }
            // The saved count only rises: replaying for fewer stars never lowers it.
            // LevelStarCount must hold the current scene's values, as loaded by
            // readLevel_StarCount or saveLevel_StarCount.
            if (stars > LevelStarCount[level - 1])
            {
                saveLevel_StarCount(level, stars);
            }
            // The medal compares the same score with column 6; in the built-in tables that
            // threshold is well above the passing score.
            if (require_Score >= currenLevelData[6])
            {
                saveMedalScore(level);
            }
        }
        else
        {
            whehter_PassedCurrenLevel = false;
        }
        // The record check runs whether or not the level was passed, and only a strictly higher
        // score replaces the stored best.
        if (require_Score > Record[level - 1])
        {
            Debug.Log("get new score: " + require_Score);
            newRecord = true;
            saveRecord(level, require_Score);
        }
        else
        {
            newRecord = false;
        }
        return whehter_PassedCurrenLevel;
    }

    /// <summary>
    /// Only writes a log message.
    /// </summary>
    public static void PassCurrentGoldLevel(int level)
    {
        Debug.Log("pass current gold level");
    }

    /// <summary>
    /// Unlocks the given level through unlock_level, with all of that method's bonus-level rules,
    /// and then sets its stored star count for the current scene to 0.
    /// </summary>
    public static void goldLevelUnlock(int level)
    {
        unlock_level(level);
        saveLevel_StarCount(level, 0);
    }

    /// <summary>
    /// Sets the three star flags with the same column rules as judgeWhetherPassCurrentLevel, but
    /// saves and unlocks nothing and leaves whehter_PassedCurrenLevel unchanged. Wherever that
    /// method would test the missed-arrow limit in column 4, this one sets the star to false
    /// instead.
    /// </summary>
    public static void judgeCurrentLevelStarBool(int level, int require_Score, int more_Than_9_Rings, int more_Than_10_Rings, int missed_Arrows_Less_Than, int hit_The_Bull_Eye)
    {
        star_no1 = require_Score >= currenLevelData[1];
        if (currenLevelData[2] != 0)
        {
            star_no2 = more_Than_9_Rings >= currenLevelData[2] || more_Than_10_Rings >= currenLevelData[2] || hit_The_Bull_Eye >= currenLevelData[2];
            if (currenLevelData[3] != 0)
            {
                star_no3 = more_Than_10_Rings >= currenLevelData[3] || hit_The_Bull_Eye >= currenLevelData[3];
            }
            else if (currenLevelData[4] != 0)
            {
                star_no3 = false;
            }
            else
            {
                star_no3 = hit_The_Bull_Eye >= currenLevelData[5];
            }
        }
        else if (currenLevelData[3] != 0)
        {
            star_no2 = more_Than_10_Rings >= currenLevelData[3] || hit_The_Bull_Eye >= currenLevelData[3];
            if (currenLevelData[4] != 0)
            {
                star_no3 = false;
            }
            else
            {
                star_no3 = hit_The_Bull_Eye >= currenLevelData[5];
            }
        }
        else
        {
            star_no2 = false;
            star_no3 = hit_The_Bull_Eye >= currenLevelData[5];
        }
    }

    public static int readChallengeModelLevel()
    {
        ChallengeModeLevel = PlayerPrefs.GetInt(ChallengeModeLevel_Name, ChallengeModeLevel_DefaultValue);
        return ChallengeModeLevel;
    }

    /// <summary>
    /// Wraps out-of-range values: -1 or any negative becomes 4, and 24 or more becomes 0.
    /// </summary>
    public static int saveChallengeModeLevel(int value)
    {
        value = value <= -1 ? 4 : value;
        value = value >= ChallengeModeLockCount ? 0 : value;
        ChallengeModeLevel = value;
        PlayerPrefs.SetInt(ChallengeModeLevel_Name, value);
        return ChallengeModeLevel;
    }

    /// <summary>
    /// Array index i reads the key ending in i + 1; a stored 1 gives false (unlocked) and a missing
    /// key gives true (locked).
    /// </summary>
    public static bool[] readChallengeModeLock()
    {
        for (int i = 0; i < ChallengeModeLockCount; i++)
        {
            ChallengeModeLock[i] = PlayerPrefs.GetInt(ChallengeModeLock_Name + (i + 1), ChallengeModeLock_DefaultValue) == 0;
        }
        return ChallengeModeLock;
    }

    /// <summary>
    /// Takes a one-based level: unLockChallengeModeLock(1) clears element 0 and stores 1 under the
    /// key ending in 1.
    /// </summary>
    public static bool[] unLockChallengeModeLock(int index)
    {
        ChallengeModeLock[index - 1] = false;
        PlayerPrefs.SetInt(ChallengeModeLock_Name + index, 1);
        return ChallengeModeLock;
    }

    /// <summary>
    /// Keyed by the level number exactly as given, with 0 when no record exists.
    /// </summary>
    public static int readChallengeLevelScoreRecord(int level)
    {
        return PlayerPrefs.GetInt(ChallengeLevelScoreRecord_Name + level, ChallengeLevelScoreRecord_DefaultValue);
    }

    public static void saveChallengeLevelScoreRecord(int level, int record)
    {
        PlayerPrefs.SetInt(ChallengeLevelScoreRecord_Name + level, record);
    }

    /// <summary>
    /// Appends 25 positions that share x and y and differ only in z, taken from the list in order;
    /// calling it again appends them a second time.
    /// </summary>
    public static void insertChallengeModeModelPos()
    {
        float[] distances =
        {
            27.6f, 15.6f, 16f, 16.4f, 17f, 17.5f, 18f, 18.8f, 19.6f, 20.4f,
            21f, 21.6f, 22.2f, 23f, 23.4f, 24f, 24f, 24.5f, 25f, 26f,
            27f, 27.6f, 27.6f, 27.6f, 27.6f
        };
        foreach (float distance in distances)
        {
            ChallengeModeModelPos.Add(new Vector3(0f, 1.56f, distance));
        }
    }

    /// <summary>
    /// Reads element ChallengeModeLevel, so insertChallengeModeModelPos must have run first and the
    /// level must be below the list's length.
    /// </summary>
    public static void resetChallengeModeModelPos()
    {
        currentLevel_ModelPos = (Vector3)ChallengeModeModelPos[ChallengeModeLevel];
    }

    public static int readChallengeScoreModeRecord()
    {
        ChallengeScoreModeRecord = PlayerPrefs.GetInt(ChallengeScoreModeRecord_Name, ChallengeScoreModeRecord_Default_Value);
        return ChallengeScoreModeRecord;
    }

    public static int saveChallengeScoreModeRecord(int newScore)
    {
        ChallengeScoreModeRecord = newScore;
        PlayerPrefs.SetInt(ChallengeScoreModeRecord_Name, newScore);
        return ChallengeScoreModeRecord;
    }

    /// <summary>
    /// Loads the stored ads counter, 0 when the key has never been written.
    /// </summary>
    public static int readadsCount()
    {
        return adsCount = PlayerPrefs.GetInt(Ads_Name, Ads_Default_Value);
    }

    /// <summary>
    /// Overwrites the stored counter with the given value, without any comparison or clamping.
    /// </summary>
    public static int saveadsCount(int newCount)
    {
        adsCount = newCount;
        PlayerPrefs.SetInt(Ads_Name, adsCount);
        return adsCount;
    }

    /// <summary>
    /// Caches whether the running player is the Android runtime and returns that result.
    /// </summary>
    public static bool isAndroidPlatform()
    {
        androidPlatform = Application.platform == RuntimePlatform.Android;
        return androidPlatform;
    }

    public static bool isIOSPlatform()
    {
        iosPlatform = Application.platform == RuntimePlatform.IPhonePlayer;
        return iosPlatform;
    }

    public static void internalShowVedioAds()
    {
    }

    /// <summary>
    /// Logs a marker line and forwards the fixed event code 111 to
    /// Advertisement.Instance.FlurryLogEvent.
    /// </summary>
    public static void internalClickNormal()
    {
        Debug.Log("-----------------internalClickNormal-------------------");
        Advertisement.Instance.FlurryLogEvent(111);
    }

    /// <summary>
    /// Forwards the fixed event code 222 to the same event logger.
    /// </summary>
    public static void internalClickChallenge()
    {
        Advertisement.Instance.FlurryLogEvent(222);
    }

    /// <summary>
    /// Passes the caller's number straight through as the event code.
    /// </summary>
    public static void internalflurrylogeventLevelNum(int args)
    {
        Advertisement.Instance.FlurryLogEvent(args);
    }

    public static void internalflurrylogeventBuyItem(int args)
    {
    }

    public static void internalModeChooseClick(int mode)
    {
    }
}
