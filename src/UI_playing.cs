/*
 * Runs the whole menu layer of the game: main menu, options and quit dialogs, the scene and level
 * choosers, the challenge chooser, the shop, the daily login reward panel, the gold and rate
 * prompts, and the loading bar. Which screen is up is kept in the static string
 * showWhichSceneLabel, so it survives scene reloads; Awake rebuilds that screen and Update routes
 * the Escape key by it. FindVirableGameObject must run first, since every handler uses the
 * references it caches. Button handlers toggle GameObjects, save progress and gold through
 * GameDate, and start loadScene, which holds scene activation until the bar reaches 100.
 */
using UnityEngine;
using System;
using System.Collections;
using DG.Tweening;

public class UI_playing : MonoBehaviour {
	
	/***************************loading*********************************************/	
	private GameObject loading_offset1, loading_offset2;
	/// <summary>
	/// Progress bar texture; while a scene loads, Update crops its uvRect and stretches its x scale
	/// to the displayed percent.
	/// </summary>
	private UITexture loading_jinduliang;
	/// <summary>
	/// Set in the inspector; choose_jinbiBtnClick checks activeSelf on it to decide whether the
	/// level panel must be hidden behind the rate prompt and shown again afterwards.
	/// </summary>
	public GameObject levelsPnl;
	
	/***************************end*********************************************/
	
	/*************************main*********************************/
	
	//需要设置静态变量,保证切换场景后静态变量的值不变//
	public static UI_playing instance;
	/// <summary>
	/// Screen key, one of "main_scene", "option_scene", "quit_scene", "choose_scene",
	/// "level_choose", "challenge", "shop_scene" or "loading_scene". Because it is static it keeps
	/// its value when the menu scene is loaded again after play, and Awake uses it to reopen the
	/// same screen; an empty string is treated as the main menu.
	/// </summary>
	public static string showWhichSceneLabel = string.Empty;	
	/// <summary>
	/// Screen that was showing when the shop was entered; showShop writes it, and the back and
	/// Escape handlers read it to decide where leaving the shop returns to.
	/// </summary>
	public static string pre_showWhichSceneLabel;//主界面或选择界面
	
	/// <summary>
	/// Three roots of the main menu; every method here switches all three on or off together.
	/// </summary>
	private GameObject Main_offset1, Main_offset2, Main_offset3;
	private UITexture Choose_fanhuiBtn;
	/// <summary>
	/// Top bar and background pieces shared by the scene chooser, challenge and shop screens; when
	/// they appear, the gold label is refreshed from GameDate.goldCount.
	/// </summary>
	private UITexture Choose_shopBtn, Choose_jinbi, Choose_shanglandi, Choose_heidi, Choose_bg;
	private UILabel Choose_jinbi_label;
	/// <summary>
	/// Lock overlay on the scene picture; judge_SceneLock shows it while the selected scene is
	/// locked.
	/// </summary>
	private UITexture Choose_sceneLock;
	
	//Option//
	private GameObject Option_offset;
	/// <summary>
	/// Each setting has an On and an Off object; after the option panel opens, one of each pair
	/// stays active, matching GameDate.soundOn and GameDate.musicOn.
	/// </summary>
	private GameObject Option_soundOff, Option_soundOn, Option_musicOff, Option_musicOn;
	
	//Quit//
 	private GameObject Quit_offset;
	
	
	
	/*************************end****************************/
	
	/*************************choose*********************************/
	private GameObject Choose_centerObj;
	private BoxCollider Choose_centerBox;
	private UITexture Choose_lankuang, Choose_heitiao, Choose_nextBtn, Choose_leftBtn, Choose_rightBtn;
	private UITexture Choose_Star_tex_lock, Choose_Star_tex_unlock;
	/// <summary>
	/// Four entries each, indexed by GameDate.showWhichScene (0 to 3): the scene pictures, the dark
	/// position dots and the bright position dots.
	/// </summary>
	private UITexture[] Choose_scence_tex, Choose_scene_andian, Choose_scene_liangdian;
	private UILabel Choose_scene_name, Choose_levelPassed, Choose_starGet;
	private Texture2D[] Choose_sceneTex;
	/*************************end****************************/
	
	/*************************playing scene: challenge and levels+********/
	//载入场景的控制变量
	private int flag_jindu;
	/// <summary>
	/// Percent shown on the loading bar, 0 to 100; loadScene raises it by one per frame until it
	/// reaches flag_jindu, so the bar moves steadily even when the real load jumps ahead.
	/// </summary>
	private float flag_displayjindu;
	/// <summary>
	/// While true, Update redraws the loading bar every frame; each handler that starts a load sets
	/// it, and reset clears it.
	/// </summary>
	private bool sceneToload;
	/// <summary>
	/// Handle of the running asynchronous scene load; loadScene keeps its activation off until the
	/// bar is full.
	/// </summary>
	private AsyncOperation async;
	
	/*************************playing scene: challenge and levels -********/
	
	
	/*************************shop*********************************/
	//scene1//
	
	private GameObject cam_ViewUI;
	
	//Suitable for all parts//
	private GameObject shopScene_Offset;
	/// <summary>
	/// Shop parts that stay the same across the four tabs; shown whenever the shop opens.
	/// </summary>
	private GameObject shop_notChangeObj;
	
	//Gong//
 	private GameObject[] shop_gongObj;
	
	//Arrow//
	private GameObject[] shop_jianObj;
	
	//DaoJu// 
	private Texture[] shop_quiverTex;
	/// <summary>
	/// One texture per quiver level 0 to 5; shopChangeQuiver shows the one at index
	/// GameDate.daoju_quiverLevel.
	/// </summary>
	private UITexture[] shop_quiver;
	private UILabel shop_quiver_level;
	private GameObject[] shop_daojuObj;
	
	//JueSe//
	private GameObject[] shop_jueseObj;
	
	//camera//
	private GameObject shop_jueseCamObj;
	
	//AN-Liang//
	private UITexture shop_gong_an, shop_gong_liang, shop_jian_an, shop_Jian_liang, shop_daoju_an, shop_daoju_liang, shop_juese_an, shop_juese_liang;
	
	//buy-equip-equipped//
	private UITexture shop_buyBtn;
 	/// <summary>
 	/// Price text shown next to the buy button for a locked item.
 	/// </summary>
 	private UILabel shop_priceLabel;
	/// <summary>
	/// Together with shop_buyBtn these form the item action area; the shop views leave one state
	/// visible: buy button with price, equip button, or equipped mark.
	/// </summary>
	private UITexture shop_EquipBtn, shop_Equipped, shop_Upgrade;
	
	//upgrade//
 	private GameObject shop_Upgrade_dialoge;
	/// <summary>
	/// Shows the cost of the next quiver upgrade in the upgrade dialog.
	/// </summary>
	private UILabel shop_Upgrade_price;
	
	//HighestLevel//
	private GameObject shop_HighestLevel;
	
	//Information//
 	private bool showInformation;
 	/// <summary>
 	/// Parallel arrays per shop tab, indexed by that tab's ShowWhich value in GameDate: the
 	/// introduction object and the displayed model. gong_center and juese_center are filled from
 	/// the same paths as shop_gongObj and shop_jueseObj, so they hold the same objects.
 	/// </summary>
 	private GameObject[] gong_Information, gong_center;
	private GameObject[] jian_Information, jian_center;
	private GameObject[] daoju_Information, daoju_center;
	private GameObject[] juese_Information, juese_center;
	/// <summary>
	/// While true, Update polls the shown role's Animation and switches it to the looping idle clip
	/// once the pose clip has ended.
	/// </summary>
	private bool flag_checkRoleAnimation = false;// 检查角色是否在播放动画
	
	/*************************end********************************/
	
	/************************DailyLoading********************************/
 	private GameObject daily_blackbg, daily_colliderBg;
	/// <summary>
	/// Tween that slides the daily panel in from y 1000 and back out again.
	/// </summary>
	private TweenPosition dailyTp;
	private GameObject daily_offset;
	
	//Day1//
	private GameObject[] day01;
	/// <summary>
	/// Per-day pairs: index 0 is the day's _weiling object and index 1 its _yiling object; the
	/// daily code keeps one of each pair active.
	/// </summary>
	private GameObject[] day02,day03,day04,day05,day06,day07;
 	/// <summary>
 	/// One red dot per day 1 to 7; showDaily turns on only the current day's dot.
 	/// </summary>
 	private GameObject[] hongdian;//day1-day7
	private bool flag_showDailyLoad = false;
	
	//7day//
	private GameObject[] btn;//1-7 btn
	private GameObject[] ScaleChange;//1-7 ScaleChange;
	/// <summary>
	/// Set when the player claims through a day button, so closing or escaping the panel afterwards
	/// does not grant the reward a second time.
	/// </summary>
	private bool whetherLvBtnClicked = false;
	/************************end*****************************************/

	
	/********************choose 挑战 **********************************/
	//public//
	private TweenPosition tp_challenge;
	/// <summary>
	/// Challenge screen root; hidden by challenge_hide and when the shop is opened from the
	/// challenge screen.
	/// </summary>
	private GameObject challgengeModeOffset;
	
	//enemy//
	private GameObject enemyOffset;
	/// <summary>
	/// Five enemy pictures, one per challenge level 0 to 4; challengeChangeEnemyTex shows the one
	/// at GameDate.ChallengeModeLevel.
	/// </summary>
	private UITexture[] showWhichEnemy;
	private Texture2D[] showWhichEnemyTex;
	
	//level//
	private UILabel challengeLevel;
	/// <summary>
	/// Five level badges, indexed the same way as showWhichEnemy.
	/// </summary>
	private GameObject[] challengeLevelTex;
	//nan nv
	private GameObject nan,nv;
	
	//play//
	private UITexture challengePlayBtn;
	private GameObject challengeLock;
	private UILabel challengeRequireLabel;
	
	/********************end**************************************/
	
	
	/**********************goldWarning_offset************************/
	private GameObject goldWarning_offset;
	/// <summary>
	/// True while the not-enough-gold warning is on screen, so Escape closes it before anything
	/// else except the daily panel.
	/// </summary>
	private bool flag_goldWarning = false;//金币不足？
	
	private GameObject audioCtrl;
	/*********************end***************************************/
	
	
	bool sceneLoadOnce=true;	//播放loading动画时一同加载场景为了防止多刷一次SceneStart
	/// <summary>
	/// True while the quiver upgrade dialog is open, so Escape closes that dialog before leaving
	/// the shop.
	/// </summary>
	bool flag_showUpdateQuiverLevel = false;//箭袋升级对话框显示
	
	/// <summary>
	/// Level table assets at indices 0 to 3 and model position tables at 4 to 7, one of each per
	/// scene 0 to 3.
	/// </summary>
	private TextAsset[] xmlData;
	
	/// <summary>
	/// Parses the level table of scene 0 to 3 and appends one int[9] per table row to
	/// GameDate.scene_01 to scene_04. Each row keeps the attribute order Level, RequireScore,
	/// MoreThan9Rings, MoreThan10Rings, MissedArrowLessThan, HitTheBullEye, MedalScore, Coins,
	/// CoinsMultiple, so readers of those lists depend on these positions. Any other scene value
	/// leaves level null and only logs. Nothing here clears the target list first, so a second call
	/// for the same scene adds the rows again.
	/// </summary>
	void ReadXMLLevelData(int scene) {
		TextAsset level = null;
		switch (scene) {
		case 0:
			level = xmlData [0];
			break;
		case 1:
			level = xmlData [1];
			break;
		case 2:
			level = xmlData [2];
			break;
		case 3:
			level = xmlData [3];
			break;
		default:
			break;
		}
		XMLParser p = new XMLParser ();
		if (level != null) {
			XMLNode sn = p.Parse (level.text);
			// Node path syntax of this parser: ROOT element 0, then all of its table children; row
			// i is addressed as table>i.
			XMLNodeList tables = sn.GetNodeList ("ROOT>0>table");
			for (int i = 0; i < tables.Count; i++) {
				// int.Parse throws if an attribute is missing or not an integer, which stops the
				// rest of the table from loading.
				int[] levelData = { int.Parse (sn.GetValue ("ROOT>0>table>" + i + ">@Level")),
					int.Parse (sn.GetValue ("ROOT>0>table>" + i + ">@RequireScore")),
					int.Parse (sn.GetValue ("ROOT>0>table>" + i + ">@MoreThan9Rings")),
					int.Parse (sn.GetValue ("ROOT>0>table>" + i + ">@MoreThan10Rings")),
					int.Parse (sn.GetValue ("ROOT>0>table>" + i + ">@MissedArrowLessThan")),
					int.Parse (sn.GetValue ("ROOT>0>table>" + i + ">@HitTheBullEye")),
					int.Parse (sn.GetValue ("ROOT>0>table>" + i + ">@MedalScore")),
					int.Parse (sn.GetValue ("ROOT>0>table>" + i + ">@Coins")),
					int.Parse (sn.GetValue ("ROOT>0>table>" + i + ">@CoinsMultiple"))
				};
				switch (scene) {
				case 0:
					GameDate.scene_01.Add (levelData);
					break;
				case 1:
					GameDate.scene_02.Add (levelData);
					break;
				case 2:
					GameDate.scene_03.Add (levelData);
					break;
				case 3:
					GameDate.scene_04.Add (levelData);
					break;
				default:
					break;
				}
			}
		}else {
			Debug.Log ("LevelData  is   null");
		}
	}

	/// <summary>
	/// Same flow as ReadXMLLevelData using xmlData 4 to 7: each table row's ModelPositionX,
	/// ModelPositionY and ModelPositionZ become one Vector3 appended to GameDate.ModelPos_scene01
	/// to ModelPos_scene04 in row order.
	/// </summary>
	void ReadXMLModelPos(int scene) {
		TextAsset modelPosData = null;
		switch (scene) {
		case 0:
			modelPosData = xmlData [4];
			break;
		case 1:
			modelPosData = xmlData [5];
			break;
		case 2:
			modelPosData = xmlData [6];
			break;
		case 3:
			modelPosData = xmlData [7];
			break;
		default:
			break;
		}
		XMLParser p = new XMLParser ();
		if (modelPosData != null) {
			XMLNode sn = p.Parse (modelPosData.text);
			XMLNodeList tables = sn.GetNodeList ("ROOT>0>table");
			for (int i = 0; i < tables.Count; i++) {
				// float.Parse reads the text with the current culture's number format.
				Vector3 ModelPos = new Vector3(float.Parse(sn.GetValue ("ROOT>0>table>" + i + ">@ModelPositionX")),float.Parse(sn.GetValue ("ROOT>0>table>" + i + ">@ModelPositionY")),float.Parse(sn.GetValue ("ROOT>0>table>" + i + ">@ModelPositionZ")));
				switch (scene) {
				case 0:
					GameDate.ModelPos_scene01.Add (ModelPos);
					break;
				case 1:
					GameDate.ModelPos_scene02.Add (ModelPos);
					break;
				case 2:
					GameDate.ModelPos_scene03.Add (ModelPos);
					break;
				case 3:
					GameDate.ModelPos_scene04.Add (ModelPos);
					break;
				default:
					break;
				}
			}
		}else {
			Debug.Log ("ModelPosData  is   null");
		}
	}


	/// <summary>
	/// Puts the menu back into its start state each time this component wakes: reloads GameDate,
	/// clears the three play mode flags so the next mode choice starts clean, hides the loading bar
	/// and clears the per-dialog flags.
	/// </summary>
	void reset() {
		if(SceneFadeIn.instance){
			// Restarts the screen fade with step 0.04; the same call precedes most screen changes
			// in this class.
			SceneFadeIn.instance.reset(0.04f);
		}
		//读取游戏数据
		GameDate.init ();
		GameController.whetherTwoPlayerModeOn = false;
		GameController.whetherChallengeScoreModeOn = false;
		GameController.whetherChallengeModeOn = false;
		showInformation = false;
		// Needs loading_offset1 and loading_offset2, which is why Awake calls
		// FindVirableGameObject before reset.
		hideLoading();
		sceneToload = false;
		flag_jindu = 0;
		flag_displayjindu = 0.0f;
		flag_goldWarning = false;
		flag_showUpdateQuiverLevel = false;
		flag_checkRoleAnimation = false;
		// Re-arms the single-load guard for this menu visit.
		sceneLoadOnce = true;
	}
	
	
#region AwakeStartUpdate
	/// <summary>
	/// Builds the screen named by showWhichSceneLabel after caching references and resetting state.
	/// Example: coming back from gameplay with the label still "level_choose" reopens the level
	/// panel with fresh locks and star counts instead of the main menu.
	/// </summary>
	void Awake () {
		FindVirableGameObject();
		
		instance = this;	//设置静态变量保证切换场景后静态变量仍然存在
		reset();

		cam_ViewUI = ViewCamSetUIplaying.instance.viewCam;
		
		//show which part//
		if(showWhichSceneLabel.CompareTo("loading_scene")==0){
			
		}
		//Main Begin
		else if(showWhichSceneLabel.CompareTo("main_scene")==0||showWhichSceneLabel.CompareTo(string.Empty)==0){
			Main_offset1.SetActive(true);
			Main_offset2.SetActive(true);
			Main_offset3.SetActive(true);
			showWhichSceneLabel = "main_scene";
			
			Advertisement.Instance.ShowAdmobBar();
			
			GameController.whetherChallengeScoreModeOn = false;
			GameController.whetherChallengeModeOn = false;
			
			// On the first start of a day the daily reward panel opens over the main menu, and
			// flag_showDailyLoad lets Escape claim and close it.
			if(GameDate.everyDayFirstStart){
 				showDaily();
				whetherLvBtnClicked = false;
				flag_showDailyLoad = true;
			}else{
				flag_showDailyLoad = false;
			}
			
		}
		//Challenge Begin
		else if(showWhichSceneLabel.CompareTo("challenge")==0){
			// Challenge screen: top bar and background, then challenge_show for the rest.
			Choose_fanhuiBtn.gameObject.SetActive(true);
			Choose_shopBtn.gameObject.SetActive(true);
			Choose_jinbi.gameObject.SetActive(true);
			Choose_jinbi_label.gameObject.SetActive(true);
			Choose_jinbi_label.text = GameDate.goldCount.ToString();
			Choose_shanglandi.gameObject.SetActive(true);
			Choose_heidi.gameObject.SetActive(true);
			Choose_bg.gameObject.SetActive(true);
			challenge_show();
		}
		else if(showWhichSceneLabel.CompareTo("option_scene")==0){
			
		}else if(showWhichSceneLabel.CompareTo("quit_scene")==0){
			
		}
		//Shop Begin
		else if(showWhichSceneLabel.CompareTo("shop_scene")==0){
			Choose_fanhuiBtn.gameObject.SetActive(true);
			Choose_shopBtn.gameObject.SetActive(true);
			Choose_jinbi.gameObject.SetActive(true);
			Choose_jinbi_label.gameObject.SetActive(true);
			Choose_jinbi_label.text = GameDate.goldCount.ToString();
			Choose_shanglandi.gameObject.SetActive(true);
			Choose_heidi.gameObject.SetActive(true);
			Choose_bg.gameObject.SetActive(true);
			// Shop screen: shared top bar plus the fixed shop parts, then the tab saved in
			// GameDate.shopParts.
			shop_notChangeObj.SetActive(true);
			shop_showWhichShopParts();
			
			Advertisement.Instance.ShowAdmobBar();
		}
		//choose Begin
		else if(showWhichSceneLabel.CompareTo("choose_scene")==0){
			// Scene chooser: same steps in the same order as main_NormalBtnClick.
			Choose_fanhuiBtn.gameObject.SetActive(true);
			Choose_shopBtn.gameObject.SetActive(true);
			Choose_jinbi.gameObject.SetActive(true);
			Choose_jinbi_label.gameObject.SetActive(true);
			Choose_jinbi_label.text = GameDate.goldCount.ToString();
			Choose_shanglandi.gameObject.SetActive(true);
			Choose_heidi.gameObject.SetActive(true);
			Choose_bg.gameObject.SetActive(true);
			Choose_sceneLock.gameObject.SetActive(false);
			Choose_centerObj.gameObject.SetActiveRecursively(true);
			changeSceneTex();
			change_LabelText();
			judge_SceneLock();
			changeLiangdian_Andian();
			
			Advertisement.Instance.ShowAdmobBar();
		}
		else if(showWhichSceneLabel.CompareTo("level_choose")==0){
			Choose_fanhuiBtn.gameObject.SetActive(true);
			Choose_shopBtn.gameObject.SetActive(true);
			Choose_jinbi.gameObject.SetActive(true);
			Choose_jinbi_label.gameObject.SetActive(true);
			Choose_jinbi_label.text = GameDate.goldCount.ToString();
			Choose_shanglandi.gameObject.SetActive(true);
			Choose_heidi.gameObject.SetActive(true);
			Choose_bg.gameObject.SetActive(true);
			
			// The level panel reads lock and star data, so both are reloaded before it is shown.
			GameDate.readLevel_Locks();
			GameDate.readLevel_StarCount();
			LevelsPnl.instance.ShowLevelsPnl();
		}
	}
	
	/// <summary>
	/// Caches every widget by Transform.Find path relative to this object. Transform.Find returns
	/// null for a missing path, so a renamed or moved child makes the following .gameObject or
	/// GetComponent call throw and stops Awake. Arrays are filled in item order, and that index is
	/// the ShowWhich or day number the other methods use.
	/// </summary>
	private void FindVirableGameObject()
	{
		//Loading Easy Touch load
		loading_offset1 = transform.Find("Panel_loading/LoadingScene_Bottom/offset1").gameObject;
		loading_offset2 	=   transform.Find("Panel_loading/LoadingScene/offset2").gameObject;
		loading_jinduliang = transform.Find("Panel_loading/LoadingScene_Bottom/offset1/jindu_liang").GetComponent<UITexture>();
 	
		//Find Virable GameObject
		Main_offset1 = transform.Find("Panel/MainScene1").gameObject;
		Main_offset2 = transform.Find("Panel/MainScene2").gameObject;
		Main_offset3 = transform.Find("Panel/MainScene3").gameObject;
		Choose_fanhuiBtn = transform.Find("Panel/ChooseScene2/Choose_fanhuiBtn").GetComponent<UITexture>();
		Choose_shopBtn = transform.Find("Panel/ChooseScene1/Shop").GetComponent<UITexture>();
		Choose_jinbi = transform.Find("Panel/ChooseScene1/jinbi").GetComponent<UITexture>();
		Choose_jinbi_label = transform.Find("Panel/ChooseScene1/jinbiCount_label").GetComponent<UILabel>();
		Choose_shanglandi = transform.Find("Panel/ChooseScene3/shanglandi").GetComponent<UITexture>();
		Choose_heidi = transform.Find("Panel/ChooseScene_bg/heidi").GetComponent<UITexture>();
		Choose_bg = transform.Find("Panel/ChooseScene_bg/bg").GetComponent<UITexture>();
		Choose_sceneLock = transform.Find("Panel/ChooseScene_bg/lock").GetComponent<UITexture>();
		
		Option_offset = transform.Find("Panel/OptionScene").gameObject;
		Option_soundOff = transform.Find("Panel/OptionScene/Sound_off").gameObject;
		Option_soundOn = transform.Find("Panel/OptionScene/Sound_on").gameObject;
		Option_musicOff = transform.Find("Panel/OptionScene/Music_off").gameObject;
		// This path ends in a space; it has to match the child's name exactly.
		Option_musicOn = transform.Find("Panel/OptionScene/Music_on ").gameObject;
		
		Quit_offset = transform.Find("Panel/QuitScene").gameObject;
 	
		Choose_centerObj = transform.Find("Panel/ChooseScene_center").gameObject;
		Choose_centerBox = transform.Find("Panel/ChooseScene_center/Scene_tex").GetComponent<BoxCollider>();
		Choose_lankuang = transform.Find("Panel/ChooseScene_center/lankuang").GetComponent<UITexture>();
		Choose_scence_tex = new UITexture[4]; 
		Choose_scence_tex[0] = transform.Find("Panel/ChooseScene_center/Scene_tex1").GetComponent<UITexture>();
		Choose_scence_tex[1] = transform.Find("Panel/ChooseScene_center/Scene_tex2").GetComponent<UITexture>();
		Choose_scence_tex[2] = transform.Find("Panel/ChooseScene_center/Scene_tex3").GetComponent<UITexture>();
		Choose_scence_tex[3] = transform.Find("Panel/ChooseScene_center/Scene_tex4").GetComponent<UITexture>();
		Choose_heitiao = transform.Find("Panel/ChooseScene_center/heitiao").GetComponent<UITexture>();
		Choose_Star_tex_lock = transform.Find("Panel/ChooseScene_center/Star_tex_lock").GetComponent<UITexture>();
		Choose_Star_tex_unlock = transform.Find("Panel/ChooseScene_center/Star_tex_unlock").GetComponent<UITexture>();
		Choose_scene_andian = new UITexture[4]; 
		Choose_scene_andian[0] = transform.Find("Panel/ChooseScene_center/Scene1_andian").GetComponent<UITexture>();
		Choose_scene_andian[1] = transform.Find("Panel/ChooseScene_center/Scene2_andian").GetComponent<UITexture>();
		Choose_scene_andian[2] = transform.Find("Panel/ChooseScene_center/Scene3_andian").GetComponent<UITexture>();
		Choose_scene_andian[3] = transform.Find("Panel/ChooseScene_center/Scene4_andian").GetComponent<UITexture>();
		Choose_scene_liangdian = new UITexture[4]; 
		Choose_scene_liangdian[0] = transform.Find("Panel/ChooseScene_center/Scene1_liangdian").GetComponent<UITexture>();
		Choose_scene_liangdian[1] = transform.Find("Panel/ChooseScene_center/Scene2_liangdian").GetComponent<UITexture>();
		Choose_scene_liangdian[2] = transform.Find("Panel/ChooseScene_center/Scene3_liangdian").GetComponent<UITexture>();
		Choose_scene_liangdian[3] = transform.Find("Panel/ChooseScene_center/Scene4_liangdian").GetComponent<UITexture>();
 		Choose_scene_name = transform.Find("Panel/ChooseScene_center/Scene_name_label").GetComponent<UILabel>();
		Choose_levelPassed = transform.Find("Panel/ChooseScene_center/Scene_level_Passed").GetComponent<UILabel>();
		Choose_starGet = transform.Find("Panel/ChooseScene_center/StartGet_count").GetComponent<UILabel>();
		Choose_nextBtn = transform.Find("Panel/ChooseScene_center/Choose_NextBtn").GetComponent<UITexture>();
		Choose_leftBtn = transform.Find("Panel/ChooseScene_center/Choose_LeftBtn").GetComponent<UITexture>();
		Choose_rightBtn = transform.Find("Panel/ChooseScene_center/Choose_RightBtn").GetComponent<UITexture>();
		
		shopScene_Offset = transform.Find("Panel/ShopScene").gameObject;
		shop_notChangeObj = transform.Find("Panel/ShopScene/shop_notChange").gameObject;
		// Six bow display objects, indexed by GameDate.gongShowWhich.
		shop_gongObj = new GameObject[6];
		shop_gongObj[0] = transform.Find("Panel/ShopScene/Gong_01_Obj").gameObject;
		shop_gongObj[1] = transform.Find("Panel/ShopScene/Gong_02_Obj").gameObject;
		shop_gongObj[2] = transform.Find("Panel/ShopScene/Gong_03_Obj").gameObject;
		shop_gongObj[3] = transform.Find("Panel/ShopScene/Gong_04_Obj").gameObject;
		shop_gongObj[4] = transform.Find("Panel/ShopScene/Gong_05_Obj").gameObject;
		shop_gongObj[5] = transform.Find("Panel/ShopScene/Gong_06_Obj").gameObject;
		// Eight arrow display objects, indexed by GameDate.arrowShowWhich.
		shop_jianObj = new GameObject[8];
		shop_jianObj[0] = transform.Find("Panel/ShopScene/jian_01_obj").gameObject;
		shop_jianObj[1] = transform.Find("Panel/ShopScene/jian_02_obj").gameObject;
		shop_jianObj[2] = transform.Find("Panel/ShopScene/jian_03_obj").gameObject;
		shop_jianObj[3] = transform.Find("Panel/ShopScene/jian_04_obj").gameObject;
		shop_jianObj[4] = transform.Find("Panel/ShopScene/jian_05_obj").gameObject;
		shop_jianObj[5] = transform.Find("Panel/ShopScene/jian_06_obj").gameObject;
		shop_jianObj[6] = transform.Find("Panel/ShopScene/jian_07_obj").gameObject;
		shop_jianObj[7] = transform.Find("Panel/ShopScene/jian_08_obj").gameObject;
		shop_quiver = new UITexture[6];
		shop_quiver[0]= transform.Find("Panel/ShopScene/Daoju_01/quiver/quiver0").GetComponent<UITexture>();
		shop_quiver[1]= transform.Find("Panel/ShopScene/Daoju_01/quiver/quiver1").GetComponent<UITexture>();
		shop_quiver[2]= transform.Find("Panel/ShopScene/Daoju_01/quiver/quiver2").GetComponent<UITexture>();
		shop_quiver[3]= transform.Find("Panel/ShopScene/Daoju_01/quiver/quiver3").GetComponent<UITexture>();
		shop_quiver[4]= transform.Find("Panel/ShopScene/Daoju_01/quiver/quiver4").GetComponent<UITexture>();
		shop_quiver[5]= transform.Find("Panel/ShopScene/Daoju_01/quiver/quiver5").GetComponent<UITexture>();
		shop_quiver_level = transform.Find("Panel/ShopScene/Daoju_01/Level_label").GetComponent<UILabel>();
		// Eight item display objects Daoju_04 to Daoju_11, indexed from 0 by
		// GameDate.daoJuShowWhich.
		shop_daojuObj = new GameObject[8];
		shop_daojuObj[0] = transform.Find("Panel/ShopScene/Daoju_04").gameObject;
		shop_daojuObj[1] = transform.Find("Panel/ShopScene/Daoju_05").gameObject;
		shop_daojuObj[2] = transform.Find("Panel/ShopScene/Daoju_06").gameObject;
		shop_daojuObj[3] = transform.Find("Panel/ShopScene/Daoju_07").gameObject;
		shop_daojuObj[4] = transform.Find("Panel/ShopScene/Daoju_08").gameObject;
		shop_daojuObj[5] = transform.Find("Panel/ShopScene/Daoju_09").gameObject;
		shop_daojuObj[6] = transform.Find("Panel/ShopScene/Daoju_10").gameObject;
		shop_daojuObj[7] = transform.Find("Panel/ShopScene/Daoju_11").gameObject;
		shop_jueseObj = new GameObject[2];
		shop_jueseObj[0] = transform.Find("Panel/ShopScene/JueSe_01").gameObject;
		shop_jueseObj[1] = transform.Find("Panel/ShopScene/JueSe_02").gameObject;
		// Role model under JueSe_02; hidden while the gold warning is up on the role tab and shown
		// again when the warning closes.
		shop_jueseCamObj = transform.Find("Panel/ShopScene/JueSe_02/Player").gameObject;
 		shop_gong_an = transform.Find("Panel/ShopScene/shop_gong_an").GetComponent<UITexture>();
		shop_gong_liang = transform.Find("Panel/ShopScene/shop_gong_liang").GetComponent<UITexture>();
		shop_jian_an = transform.Find("Panel/ShopScene/shop_jian_an").GetComponent<UITexture>();
		shop_Jian_liang = transform.Find("Panel/ShopScene/shop_jian_liang").GetComponent<UITexture>();
		shop_daoju_an = transform.Find("Panel/ShopScene/shop_daoju_an").GetComponent<UITexture>();
		shop_daoju_liang = transform.Find("Panel/ShopScene/shop_daoju_liang").GetComponent<UITexture>();
		shop_juese_an = transform.Find("Panel/ShopScene/shop_juese_an").GetComponent<UITexture>();
		shop_juese_liang = transform.Find("Panel/ShopScene/shop_juese_liang").GetComponent<UITexture>();
		shop_buyBtn = transform.Find("Panel/ShopScene/shop_buyBtn").GetComponent<UITexture>();
		shop_priceLabel = transform.Find("Panel/ShopScene/shop_price_label").GetComponent<UILabel>();
		shop_EquipBtn = transform.Find("Panel/ShopScene/shop_equipBtn").GetComponent<UITexture>();
		shop_Equipped = transform.Find("Panel/ShopScene/shop_equipped").GetComponent<UITexture>();
		shop_Upgrade = transform.Find("Panel/ShopScene/shop_UpgradeBtn").GetComponent<UITexture>();
		shop_HighestLevel = transform.Find("Panel/ShopScene/shop_HighestLevel").gameObject;
		shop_Upgrade_dialoge = transform.Find("Panel_dialog/shop_Upgrade_dialoge").gameObject;
		shop_Upgrade_price = transform.Find("Panel_dialog/shop_Upgrade_dialoge/price").GetComponent<UILabel>();
		gong_Information = new GameObject [6];
		gong_Information [0] = transform.Find ("Panel/ShopScene/Gong_01_Introduction").gameObject;
		gong_Information [1] = transform.Find ("Panel/ShopScene/Gong_02_Introduction").gameObject;
		gong_Information [2] = transform.Find ("Panel/ShopScene/Gong_03_Introduction").gameObject;
		gong_Information [3] = transform.Find ("Panel/ShopScene/Gong_04_Introduction").gameObject;
		gong_Information [4] = transform.Find ("Panel/ShopScene/Gong_05_Introduction").gameObject;
		gong_Information [5] = transform.Find ("Panel/ShopScene/Gong_06_Introduction").gameObject;
		gong_center = new GameObject[6];
		// Same paths as shop_gongObj, so these entries are the same objects.
		gong_center[0] = transform.Find ("Panel/ShopScene/Gong_01_Obj").gameObject;
		gong_center[1] = transform.Find ("Panel/ShopScene/Gong_02_Obj").gameObject;
		gong_center[2] = transform.Find ("Panel/ShopScene/Gong_03_Obj").gameObject;
		gong_center[3] = transform.Find ("Panel/ShopScene/Gong_04_Obj").gameObject;
		gong_center[4] = transform.Find ("Panel/ShopScene/Gong_05_Obj").gameObject;
		gong_center[5] = transform.Find ("Panel/ShopScene/Gong_06_Obj").gameObject;
		jian_Information = new GameObject[8];
		jian_Information [0] = transform.Find ("Panel/ShopScene/jian_01_Introduction").gameObject;
		jian_Information [1] = transform.Find ("Panel/ShopScene/jian_02_Introduction").gameObject;
		jian_Information [2] = transform.Find ("Panel/ShopScene/jian_03_Introduction").gameObject;
		jian_Information [3] = transform.Find ("Panel/ShopScene/jian_04_Introduction").gameObject;
		jian_Information [4] = transform.Find ("Panel/ShopScene/jian_05_Introduction").gameObject;
		jian_Information [5] = transform.Find ("Panel/ShopScene/jian_06_Introduction").gameObject;
		jian_Information [6] = transform.Find ("Panel/ShopScene/jian_07_Introduction").gameObject;
		jian_Information [7] = transform.Find ("Panel/ShopScene/jian_08_Introduction").gameObject;
		jian_center = new GameObject[8];
		// Arrow models are children of the arrow display objects.
		jian_center[0] = transform.Find ("Panel/ShopScene/jian_01_obj/jian1").gameObject;
		jian_center[1] = transform.Find ("Panel/ShopScene/jian_02_obj/jian2").gameObject;
		jian_center[2] = transform.Find ("Panel/ShopScene/jian_03_obj/jian3").gameObject;
		jian_center[3] = transform.Find ("Panel/ShopScene/jian_04_obj/jian4").gameObject;
		jian_center[4] = transform.Find ("Panel/ShopScene/jian_05_obj/jian5").gameObject;
		jian_center[5] = transform.Find ("Panel/ShopScene/jian_06_obj/jian6").gameObject;
		jian_center[6] = transform.Find ("Panel/ShopScene/jian_07_obj/jian7").gameObject;
		jian_center[7] = transform.Find ("Panel/ShopScene/jian_08_obj/jian8").gameObject;
		daoju_Information = new GameObject[8];
		daoju_Information [0] = transform.Find ("Panel/ShopScene/Daoju_04_Introduction").gameObject;
		daoju_Information [1] = transform.Find ("Panel/ShopScene/Daoju_05_Introduction").gameObject;
		daoju_Information [2] = transform.Find ("Panel/ShopScene/Daoju_06_Introduction").gameObject;
		daoju_Information [3] = transform.Find ("Panel/ShopScene/Daoju_07_Introduction").gameObject;
		daoju_Information [4] = transform.Find ("Panel/ShopScene/Daoju_08_Introduction").gameObject;
		daoju_Information [5] = transform.Find ("Panel/ShopScene/Daoju_09_Introduction").gameObject;
		daoju_Information [6] = transform.Find ("Panel/ShopScene/Daoju_10_Introduction").gameObject;
		daoju_Information [7] = transform.Find ("Panel/ShopScene/Daoju_11_Introduction").gameObject;
		daoju_center = new GameObject[8];
		// The first three items use named model children; the other five use a child called model.
		daoju_center[0] = transform.Find ("Panel/ShopScene/Daoju_04/Flamestrike").gameObject;
		daoju_center[1] = transform.Find ("Panel/ShopScene/Daoju_05/Sky Lighting").gameObject;
		daoju_center[2] = transform.Find ("Panel/ShopScene/Daoju_06/Light of Woods").gameObject;
		daoju_center[3] = transform.Find ("Panel/ShopScene/Daoju_07/model").gameObject;
		daoju_center[4] = transform.Find ("Panel/ShopScene/Daoju_08/model").gameObject;
		daoju_center[5] = transform.Find ("Panel/ShopScene/Daoju_09/model").gameObject;
		daoju_center[6] = transform.Find ("Panel/ShopScene/Daoju_10/model").gameObject;
		daoju_center[7] = transform.Find ("Panel/ShopScene/Daoju_11/model").gameObject;
		juese_Information = new GameObject [2];
		juese_Information [0] = transform.Find ("Panel/ShopScene/JueSe_01_Introduction").gameObject;
		juese_Information [1] = transform.Find ("Panel/ShopScene/JueSe_02_Introduction").gameObject;
		juese_center = new GameObject[2];
		juese_center[0] = transform.Find ("Panel/ShopScene/JueSe_01").gameObject;
		juese_center[1] = transform.Find ("Panel/ShopScene/JueSe_02").gameObject;
		daily_blackbg = transform.Find ("Panel_DailyLoad/blackbg/Texture").gameObject;
		daily_colliderBg = transform.Find ("Panel_DailyLoad/blackbg/Collider").gameObject;	
		
		daily_offset = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade").gameObject;
		// The tween stays disabled until showDaily configures and plays it.
		dailyTp = daily_offset.GetComponent<TweenPosition>();
		dailyTp.enabled = false;
		
		day01 = new GameObject[2];
		day01[0] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_01_weiling").gameObject;
		day01[1] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_01_yiling").gameObject;
		
		day02 = new GameObject[2];
		day02[0] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_02_weiling").gameObject;
		day02[1] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_02_yiling").gameObject;
		
		day03 = new GameObject[2];
		day03[0] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_03_weiling").gameObject;
		day03[1] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_03_yiling").gameObject;
		
		day04 = new GameObject[2];
		day04[0] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_04_weiling").gameObject;
		day04[1] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_04_yiling").gameObject;
		
		day05 = new GameObject[2];
		day05[0] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_05_weiling").gameObject;
		day05[1] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_05_yiling").gameObject;
		
		day06 = new GameObject[2];
		day06[0] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_06_weiling").gameObject;
		day06[1] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_06_yiling").gameObject;
		
		day07 = new GameObject[2];
		day07[0] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_07_weiling").gameObject;
		day07[1] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_07_yiling").gameObject;
		
		hongdian = new GameObject[7];
		hongdian[0] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/hongdian1").gameObject;
		hongdian[1] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/hongdian2").gameObject;
		hongdian[2] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/hongdian3").gameObject;
		hongdian[3] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/hongdian4").gameObject;
		hongdian[4] =  transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/hongdian5").gameObject;
		hongdian[5] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/hongdian6").gameObject;
		hongdian[6] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/hongdian7").gameObject;
		
		
		btn = new GameObject[7];
		// Each claim button sits inside its day's ScaleChange object, which sits inside the day's
		// _weiling object.
		btn[0] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_01_weiling/ScaleChange1/btn1").gameObject;
		btn[1] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_02_weiling/ScaleChange2/btn2").gameObject;
		btn[2] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_03_weiling/ScaleChange3/btn3").gameObject;
		btn[3] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_04_weiling/ScaleChange4/btn4").gameObject;
		btn[4] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_05_weiling/ScaleChange5/btn5").gameObject;
		btn[5] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_06_weiling/ScaleChange6/btn6").gameObject;
		btn[6] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_07_weiling/ScaleChange7/btn7").gameObject;
		
		ScaleChange = new GameObject[7];
		ScaleChange[0] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_01_weiling/ScaleChange1").gameObject;
		ScaleChange[1] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_02_weiling/ScaleChange2").gameObject;
		ScaleChange[2] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_03_weiling/ScaleChange3").gameObject;
		ScaleChange[3] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_04_weiling/ScaleChange4").gameObject;
		ScaleChange[4] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_05_weiling/ScaleChange5").gameObject;
		ScaleChange[5] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_06_weiling/ScaleChange6").gameObject;
		ScaleChange[6] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_07_weiling/ScaleChange7").gameObject;
		
		challgengeModeOffset = transform.Find("Panel/ChallengeMode").gameObject;
		enemyOffset = transform.Find("Panel/ChallengeMode/enemyAnimation").gameObject;
		// Tween on the enemy picture holder, replayed on each challenge level change.
		tp_challenge = enemyOffset.GetComponent<TweenPosition>();
		showWhichEnemy = new UITexture[5];
		showWhichEnemy[0] = transform.Find("Panel/ChallengeMode/enemyAnimation/showWhichEnemy1").GetComponent<UITexture>();
		showWhichEnemy[1] = transform.Find("Panel/ChallengeMode/enemyAnimation/showWhichEnemy2").GetComponent<UITexture>();
		showWhichEnemy[2] = transform.Find("Panel/ChallengeMode/enemyAnimation/showWhichEnemy3").GetComponent<UITexture>();
		showWhichEnemy[3] = transform.Find("Panel/ChallengeMode/enemyAnimation/showWhichEnemy4").GetComponent<UITexture>();
		showWhichEnemy[4] = transform.Find("Panel/ChallengeMode/enemyAnimation/showWhichEnemy5").GetComponent<UITexture>();
		challengeLevel = transform.Find("Panel/ChallengeMode/level").GetComponent<UILabel>();
		challengeLevelTex = new GameObject[5];
		challengeLevelTex[0] = transform.Find("Panel/ChallengeMode/levelTex01").gameObject;
		challengeLevelTex[1] = transform.Find("Panel/ChallengeMode/levelTex02").gameObject;
		challengeLevelTex[2] = transform.Find("Panel/ChallengeMode/levelTex03").gameObject;
		challengeLevelTex[3] = transform.Find("Panel/ChallengeMode/levelTex04").gameObject;
		challengeLevelTex[4] = transform.Find("Panel/ChallengeMode/levelTex05").gameObject;
		challengePlayBtn = transform.Find("Panel/ChallengeMode/playBtn").GetComponent<UITexture>();
		challengeLock = transform.Find("Panel/ChallengeMode/Lock").gameObject;
		challengeRequireLabel = transform.Find("Panel/ChallengeMode/RequireLabel").GetComponent<UILabel>();
 		
		// Warning panel; it is shown and hidden by moving it, not by deactivating it.
		goldWarning_offset = transform.Find("Panel_WarningGoldIsNotEnough/goldWarning/goldWarningoffset").gameObject;
		
		nan = transform.Find("Panel/ChallengeMode/nan").gameObject;
		nv = transform.Find("Panel/ChallengeMode/nv").gameObject;
	}
	
	/// <summary>
	/// Resets the audio controller once the Awake calls have run.
	/// </summary>
	void Start () {
		AudioCtroller.instance.reset();
	}
	
	void loadAudio(){
		Application.LoadLevelAdditiveAsync ("Scene_audio");
	}
	
	#endregion
	
	
	/// <summary>
	/// Escape is handled in priority order: daily panel, then gold warning, then upgrade dialog,
	/// and only when none is open does it act on the current screen. One press closes at most one
	/// layer.
	/// </summary>
	void Update () {
		
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(flag_showDailyLoad){
				escapeDaily(GameDate.showWhichDay);
				
 				flag_showDailyLoad = false;
			}
			
			else if (flag_goldWarning){
				hideWaringGoldIsNotEnoughEscape();
 				flag_goldWarning = false;
			}
			else if (flag_showUpdateQuiverLevel){
				shop_upgrade_EscapeClose();

 				// shop_upgrade_EscapeClose hides the dialog only, so the flag is cleared here.
 				flag_showUpdateQuiverLevel = false;
			}
			else{
				switch(showWhichSceneLabel){
				
				case "loading_scene":
					break;
				
				// Escape on the main menu opens the quit dialog instead of quitting.
				case "main_scene":
					if(SceneFadeIn.instance){
						SceneFadeIn.instance.reset(0.04f);
					}
					Quit_offset.SetActiveRecursively(true);
					showWhichSceneLabel = "quit_scene";
					break;
				
				// Challenge, scene chooser, level chooser and shop all step back through
				// choose_escapse.
				case "challenge":
					choose_escapse();
					break;
				
				case "option_scene":
					option_closeEsacpe();
					break;
					
				case "quit_scene":
					quit_escape();
					break;
					
				case "choose_scene":
					choose_escapse();
					break;
				case "level_choose":
					choose_escapse();
					break;
				case "shop_scene":
					choose_escapse();
					break;
				}
			}
		}
		
  		// Draws the bar from flag_displayjindu. Example: at 45 the texture shows the left 0.45 of
  		// its UV range and is scaled to 392 * 0.45 = 176.4 wide and 31 high.
  		if(sceneToload)
		{
			loading_jinduliang.uvRect = new Rect(0f, 0f, flag_displayjindu/100.0f, 1f);
			loading_jinduliang.transform.localScale = new Vector3(392*flag_displayjindu/100.0f, 31, 1f);
		}
		
		// Waits for the pose clip to end on the role at GameDate.jueseShowWhich, then switches
		// that role to the looping idle clip and stops polling.
		if(flag_checkRoleAnimation)
		{
			if(!juese_center[GameDate.jueseShowWhich].transform.Find("Player").GetComponent<Animation>().IsPlaying("zhanshiposs"))
			{
				juese_center[GameDate.jueseShowWhich].transform.Find("Player").GetComponent<Animation>()["zhanshihuxi"].wrapMode = WrapMode.Loop;
				juese_center[GameDate.jueseShowWhich].transform.Find("Player").GetComponent<Animation>().Play("zhanshihuxi");
				flag_checkRoleAnimation = false;
			}
		}
	}
	
#region DailyLoad_Code
	
	//////////////////////////////////Choose_Day/////////////////////////////////////
	
	public void showDaily(){
		// Opens the daily panel: the collider background goes on first to block input, the black
		// backdrop follows 0.35 s later, and the tween slides the panel from y 1000 to 0 over 1 s.
		daily_colliderBg.gameObject.SetActive(true);
		StartCoroutine("delayShowBlack");
		dailyTp.enabled = true;
		dailyTp.Reset ();
		dailyTp.duration = 1f;
		dailyTp.from = new Vector3 (0f, 1000f, 0f);
		dailyTp.to = new Vector3 (0f, 0f, 0f);
		dailyTp.Play (true);

		//enable collider
		if(GameDate.whetherContinuousLanding){
			switch(GameDate.showWhichDay){
			case 1:
				enableColliderAnimator(0);
				
				day01[0].gameObject.SetActive(true);
				day01[1].gameObject.SetActive(false);
				hongdian[0].gameObject.SetActive(true);
				day02[0].gameObject.SetActive(true);
				day02[1].gameObject.SetActive(false);
				hongdian[1].gameObject.SetActive(false);
				day03[0].gameObject.SetActive(true);
				day03[1].gameObject.SetActive(false);
				hongdian[2].gameObject.SetActive(false);
				day04[0].gameObject.SetActive(true);
				day04[1].gameObject.SetActive(false);
				hongdian[3].gameObject.SetActive(false);
				day05[0].gameObject.SetActive(true);
				day05[1].gameObject.SetActive(false);
				hongdian[4].gameObject.SetActive(false);
				day06[0].gameObject.SetActive(true);
				day06[1].gameObject.SetActive(false);
				hongdian[5].gameObject.SetActive(false);
				day07[0].gameObject.SetActive(true);
				day07[1].gameObject.SetActive(false);
				hongdian[6].gameObject.SetActive(false);
 				break;
			case 2:
				enableColliderAnimator(1);
				
				day01[0].gameObject.SetActive(false);
				day01[1].gameObject.SetActive(true);
				hongdian[0].gameObject.SetActive(false);
				day02[0].gameObject.SetActive(true);
				day02[1].gameObject.SetActive(false);
				hongdian[1].gameObject.SetActive(true);
				day03[0].gameObject.SetActive(true);
				day03[1].gameObject.SetActive(false);
				hongdian[2].gameObject.SetActive(false);
				day04[0].gameObject.SetActive(true);
				day04[1].gameObject.SetActive(false);
				hongdian[3].gameObject.SetActive(false);
				day05[0].gameObject.SetActive(true);
				day05[1].gameObject.SetActive(false);
				hongdian[4].gameObject.SetActive(false);
				day06[0].gameObject.SetActive(true);
				day06[1].gameObject.SetActive(false);
				hongdian[5].gameObject.SetActive(false);
				day07[0].gameObject.SetActive(true);
				day07[1].gameObject.SetActive(false);
				hongdian[6].gameObject.SetActive(false);
 				break;
			case 3:
				enableColliderAnimator(2);
				
				day01[0].gameObject.SetActive(false);
				day01[1].gameObject.SetActive(true);
				hongdian[0].gameObject.SetActive(false);
				day02[0].gameObject.SetActive(false);
				day02[1].gameObject.SetActive(true);
				hongdian[1].gameObject.SetActive(false);
				day03[0].gameObject.SetActive(true);
				day03[1].gameObject.SetActive(false);
				hongdian[2].gameObject.SetActive(true);
				day04[0].gameObject.SetActive(true);
				day04[1].gameObject.SetActive(false);
				hongdian[3].gameObject.SetActive(false);
				day05[0].gameObject.SetActive(true);
				day05[1].gameObject.SetActive(false);
				hongdian[4].gameObject.SetActive(false);
				day06[0].gameObject.SetActive(true);
				day06[1].gameObject.SetActive(false);
				hongdian[5].gameObject.SetActive(false);
				day07[0].gameObject.SetActive(true);
				day07[1].gameObject.SetActive(false);
				hongdian[6].gameObject.SetActive(false);
 				break;
			case 4:
				enableColliderAnimator(3);
				
				day01[0].gameObject.SetActive(false);
				day01[1].gameObject.SetActive(true);
				hongdian[0].gameObject.SetActive(false);
				day02[0].gameObject.SetActive(false);
				day02[1].gameObject.SetActive(true);
				hongdian[1].gameObject.SetActive(false);
				day03[0].gameObject.SetActive(false);
				day03[1].gameObject.SetActive(true);
				hongdian[2].gameObject.SetActive(false);
				day04[0].gameObject.SetActive(true);
				day04[1].gameObject.SetActive(false);
				hongdian[3].gameObject.SetActive(true);
				day05[0].gameObject.SetActive(true);
				day05[1].gameObject.SetActive(false);
				hongdian[4].gameObject.SetActive(false);
				day06[0].gameObject.SetActive(true);
				day06[1].gameObject.SetActive(false);
				hongdian[5].gameObject.SetActive(false);
				day07[0].gameObject.SetActive(true);
				day07[1].gameObject.SetActive(false);
				hongdian[6].gameObject.SetActive(false);
				
 				break;
			case 5:
				enableColliderAnimator(4);
				
				day01[0].gameObject.SetActive(false);
				day01[1].gameObject.SetActive(true);
				hongdian[0].gameObject.SetActive(false);
				day02[0].gameObject.SetActive(false);
				day02[1].gameObject.SetActive(true);
				hongdian[1].gameObject.SetActive(false);
				day03[0].gameObject.SetActive(false);
				day03[1].gameObject.SetActive(true);
				hongdian[2].gameObject.SetActive(false);
				day04[0].gameObject.SetActive(false);
				day04[1].gameObject.SetActive(true);
				hongdian[3].gameObject.SetActive(false);
				day05[0].gameObject.SetActive(true);
				day05[1].gameObject.SetActive(false);
				hongdian[4].gameObject.SetActive(true);
				day06[0].gameObject.SetActive(true);
				day06[1].gameObject.SetActive(false);
				hongdian[5].gameObject.SetActive(false);
				day07[0].gameObject.SetActive(true);
				day07[1].gameObject.SetActive(false);
				hongdian[6].gameObject.SetActive(false);
 				break;
			case 6:
				enableColliderAnimator(5);
				
				day01[0].gameObject.SetActive(false);
				day01[1].gameObject.SetActive(true);
				hongdian[0].gameObject.SetActive(false);
				day02[0].gameObject.SetActive(false);
				day02[1].gameObject.SetActive(true);
				hongdian[1].gameObject.SetActive(false);
				day03[0].gameObject.SetActive(false);
				day03[1].gameObject.SetActive(true);
				hongdian[2].gameObject.SetActive(false);
				day04[0].gameObject.SetActive(false);
				day04[1].gameObject.SetActive(true);
				hongdian[3].gameObject.SetActive(false);
				day05[0].gameObject.SetActive(false);
				day05[1].gameObject.SetActive(true);
				hongdian[4].gameObject.SetActive(false);
				day06[0].gameObject.SetActive(true);
				day06[1].gameObject.SetActive(false);
				hongdian[5].gameObject.SetActive(true);
				day07[0].gameObject.SetActive(true);
				day07[1].gameObject.SetActive(false);
				hongdian[6].gameObject.SetActive(false);
 				break;
			case 7:
				enableColliderAnimator(6);
				
				day01[0].gameObject.SetActive(false);
				day01[1].gameObject.SetActive(true);
				hongdian[0].gameObject.SetActive(false);
				day02[0].gameObject.SetActive(false);
				day02[1].gameObject.SetActive(true);
				hongdian[1].gameObject.SetActive(false);
				day03[0].gameObject.SetActive(false);
				day03[1].gameObject.SetActive(true);
				hongdian[2].gameObject.SetActive(false);
				day04[0].gameObject.SetActive(false);
				day04[1].gameObject.SetActive(true);
				hongdian[3].gameObject.SetActive(false);
				day05[0].gameObject.SetActive(false);
				day05[1].gameObject.SetActive(true);
				hongdian[4].gameObject.SetActive(false);
				day06[0].gameObject.SetActive(false);
				day06[1].gameObject.SetActive(true);
				hongdian[5].gameObject.SetActive(false);
				day07[0].gameObject.SetActive(true);
				day07[1].gameObject.SetActive(false);
				hongdian[6].gameObject.SetActive(true);
				break;
			}
		}else{
			enableColliderAnimator(0);
			
			day01[0].gameObject.SetActive(true);
			day01[1].gameObject.SetActive(false);
			hongdian[0].gameObject.SetActive(true);
			day02[0].gameObject.SetActive(true);
			day02[1].gameObject.SetActive(false);
			hongdian[1].gameObject.SetActive(false);
			day03[0].gameObject.SetActive(true);
			day03[1].gameObject.SetActive(false);
			hongdian[2].gameObject.SetActive(false);
			day04[0].gameObject.SetActive(true);
			day04[1].gameObject.SetActive(false);
			hongdian[3].gameObject.SetActive(false);
			day05[0].gameObject.SetActive(true);
			day05[1].gameObject.SetActive(false);
			hongdian[4].gameObject.SetActive(false);
			day06[0].gameObject.SetActive(true);
			day06[1].gameObject.SetActive(false);
			hongdian[5].gameObject.SetActive(false);
			day07[0].gameObject.SetActive(true);
			day07[1].gameObject.SetActive(false);
			hongdian[6].gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Coroutine started by name from showDaily; shows the black backdrop after the delay so it
	/// appears while the panel slides in.
	/// </summary>
	IEnumerator delayShowBlack()
    {
        yield return new WaitForSeconds(0.35f);
		daily_blackbg.gameObject.SetActive(true);
    }
	
	/// <summary>
	/// Disables the collider of every claim button except index num and destroys the TweenScale on
	/// every other ScaleChange object, so only today's button can be tapped and keeps animating.
	/// Nothing here recreates a destroyed tween, so it stays gone for the life of this scene.
	/// </summary>
	public void enableColliderAnimator(int num){
		for(int i=0;i<7;i++){
			if(i!=num){
				btn[i].GetComponent<BoxCollider>().enabled = false;
				if(ScaleChange[i].GetComponent<TweenScale>()!=null){
					Destroy(ScaleChange[i].GetComponent<TweenScale>());
				}
			}
		}
	}
	
	
	/////click colseDailyBtn///////////////////
	
	public void colseDailyBtnClick(){
		// Claims the reward if it is not claimed yet, then slides the panel out after 0.5 s;
		// Invoke finds hideDaily by name.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		colseDaily(GameDate.showWhichDay);
		Invoke("hideDaily",0.5f);
	}
	
	/// <summary>
	/// Grants the reward for whichDay unless a day button already did. It clears the first-start
	/// flag, stores the landing day, advances the stored day to whichDay+1 and adds 100 * whichDay
	/// gold. Example: day 4 adds 400 gold and saves day 5. A day outside 1 to 7 still saves the
	/// flags and the next day but adds no gold.
	/// </summary>
	public void colseDaily(int whichDay){
 		
		if(!whetherLvBtnClicked){
			AudioCtroller.instance.playClip(AudioName._audiodailyCoins);
 			GameDate.saveEveryDayFirstStart(false);
			GameDate.saveLastDayLanding();
			GameDate.saveShowWhichDay(whichDay+1);
			
			switch(whichDay){
			case 1:
 				GameDate.saveGoldCount(GameDate.goldCount+100);
				day01[0].gameObject.SetActive(false);
				day01[1].gameObject.SetActive(true);
				hongdian[0].gameObject.SetActive(false);
				break;
			case 2:
 				GameDate.saveGoldCount(GameDate.goldCount+200);
				day02[0].gameObject.SetActive(false);
				day02[1].gameObject.SetActive(true);
				hongdian[1].gameObject.SetActive(false);
				break;
			case 3:
 				GameDate.saveGoldCount(GameDate.goldCount+300);
				day03[0].gameObject.SetActive(false);
				day03[1].gameObject.SetActive(true);
				hongdian[2].gameObject.SetActive(false);
				break;
			case 4:
 				GameDate.saveGoldCount(GameDate.goldCount+400);
				day04[0].gameObject.SetActive(false);
				day04[1].gameObject.SetActive(true);
				hongdian[3].gameObject.SetActive(false);
				break;
			case 5:
 				GameDate.saveGoldCount(GameDate.goldCount+500);
				day05[0].gameObject.SetActive(false);
				day05[1].gameObject.SetActive(true);
				hongdian[4].gameObject.SetActive(false);
				break;
			case 6:
 				GameDate.saveGoldCount(GameDate.goldCount+600);
				day06[0].gameObject.SetActive(false);
				day06[1].gameObject.SetActive(true);
				hongdian[5].gameObject.SetActive(false);
				break;
			case 7:
 				GameDate.saveGoldCount(GameDate.goldCount+700);
				day07[0].gameObject.SetActive(false);
				day07[1].gameObject.SetActive(true);
				hongdian[6].gameObject.SetActive(false);
				break;
			
			}
			
			// Reloads the gold count after the save.
			GameDate.readGoldCount ();
		}
	}
	
	/// <summary>
	/// Removes both backdrops at once and slides the panel back up to y 1000 over 0.4 s.
	/// </summary>
	public void hideDaily(){
		daily_blackbg.gameObject.SetActive(false);
		daily_colliderBg.gameObject.SetActive(false);
		
		dailyTp.Reset ();
		dailyTp.duration = 0.4f;
		dailyTp.from = new Vector3 (0f, 0f, 0f);
		dailyTp.to = new Vector3 (0f, 1000f, 0f);
		dailyTp.Play (true);
		flag_showDailyLoad = false;
	}
	
	//连续登录奖励按钮点击
	public void dailyLaingLvBtnClick(int num){
		whetherLvBtnClicked = true;
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		AudioCtroller.instance.playClip(AudioName._audiodailyCoins);
 		GameDate.saveEveryDayFirstStart(false);
		GameDate.saveLastDayLanding();
		GameDate.saveShowWhichDay(num+1);
		
		switch(num){
			case 1:
 				GameDate.saveGoldCount(GameDate.goldCount+100);
				day01[0].gameObject.SetActive(false);
				day01[1].gameObject.SetActive(true);
				hongdian[0].gameObject.SetActive(false);
	 			break;
			case 2:
 				GameDate.saveGoldCount(GameDate.goldCount+200);
				day02[0].gameObject.SetActive(false);
				day02[1].gameObject.SetActive(true);
				hongdian[1].gameObject.SetActive(false);
				break;
			case 3:
 				GameDate.saveGoldCount(GameDate.goldCount+300);
				day03[0].gameObject.SetActive(false);
				day03[1].gameObject.SetActive(true);
				hongdian[2].gameObject.SetActive(false);
				break;
			case 4:
 				GameDate.saveGoldCount(GameDate.goldCount+400);
				day04[0].gameObject.SetActive(false);
				day04[1].gameObject.SetActive(true);
				hongdian[3].gameObject.SetActive(false);
				break;
			case 5:
 				GameDate.saveGoldCount(GameDate.goldCount+500);
				day05[0].gameObject.SetActive(false);
				day05[1].gameObject.SetActive(true);
				hongdian[4].gameObject.SetActive(false);
				break;
			case 6:
 				GameDate.saveGoldCount(GameDate.goldCount+600);
				day06[0].gameObject.SetActive(false);
				day06[1].gameObject.SetActive(true);
				hongdian[5].gameObject.SetActive(false);
				break;
			case 7:
 				GameDate.saveGoldCount(GameDate.goldCount+700);
				day07[0].gameObject.SetActive(false);
				day07[1].gameObject.SetActive(true);
				hongdian[6].gameObject.SetActive(false);
				break;
			default:
				break;
			}
		
			GameDate.readGoldCount();
			Invoke("hideDaily",0.5f);
			
	}
	
	
	/// <summary>
	/// Escape path: claims for the stored day, whatever num is, then hides the panel.
	/// </summary>
	public void escapeDaily(int num){
		colseDaily(GameDate.showWhichDay);
		Invoke("hideDaily",0.5f);
	}
	
#endregion

#region Main_Code

	////////////////////////main_showClick////////////////////
	
	public void main_NormalBtnClick(){
		if(SceneFadeIn.instance){
			SceneFadeIn.instance.reset(0.04f);
		}
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Main_offset1.SetActive(false);
		Main_offset2.SetActive(false);
		Main_offset3.SetActive(false);
		Choose_fanhuiBtn.gameObject.SetActive(true);
		Choose_shopBtn.gameObject.SetActive(true);
		Choose_jinbi.gameObject.SetActive(true);
		Choose_jinbi_label.gameObject.SetActive(true);
		Choose_jinbi_label.text = GameDate.goldCount.ToString();
		Choose_shanglandi.gameObject.SetActive(true);
		Choose_heidi.gameObject.SetActive(true);
		Choose_bg.gameObject.SetActive(true);
		Choose_sceneLock.gameObject.SetActive(false);
		Choose_centerObj.gameObject.SetActiveRecursively(true);
		changeSceneTex();
		change_LabelText();
		judge_SceneLock();
		changeLiangdian_Andian();
		
		showWhichSceneLabel = "choose_scene";
		
		// Mode codes passed to internalModeChooseClick in this class: 1 here, 2 score challenge, 3
		// two players, 4 challenge.
		GameDate.internalClickNormal();
		GameDate.internalModeChooseClick (1);
	}
	/// <summary>
	/// Activates the whole option panel, then hides the Off object of each setting that is on and
	/// the On object of each setting that is off.
	/// </summary>
	public void main_OptionBtnClick(){
		if(SceneFadeIn.instance){
			SceneFadeIn.instance.reset(0.04f);
		}
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Option_offset.SetActiveRecursively(true);
		if(GameDate.soundOn){
			Option_soundOff.SetActiveRecursively(false);
 		}
		else{
			Option_soundOn.SetActiveRecursively(false);
		}
		if(GameDate.musicOn){
			Option_musicOff.SetActiveRecursively(false);
		}
		else{
			Option_musicOn.SetActiveRecursively(false);
		}
		showWhichSceneLabel = "option_scene";
	}
	public void main_MoregamesBtnClick(){
	}
	
	public void main_ChallengeBtnClick(){
		if(SceneFadeIn.instance){
			SceneFadeIn.instance.reset(0.04f);
		}
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		challenge_show();
		GameDate.internalClickChallenge();
		GameDate.internalModeChooseClick (4);
	}
	
	public void main_RateBtnClick(){
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Advertisement.Instance.ShowRateApp();
	}
	/// <summary>
	/// Starts the tutorial: tutorial flag, scene 0 saved, level 1, then the loading bar and the
	/// load of that scene.
	/// </summary>
	public void main_HelpBtnClick(){
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		AudioCtroller.instance.stopClip(AudioName._audiomainMenuBgMusic);
		GameDate.is_Tutorial = true;
		GameDate.saveShowWhichScene(0);
		GameDate.whichLevel = 1;
		showLoading();
		sceneToload = true;
		
		// Only the first request in this menu visit starts the coroutine.
		if(sceneLoadOnce){
			StartCoroutine(loadScene());
			sceneLoadOnce = false;
		}
		
		Advertisement.Instance.HideAdmobBar();
		
	}
	/// <summary>
	/// Hides the main menu and opens the shop; showShop records "main_scene" as the return screen.
	/// </summary>
	public void main_ShopBtnClick(){
		Main_offset1.SetActive(false);
		Main_offset2.SetActive(false);
		Main_offset3.SetActive(false);
		showShop();
	}
	
	/// <summary>
	/// Score challenge loads Scene1 at level 1, since loadScene sends any mode flag there; the
	/// score controller state is reset before loading.
	/// </summary>
	public void main_ChallengeScoreModeBtnClick(){
		AudioCtroller.instance.stopClip(AudioName._audiomainMenuBgMusic);
		
		GameController.whetherChallengeScoreModeOn = true;
		GameDate.whichLevel = 1;
		ChallengeScoreModeController.resetVar();
		showLoading();
		sceneToload = true;
		
		if(sceneLoadOnce){
			StartCoroutine(loadScene());
			sceneLoadOnce = false;
		}
		
		Advertisement.Instance.HideAdmobBar();
		
		GameDate.internalModeChooseClick (2);
	}
	/// <summary>
	/// Two-player mode, also Scene1 at level 1.
	/// </summary>
	public void main_PlayerChallengeModeBtnClick(){
		AudioCtroller.instance.stopClip(AudioName._audiomainMenuBgMusic);
		
		GameController.whetherTwoPlayerModeOn = true;
		GameDate.whichLevel = 1;
		showLoading();
		sceneToload = true;
		
		if(sceneLoadOnce){
			StartCoroutine(loadScene());
			sceneLoadOnce = false;
		}
		
		Advertisement.Instance.HideAdmobBar();
		
		GameDate.internalModeChooseClick (3);
	}

#endregion

#region Option_Code

	/// <summary>
	/// Escape close of the option panel; unlike the close button it plays no click sound.
	/// </summary>
	private void option_closeEsacpe(){
		Option_offset.SetActive(false);
		showWhichSceneLabel = "main_scene";
	}
	
	public void option_closeBtnClick(){
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Option_offset.SetActive(false);
		showWhichSceneLabel = "main_scene";
	}
	/// <summary>
	/// Tapping the On object turns music off: the Off object appears, the setting is saved as false
	/// and the menu music stops.
	/// </summary>
	public void option_MusicOnClick(){
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Option_musicOn.SetActiveRecursively(false);
		Option_musicOff.SetActiveRecursively(true);
		GameDate.saveMusic(false);
		AudioCtroller.instance.stopClip(AudioName._audiomainMenuBgMusic);
	}
	/// <summary>
	/// Reverse of option_MusicOnClick: music is saved as on and the menu music starts.
	/// </summary>
	public void option_MusicOffClick(){
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Option_musicOff.SetActiveRecursively(false);
		Option_musicOn.SetActiveRecursively(true);
		GameDate.saveMusic(true);
 		AudioCtroller.instance.playClip(AudioName._audiomainMenuBgMusic);
	}
	/// <summary>
	/// Turns sound off; no click sound is played here, matching the new setting.
	/// </summary>
	public void option_SoundOnClick(){
		Option_soundOn.SetActiveRecursively(false);
		Option_soundOff.SetActiveRecursively(true);
		GameDate.saveSound(false);
	}
	/// <summary>
	/// Turns sound on and then plays the click, so the click follows the new setting.
	/// </summary>
	public void option_SoundOffClick(){
		Option_soundOff.SetActiveRecursively(false);
		Option_soundOn.SetActiveRecursively(true);
		GameDate.saveSound(true);
		AudioCtroller.instance.playClip(AudioName._audiobutton);
	}
	
	
#endregion
	
#region Challenge_Code

	////////////////////////挑战模式/////////////////////

	public void challenge_show(){
		Advertisement.Instance.HideAdmobBar();
		CloseAllMainScene();
		ShowUpBar();
		Choose_heidi.gameObject.SetActive(true);
		Choose_bg.gameObject.SetActive(true);
		showWhichSceneLabel = "challenge";
		GameObject.Find("ChallengeLevelChooseUI").transform.Find("Camera_ChallengeLevelChoose").gameObject.SetActive(true);
		 
		// Left empty, so no challenge level is locked.
		challengeLockJudge();
	}

	private void CloseAllMainScene(){
		Main_offset1.SetActive(false);
		Main_offset2.SetActive(false);
		Main_offset3.SetActive(false);
 	}
	
	private void ShowUpBar(){
		Choose_fanhuiBtn.gameObject.SetActive(true);
		Choose_shopBtn.gameObject.SetActive(true);
		Choose_jinbi.gameObject.SetActive(true);
		Choose_jinbi_label.gameObject.SetActive(true);
		Choose_jinbi_label.text = GameDate.goldCount.ToString();
		Choose_shanglandi.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Closes the challenge screen and its top bar and brings back the main menu and the banner ad.
	/// </summary>
	public void challenge_hide(){
		Advertisement.Instance.ShowAdmobBar();
		
		challgengeModeOffset.SetActive(false);
		Choose_fanhuiBtn.gameObject.SetActive(false);
		Choose_shopBtn.gameObject.SetActive(false);
		Choose_jinbi.gameObject.SetActive(false);
		Choose_jinbi_label.gameObject.SetActive(false);
		Choose_shanglandi.gameObject.SetActive(false);
		Choose_heidi.gameObject.SetActive(false);
		Choose_bg.gameObject.SetActive(false);
		Main_offset1.SetActive(true);
		Main_offset2.SetActive(true);
		Main_offset3.SetActive(true);
	}

	/// <summary>
	/// Steps the challenge level down by one, replays the enemy tween and redraws enemy, label and
	/// badge. Any bounds on the level are left to GameDate.saveChallengeModeLevel.
	/// </summary>
	public void challenge_leftBtnClick(){
		AudioCtroller.instance.playClip(AudioName._audiochallengeLevelChange);
		tp_challenge.Reset ();
		tp_challenge.Play (true);
		
		GameDate.saveChallengeModeLevel(GameDate.ChallengeModeLevel-1);
		challengeChangeEnemyTex();
		challenge_levelTextChange();
 		challengeLockJudge();
	}
	/// <summary>
	/// Same as challenge_leftBtnClick, one level up.
	/// </summary>
	public void challenge_rightBtnClick(){
		AudioCtroller.instance.playClip(AudioName._audiochallengeLevelChange);
		tp_challenge.Reset ();
		tp_challenge.Play (true);
		
		GameDate.saveChallengeModeLevel(GameDate.ChallengeModeLevel+1);
		challengeChangeEnemyTex();
		challenge_levelTextChange();
		challengeLockJudge();
	}
	
	/// <summary>
	/// Starts challenge play: level 1 and the challenge flag, so loadScene picks Scene1.
	/// </summary>
	public void challenge_playBtnClick(){
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		AudioCtroller.instance.stopClip(AudioName._audiomainMenuBgMusic);
		
		GameDate.whichLevel = 1;
		GameController.whetherChallengeModeOn = true;
		showLoading();
		sceneToload = true;
		
		if(sceneLoadOnce){
			StartCoroutine(loadScene());
			sceneLoadOnce = false;
		}
		
		Advertisement.Instance.HideAdmobBar();
	}
	
	/// <summary>
	/// Names levels 0 to 4 in English or Chinese; any other value keeps the old text. The loop then
	/// shows only the badge at that index, so an out-of-range level hides all five.
	/// </summary>
	public void challenge_levelTextChange(){
		if(GameDate.showEnglishVersion){
			switch(GameDate.ChallengeModeLevel){
			case 0:
				challengeLevel.text = "Very Easy";
				break;
			case 1:
				challengeLevel.text = "Easy";
				break;
			case 2:
				challengeLevel.text = "Medium";
				break;
			case 3:
				challengeLevel.text = "Hard";
				break;
			case 4:
				challengeLevel.text = "Very Hard";
				break;
			default:
				break;
			}
		}else{
			switch(GameDate.ChallengeModeLevel){
			case 0:
				challengeLevel.text = "非常简单";
				break;
			case 1:
				challengeLevel.text = "简单";
				break;
			case 2:
				challengeLevel.text = "中等";
				break;
			case 3:
				challengeLevel.text = "困难";
				break;
			case 4:
				challengeLevel.text = "非常困难";
				break;
			default:
				break;
			}
		}
		for(int i=0;i< challengeLevelTex.Length;i++){
			if(i!=GameDate.ChallengeModeLevel){
				challengeLevelTex[i].gameObject.SetActive(false);
			}else{
				challengeLevelTex[i].gameObject.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Shows only the enemy picture at GameDate.ChallengeModeLevel; an out-of-range level hides all
	/// of them.
	/// </summary>
	public void challengeChangeEnemyTex(){
		for(int i =0;i<showWhichEnemy.Length;i++){
			if(i!=GameDate.ChallengeModeLevel){
				showWhichEnemy[i].gameObject.SetActive(false);
			}else{
				showWhichEnemy[i].gameObject.SetActive(true);
			}
		}
	}
	
	public void challengeLockJudge(){
		//目前挑战开放,无锁开放
 	}
 	
#endregion

#region Quit_Code

	////////////////////////退出界面/////////////////////

	public void quit_yesBtnClick(){
		// Application.Quit has no effect in the editor.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Application.Quit();
	}
	/// <summary>
	/// Closes the quit dialog and sets the label back to the main menu.
	/// </summary>
	public void quit_noBtnClick(){
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Quit_offset.SetActiveRecursively(false);
		showWhichSceneLabel = "main_scene";
	}
	
	public void quit_escape(){
		Quit_offset.SetActiveRecursively(false);
		showWhichSceneLabel = "main_scene";
	}

#endregion

#region Choose_Code

	////////////////////////选择场景界面/////////////////////
	public void choose_escapse(){
		if(SceneFadeIn.instance){
			SceneFadeIn.instance.reset(0.04f);
		}
		if(showWhichSceneLabel.CompareTo("choose_scene")==0){
			Choose_centerObj.SetActive(false);
			Choose_sceneLock.gameObject.SetActive(false);
			Choose_fanhuiBtn.gameObject.SetActive(false);
			Choose_shopBtn.gameObject.SetActive(false);
			Choose_jinbi.gameObject.SetActive(false);
			Choose_jinbi_label.gameObject.SetActive(false);
			Choose_shanglandi.gameObject.SetActive(false);
			Choose_heidi.gameObject.SetActive(false);
			Choose_bg.gameObject.SetActive(false);
			Main_offset1.SetActive(true);
			Main_offset2.SetActive(true);
			Main_offset3.SetActive(true);
			showWhichSceneLabel = "main_scene";
		}else if(showWhichSceneLabel.CompareTo("level_choose")==0){
			LevelsPnl.instance.HideLevelsPnl();
			Choose_centerObj.SetActiveRecursively(true);
			changeSceneTex();
			change_LabelText();
			judge_SceneLock();
			changeLiangdian_Andian();
			showWhichSceneLabel = "choose_scene";
			Advertisement.Instance.ShowAdmobBar();
		}else if(showWhichSceneLabel.CompareTo("shop_scene")==0){
			shopScene_Offset.gameObject.SetActive(false);
			// Back to the main menu: the top bar and background go away with the shop.
			if(pre_showWhichSceneLabel.CompareTo("main_scene")==0){
				Choose_fanhuiBtn.gameObject.SetActive(false);
				Choose_shopBtn.gameObject.SetActive(false);
				Choose_jinbi.gameObject.SetActive(false);
				Choose_jinbi_label.gameObject.SetActive(false);
				Choose_shanglandi.gameObject.SetActive(false);
				Choose_heidi.gameObject.SetActive(false);
				Choose_bg.gameObject.SetActive(false);
				Main_offset1.SetActive(true);
				Main_offset2.SetActive(true);
				Main_offset3.SetActive(true);
				showWhichSceneLabel = "main_scene";
			}
			else if(pre_showWhichSceneLabel.CompareTo("choose_scene")==0){
				// Back to the scene chooser: the top bar stays and the chooser is redrawn in the
				// usual order.
				Choose_fanhuiBtn.gameObject.SetActive(true);
				Choose_shopBtn.gameObject.SetActive(true);
				Choose_jinbi.gameObject.SetActive(true);
				Choose_shanglandi.gameObject.SetActive(true);
				Choose_heidi.gameObject.SetActive(true);
				Choose_bg.gameObject.SetActive(true);
				Choose_sceneLock.gameObject.SetActive(false);
				Choose_centerObj.gameObject.SetActiveRecursively(true);
				changeSceneTex();
				change_LabelText();
				judge_SceneLock();
				changeLiangdian_Andian();
				showWhichSceneLabel = "choose_scene";
			}
			else if(pre_showWhichSceneLabel.CompareTo("level_choose")==0){
				// Back to the level chooser: scene chooser parts stay hidden and the panel is
				// refilled from GameDate.
				Choose_centerObj.SetActive(false);
			Choose_sceneLock.gameObject.SetActive(false);
				GameDate.readLevel_Locks();
				GameDate.readLevel_StarCount();
				LevelsPnl.instance.ShowLevelsPnl();
				Advertisement.Instance.HideAdmobBar();
				showWhichSceneLabel = "level_choose";
			}
			else if(pre_showWhichSceneLabel.CompareTo("challenge")==0){
				// Back to the challenge screen through challenge_show, which also reopens its
				// camera.
				challenge_show();
				showWhichSceneLabel = "challenge";
			}
		}else if(showWhichSceneLabel.CompareTo("challenge")==0){
			// GameObject.Find returns only active objects, so this relies on the chooser camera
			// being active, as it is while the challenge screen is up.
			FindChallengeLevelCamera().SetActive(false);
			GameController.whetherChallengeModeOn = false;
			challenge_hide();
			showWhichSceneLabel = "main_scene";
		}
	}
	
	/**
	 * 返回按钮
	 */
	public void choose_fanhuiBtnClick(){
		// Back button; same screen steps as choose_escapse plus the click sound.
		if(SceneFadeIn.instance){
			SceneFadeIn.instance.reset(0.04f);
		}
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		if(showWhichSceneLabel.CompareTo("choose_scene")==0){
			Choose_centerObj.SetActive(false);
			Choose_sceneLock.gameObject.SetActive(false);
			Choose_fanhuiBtn.gameObject.SetActive(false);
			Choose_shopBtn.gameObject.SetActive(false);
			Choose_jinbi.gameObject.SetActive(false);
			Choose_jinbi_label.gameObject.SetActive(false);
			Choose_shanglandi.gameObject.SetActive(false);
			Choose_heidi.gameObject.SetActive(false);
			Choose_bg.gameObject.SetActive(false);
			Main_offset1.SetActive(true);
			Main_offset2.SetActive(true);
			Main_offset3.SetActive(true);
			showWhichSceneLabel = "main_scene";
		}else if(showWhichSceneLabel.CompareTo("level_choose")==0){
			LevelsPnl.instance.HideLevelsPnl();
			Choose_centerObj.SetActiveRecursively(true);
			changeSceneTex();
			change_LabelText();
			judge_SceneLock();
			changeLiangdian_Andian();
			showWhichSceneLabel = "choose_scene";
			Advertisement.Instance.ShowAdmobBar();
		}
		else if(showWhichSceneLabel.CompareTo("shop_scene")==0){
			shopScene_Offset.gameObject.SetActive(false);
			if(pre_showWhichSceneLabel.CompareTo("main_scene")==0){
				Choose_fanhuiBtn.gameObject.SetActive(false);
				Choose_shopBtn.gameObject.SetActive(false);
				Choose_jinbi.gameObject.SetActive(false);
				Choose_jinbi_label.gameObject.SetActive(false);
				Choose_shanglandi.gameObject.SetActive(false);
				Choose_heidi.gameObject.SetActive(false);
				Choose_bg.gameObject.SetActive(false);
				Main_offset1.SetActive(true);
				Main_offset2.SetActive(true);
				Main_offset3.SetActive(true);
				showWhichSceneLabel = "main_scene";
			}
			else if(pre_showWhichSceneLabel.CompareTo("choose_scene")==0){
				Choose_fanhuiBtn.gameObject.SetActive(true);
				Choose_shopBtn.gameObject.SetActive(true);
				Choose_jinbi.gameObject.SetActive(true);
				Choose_shanglandi.gameObject.SetActive(true);
				Choose_heidi.gameObject.SetActive(true);
				Choose_bg.gameObject.SetActive(true);
				Choose_sceneLock.gameObject.SetActive(false);
				Choose_centerObj.gameObject.SetActiveRecursively(true);
				changeSceneTex();
				change_LabelText();
				judge_SceneLock();
				changeLiangdian_Andian();
				showWhichSceneLabel = "choose_scene";
			}
			else if(pre_showWhichSceneLabel.CompareTo("level_choose")==0){
				Choose_centerObj.SetActive(false);
				Choose_sceneLock.gameObject.SetActive(false);
				GameDate.readLevel_Locks();
				GameDate.readLevel_StarCount();
				LevelsPnl.instance.ShowLevelsPnl();
				Advertisement.Instance.HideAdmobBar();
				showWhichSceneLabel = "level_choose";
			}
			else if(pre_showWhichSceneLabel.CompareTo("challenge")==0){
				challenge_show();
				showWhichSceneLabel = "challenge";
			}
		}else if(showWhichSceneLabel.CompareTo("challenge")==0){
			// Finds the camera by its own name; like FindChallengeLevelCamera, this needs the
			// camera to be active.
			GameObject.Find("Camera_ChallengeLevelChoose").SetActive(false);
			GameController.whetherChallengeModeOn = false;
			challenge_hide();
			showWhichSceneLabel = "main_scene";
		}
	}
	
	
	#region 金币按钮
	
	
	
	#region 获得金币弹出框
	/*
	 * 公共部分
	 */
	
 	/**
		 * 金币按钮点击
		 */
	public void choose_jinbiBtnClick(){
		// Every tap adds one to the stored CoinBtnClickTimes. Until the player has rated, taps
		// number 3 and 10 open the rate panel instead, hiding the level panel first if it is open;
		// other taps play a rewarded video. Example: tap 3 shows the panel, tap 4 plays a video.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
 
		// HadRated becomes 1 once the player accepts the rate prompt; a missing key reads as 0.
		bool hadRate = PlayerPrefs.GetInt("HadRated", 0) == 1 ? true : false;
		int coinBtnClickTimes = PlayerPrefs.GetInt("CoinBtnClickTimes", 0);
		coinBtnClickTimes = coinBtnClickTimes + 1;
		PlayerPrefs.SetInt("CoinBtnClickTimes", coinBtnClickTimes);
		
		if(!hadRate)
		{
			if(coinBtnClickTimes == 3 || coinBtnClickTimes == 10 || coinBtnClickTimes == 10)
			{
				if(levelsPnl.activeSelf)
				{
					LevelsPnl.instance.HideLevelsPnl();
					LevelsPnl.instance.activeSelfBeforeRatePnl = true;
					
				}
				ShowRatePanel();
				return;
			}
		}
		
		// The callback is set before the video starts so the reward reaches this screen; assigning
		// it replaces any earlier delegate.
		Advertisement.Instance.rewardedDelegate = new Advertisement.RewardedDelegate(AddCoinsCallBack);
		Advertisement.Instance.ShowRewardedVideo();
 
	}
	
	/// <summary>
	/// Grants a fixed 200 gold; the string argument is not read.
	/// </summary>
	public void AddCoinsCallBack(string num)
	{
		GameDate.AddGoldCount(200);
	}
	
	
	/// <summary>
	/// Set in the inspector; hidden while the rate panel is up and put back to their former state
	/// afterwards.
	/// </summary>
	public GameObject classicModeCamera;
	public GameObject challengeModeCamera;
	public GameObject ShopUiGameObject;
	
	
	public GameObject ratePanel;
	
	
	/// <summary>
	/// 显示评价面板
	/// </summary>
	private void ShowRatePanel()
	{
		// Saves the three objects' state before hiding them; saving after hiding would record them
		// as inactive and they would not come back.
		SaveTwoCameraState();
		ratePanel.SetActive(true);
		classicModeCamera.SetActive(false);
		challengeModeCamera.SetActive(false);
		ShopUiGameObject.SetActive(false);
	}
	
	/// <summary>
	/// 保存摄像机的状态
	/// </summary>
	private bool classicModeCameraStateBeforeShowRatePanel;
	private bool challengeModeCameraStateBeforeShowRatePanel;
	private bool ShopUiGameObjectStateBeforeShowRatePanel;
	/// <summary>
	/// activeInHierarchy also counts the parents' state, so an object under an inactive parent is
	/// recorded as false.
	/// </summary>
	private void SaveTwoCameraState()
	{
		classicModeCameraStateBeforeShowRatePanel = classicModeCamera.activeInHierarchy;
		challengeModeCameraStateBeforeShowRatePanel = challengeModeCamera.activeInHierarchy;
		ShopUiGameObjectStateBeforeShowRatePanel = ShopUiGameObject.activeInHierarchy;
	}
	
	/// <summary>
	/// Applies the saved flags with SetActive on each object itself.
	/// </summary>
	private void RecoverTwoCameraState()
	{
		classicModeCamera.SetActive(classicModeCameraStateBeforeShowRatePanel);
		challengeModeCamera.SetActive(challengeModeCameraStateBeforeShowRatePanel);
		ShopUiGameObject.SetActive(ShopUiGameObjectStateBeforeShowRatePanel);
	}
	
	/// <summary>
	/// 去评价按钮点击
	/// </summary>
	public void OnGoRateBtnClick()
	{
		// Closes the rate panel, restores the level panel if it was hidden for the prompt and the
		// saved object states, opens the store page, stores HadRated = 1 so the prompt does not
		// return, and adds 2000 gold, shown in goldLabel.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		ratePanel.SetActive(false);
		if(LevelsPnl.instance.activeSelfBeforeRatePnl)
		{
			LevelsPnl.instance.ShowLevelsPnl();
			LevelsPnl.instance.activeSelfBeforeRatePnl = false;
		}
		RecoverTwoCameraState();
		Advertisement.Instance.ShowRateApp();
		PlayerPrefs.SetInt("HadRated", 1);
		GameDate.saveGoldCount(GameDate.goldCount + 2000);
		goldLabel.text = GameDate.goldCount.ToString();
	}
	
	/// <summary>
	/// 取消评价按钮点击
	/// </summary>
 	public void OnCancelRateBtnClick()
	{
		// Closes the panel without setting HadRated, so the prompt can appear again at tap 10.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		ratePanel.SetActive(false);
		if(LevelsPnl.instance.activeSelfBeforeRatePnl)
		{
			LevelsPnl.instance.ShowLevelsPnl();
			LevelsPnl.instance.activeSelfBeforeRatePnl = false;
		}
		RecoverTwoCameraState();
	}
	
	public void choose_jinbiBtnClicks(string countAdd){
		// Adds the parsed amount to gold and refreshes the top bar; int.Parse throws if countAdd
		// is not an integer.
		GameDate.saveGoldCount(GameDate.goldCount+int.Parse(countAdd));
		Choose_jinbi_label.text = GameDate.goldCount.ToString();
	}
	
	/// <summary>
	/// Gold label set in the inspector, refreshed after the rating reward.
	/// </summary>
	public UILabel goldLabel;
	
#endregion
	
#endregion
	
	
	
	/// <summary>
	/// The next button acts like tapping the scene picture.
	/// </summary>
	public void choose_NextBtnClick(){
		choose_SceneTexClick();
	}
	
	public void choose_SceneTexClick(){
		// Does nothing for a locked scene; otherwise saves the current scene, reads its records
		// and swaps the scene chooser for the level panel.
		if(!GameDate.sceneLock[GameDate.showWhichScene]){
			
			if(SceneFadeIn.instance){
				SceneFadeIn.instance.reset(0.04f);
			}
			AudioCtroller.instance.playClip(AudioName._audiobutton);
			Choose_centerObj.SetActive(false);
			Choose_sceneLock.gameObject.SetActive(false);
			GameDate.saveShowWhichScene(GameDate.showWhichScene);
			GameDate.readRecord();
			showWhichSceneLabel = "level_choose";
			LevelsPnl.instance.ShowLevelsPnl();
			Advertisement.Instance.HideAdmobBar();
		}
	}
	
	public void choose_leftBtnClick(){
		AudioCtroller.instance.playClip(AudioName._audiochallengeLevelChange);
		// Steps to the previous scene and reloads its level locks, star counts and medal scores
		// before redrawing, because the draw methods read that data. Bounds on the scene index are
		// left to GameDate.saveShowWhichScene.
		GameDate.saveShowWhichScene(GameDate.showWhichScene-1);
		GameDate.readLevel_Locks ();
		GameDate.readLevel_StarCount ();
		GameDate.readMedalScore ();
		changeSceneTex();
		changeLiangdian_Andian();
		change_LabelText ();
		judge_SceneLock ();	
	}
	public void choose_rightBtnClick(){
		AudioCtroller.instance.playClip(AudioName._audiochallengeLevelChange);
		// Same as choose_leftBtnClick, one scene forward.
		GameDate.saveShowWhichScene(GameDate.showWhichScene+1);
		GameDate.readLevel_Locks ();
		GameDate.readLevel_StarCount ();
		GameDate.readMedalScore ();
		changeSceneTex();
		changeLiangdian_Andian();
		change_LabelText ();
		judge_SceneLock ();	
	}
	
	//shake when UnLock
	public void choose_unLockBtnClick(){
		// Unlocks scene N when the player has enough stars in scene N-1: 45 for scene 1, 55 for
		// scene 2 and 65 for scene 3. Example: on scene 2 with 60 stars in scene 1 it unlocks,
		// with 50 nothing happens. On success it saves the unlock, calls saveLevel_Locks(N, 1) and
		// shows fresh counts 0/40 and 0/99 with the picture at full colour. Scene 0 has no case.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		switch(GameDate.showWhichScene){
		case 1:
			if(GameDate.readStarCount(0)>=45){
				GameDate.unlockScene(1);
				GameDate.saveLevel_Locks(1,1);
				Choose_sceneLock.gameObject.SetActive(false);
				Choose_Star_tex_unlock.gameObject.SetActive(true);
				Choose_Star_tex_lock.gameObject.SetActive(false);
				Choose_sceneLock.gameObject.SetActive(false);
				Choose_levelPassed.gameObject.SetActive(true);
				Choose_nextBtn.gameObject.SetActive(true);
				Choose_levelPassed.gameObject.SetActive(true);
				Choose_levelPassed.text = "0/40";
				Choose_starGet.text = "0/99";
				Choose_scence_tex[GameDate.showWhichScene].color = new Color(1f,1f,1f,1f);
			}
			break;
		case 2:
 			if(GameDate.readStarCount(1)>=55){
				GameDate.unlockScene(2);
				GameDate.saveLevel_Locks(2,1);
				Choose_sceneLock.gameObject.SetActive(false);
				Choose_Star_tex_unlock.gameObject.SetActive(true);
				Choose_Star_tex_lock.gameObject.SetActive(false);
				Choose_sceneLock.gameObject.SetActive(false);
				Choose_levelPassed.gameObject.SetActive(true);
				Choose_nextBtn.gameObject.SetActive(true);
				Choose_levelPassed.gameObject.SetActive(true);
				Choose_levelPassed.text = "0/40";
				Choose_starGet.text = "0/99";
				Choose_scence_tex[GameDate.showWhichScene].color = new Color(1f,1f,1f,1f);
			}
			break;
		case 3:
 			if(GameDate.readStarCount(2)>=65){
				GameDate.unlockScene(3);
				GameDate.saveLevel_Locks(3,1);
				Choose_sceneLock.gameObject.SetActive(false);
				Choose_Star_tex_unlock.gameObject.SetActive(true);
				Choose_Star_tex_lock.gameObject.SetActive(false);
				Choose_sceneLock.gameObject.SetActive(false);
				Choose_levelPassed.gameObject.SetActive(true);
				Choose_nextBtn.gameObject.SetActive(true);
				Choose_levelPassed.gameObject.SetActive(true);
				Choose_levelPassed.text = "0/40";
				Choose_starGet.text = "0/99";
				Choose_scence_tex[GameDate.showWhichScene].color = new Color(1f,1f,1f,1f);
			}
			break;
		}
	}
	
	/// <summary>
	/// Position dots: the bright dot is on only at the current scene, the dark dot at every other
	/// one. Example: scene 2 shows liangdian 2 and andian 0, 1 and 3.
	/// </summary>
	public void changeLiangdian_Andian(){
		for(int i =0;i<Choose_scene_liangdian.Length;i++){
			if(i!=GameDate.showWhichScene){
				Choose_scene_liangdian[i].gameObject.SetActive(false);
			}else{
				Choose_scene_liangdian[i].gameObject.SetActive(true);
			}
		}
		
		for(int i =0;i<Choose_scene_andian.Length;i++){
			if(i!=GameDate.showWhichScene){
				Choose_scene_andian[i].gameObject.SetActive(true);
			}else{
				Choose_scene_andian[i].gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Sets the scene name in the chosen language, then the counters as passed levels out of 40 and
	/// stars out of 99. A scene index outside 0 to 3 keeps the old name.
	/// </summary>
	public void change_LabelText(){
		if(GameDate.showEnglishVersion){
			switch(GameDate.showWhichScene){	
			case 0:
				Choose_scene_name.text = "STADIUM";
				break;
			case 1:
				Choose_scene_name.text = "FOREST";
				break;
			case 2:
				Choose_scene_name.text = "SNOWFIELD";
				break;
			case 3:
				Choose_scene_name.text = "DESERT";
				break;
			}
		}else{
			switch(GameDate.showWhichScene){	
			case 0:
				Choose_scene_name.text = "体育场";
				break;
			case 1:
				Choose_scene_name.text = "草地";
				break;
			case 2:
				Choose_scene_name.text = "雪地";
				break;
			case 3:
				Choose_scene_name.text = "沙漠";
				break;
			}
		}
		
		Choose_levelPassed.text = GameDate.readLevelPassed(GameDate.showWhichScene)+"/40";
		Choose_starGet.text = GameDate.readStarCount(GameDate.showWhichScene)+"/99";
	}
	
	/// <summary>
	/// 判断场景是否锁住，若锁住显示UnLockBtn,修改NextBtn信息
    /// 若解锁，显示UnLockBtn,修改NextBtn信息
    /// </summary>
	public void judge_SceneLock(){
		// Locked scene: lock icons and overlay on, level count off, and for scenes 1 to 3 the star
		// label shows the unlock requirement and the next button is hidden. Unlocked scene: the
		// reverse, with the next button shown.
		if(GameDate.sceneLock[GameDate.showWhichScene]){
			Choose_Star_tex_unlock.gameObject.SetActive(false);
			Choose_Star_tex_lock.gameObject.SetActive(true);
			Choose_sceneLock.gameObject.SetActive(true);
			Choose_levelPassed.gameObject.SetActive(false);
			if(GameDate.showWhichScene == 1 ){
				if(GameDate.showEnglishVersion){
					Choose_starGet.text = "45 to unlock";
				}else{
					Choose_starGet.text = "45颗解锁";
				}
 				Choose_nextBtn.gameObject.SetActive(false);
			}else if(GameDate.showWhichScene == 2){
				if(GameDate.showEnglishVersion){
					Choose_starGet.text = "55 to unlock";
				}else{
					Choose_starGet.text = "55颗解锁";
				}
 				Choose_nextBtn.gameObject.SetActive(false);
			}else if(GameDate.showWhichScene == 3){
				if(GameDate.showEnglishVersion){
					Choose_starGet.text = "65 to unlock";
				}else{
					Choose_starGet.text = "65颗解锁";
				}
 				Choose_nextBtn.gameObject.SetActive(false);
			}
		}else{
			Choose_Star_tex_unlock.gameObject.SetActive(true);
			Choose_Star_tex_lock.gameObject.SetActive(false);
			Choose_sceneLock.gameObject.SetActive(false);
			Choose_levelPassed.gameObject.SetActive(true);
			Choose_nextBtn.gameObject.SetActive(true);
		}
	}
	
	
	/// <summary>
	/// Shows only the current scene picture, tinted grey at 120/255 (about 0.47) per channel while
	/// locked. A locked scene whose star requirement is now met is unlocked here with the same
	/// thresholds and steps as choose_unLockBtnClick, so browsing to it is enough.
	/// </summary>
	public void changeSceneTex(){
		for(int i=0; i< Choose_scence_tex.Length;i++){
			if(i!=GameDate.showWhichScene){
				Choose_scence_tex[i].gameObject.SetActive(false);
			}else{
				Choose_scence_tex[i].gameObject.SetActive(true);
				if(GameDate.sceneLock[GameDate.showWhichScene])Choose_scence_tex[i].color = new Color(120f/255f,120f/255f,120f/255f);	
				else Choose_scence_tex[i].color = new Color(1f,1f,1f);
			}
		}
		
		if(GameDate.sceneLock[GameDate.showWhichScene]){
			switch(GameDate.showWhichScene){
			case 1:
				if(GameDate.readStarCount(0)>=45){
					GameDate.unlockScene(1);
					GameDate.saveLevel_Locks(1,1);
					Choose_sceneLock.gameObject.SetActive(false);
					Choose_Star_tex_unlock.gameObject.SetActive(true);
					Choose_Star_tex_lock.gameObject.SetActive(false);
					Choose_sceneLock.gameObject.SetActive(false);
					Choose_levelPassed.gameObject.SetActive(true);
					Choose_nextBtn.gameObject.SetActive(true);
					Choose_levelPassed.gameObject.SetActive(true);
					Choose_levelPassed.text = "0/40";
					Choose_starGet.text = "0/99";
					Choose_scence_tex[GameDate.showWhichScene].color = new Color(1f,1f,1f,1f);
				}
				break;
			case 2:
	 			if(GameDate.readStarCount(1)>=55){
					GameDate.unlockScene(2);
					GameDate.saveLevel_Locks(2,1);
					Choose_sceneLock.gameObject.SetActive(false);
					Choose_Star_tex_unlock.gameObject.SetActive(true);
					Choose_Star_tex_lock.gameObject.SetActive(false);
					Choose_sceneLock.gameObject.SetActive(false);
					Choose_levelPassed.gameObject.SetActive(true);
					Choose_nextBtn.gameObject.SetActive(true);
					Choose_levelPassed.gameObject.SetActive(true);
					Choose_levelPassed.text = "0/40";
					Choose_starGet.text = "0/99";
					Choose_scence_tex[GameDate.showWhichScene].color = new Color(1f,1f,1f,1f);
				}
				break;
			case 3:
	 			if(GameDate.readStarCount(2)>=65){
					GameDate.unlockScene(3);
					GameDate.saveLevel_Locks(3,1);
					Choose_sceneLock.gameObject.SetActive(false);
					Choose_Star_tex_unlock.gameObject.SetActive(true);
					Choose_Star_tex_lock.gameObject.SetActive(false);
					Choose_sceneLock.gameObject.SetActive(false);
					Choose_levelPassed.gameObject.SetActive(true);
					Choose_nextBtn.gameObject.SetActive(true);
					Choose_levelPassed.gameObject.SetActive(true);
					Choose_levelPassed.text = "0/40";
					Choose_starGet.text = "0/99";
					Choose_scence_tex[GameDate.showWhichScene].color = new Color(1f,1f,1f,1f);
				}
				break;
			}
		} 
	}
	
#endregion

#region Level_Choose_Code

	/// <summary>
    /// 点击每个关卡选择按钮后
    /// </summary>
	public void choose_LevelChooseBtnClick(int level){
		// Starts play of the tapped level in the current scene: hides the panel, shows the loading
		// bar, stops the menu music and starts the single guarded load.
		LevelsPnl.instance.HideLevelsPnl();
		showLoading();
		
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		AudioCtroller.instance.stopClip(AudioName._audiomainMenuBgMusic);
		
		GameDate.whichLevel = level;
		GameController.whetherChallengeModeOn = false;
		sceneToload = true;
		
		if(sceneLoadOnce){
			StartCoroutine(loadScene());
			sceneLoadOnce = false;
		}
		
		Advertisement.Instance.HideAdmobBar();
		
		// Event number built by joining the digits. Example: scene index 1 and level 12 give "2" +
		// "12" = "212", logged as 212.
		GameDate.internalflurrylogeventLevelNum(int.Parse((GameDate.showWhichScene+1).ToString()+level));
  	}
	
	
 	public void choose_ChallengeLevelBtnClick(int level){
 		// Starts challenge play at the tapped challenge level; the chooser camera is hidden and
 		// play starts at level 1 of Scene1.
 		showLoading();
		
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		AudioCtroller.instance.stopClip(AudioName._audiomainMenuBgMusic);
		
		GameDate.whichLevel = 1;
		GameDate.saveChallengeModeLevel(level);
		FindChallengeLevelCamera().SetActive(false);
		GameController.whetherChallengeModeOn = true;
		sceneToload = true;
		
		if(sceneLoadOnce){
			StartCoroutine(loadScene());
			sceneLoadOnce = false;
		}
	}
	
	private GameObject FindChallengeLevelCamera(){
 		// GameObject.Find returns null when the camera is inactive.
 		return GameObject.Find("Camera_ChallengeLevelChoose");
	}
	
	/**
     * 点击开始游戏按钮开始加载场景
     * loading中显示场景加载进度，
     * 进度达到100%后跳转到新的场景。
	 */
	IEnumerator loadScene(){
		// Picks the scene (Scene1 for any play mode flag, otherwise Scene1 to Scene4 by
		// showWhichScene, Scene1 for any other index) and loads it with activation held. With
		// allowSceneActivation false, Unity stops progress at 0.9, so the first loop runs until
		// then while flag_displayjindu catches up one step per frame. The target then becomes 100
		// and the bar finishes before activation is allowed. Example: progress 0.9 gives 90, then
		// ten more frames take the bar to 100.
		if(GameController.whetherChallengeModeOn || GameController.whetherChallengeScoreModeOn || GameController.whetherTwoPlayerModeOn){
			async = Application.LoadLevelAsync("Scene1");
 		}else{
			switch (GameDate.showWhichScene) {
			case 0:
				async = Application.LoadLevelAsync("Scene1");
				break;
			case 1:
				async = Application.LoadLevelAsync("Scene2");
				break;
			case 2:
				async = Application.LoadLevelAsync("Scene3");
				break;
			case 3:
				async = Application.LoadLevelAsync("Scene4");
				break;
			default:
				async = Application.LoadLevelAsync("Scene1");
				break;
			}
		}
		
		// Holds the new scene back until the bar is full.
		async.allowSceneActivation = false;
		
 		// Each pass lifts the target to the current percent and lets the shown value climb to it.
 		while (async.progress < 0.9f) { 
			flag_jindu = (int)(async.progress * 100);
			
			while(flag_displayjindu < flag_jindu){
				flag_displayjindu += 1;
				yield return new WaitForEndOfFrame();
			}
			yield return new WaitForEndOfFrame();
		}
		
		// Loading has reached its held point; the bar's target becomes full.
		flag_jindu = 100;
				
		while(flag_displayjindu < flag_jindu){
				flag_displayjindu += 1;
				yield return new WaitForEndOfFrame();
		}
		
		async.allowSceneActivation = true;
		
		// Waits for the activation to finish.
		yield return async;
  	}
	
	public void showLoading(){
		//show
		loading_offset1.transform.localPosition = new Vector3 (0f, 0f, 0f);
		loading_offset2.transform.localPosition = new Vector3 (0f, 0f, 0f);
	}
	
	public void hideLoading(){
		loading_offset1.transform.localPosition = new Vector3 (0f, 3000f, 0f);
		loading_offset2.transform.localPosition = new Vector3 (0f, 3000f, 0f);
	}
	
#endregion
	
#region Shop_Code

	//////////////////////////////////shop/////////////////////////////////////

	public void showShop(){
		
		// Opens the shop. When entering from another screen it records that screen in
		// pre_showWhichSceneLabel, hides that screen's own content and draws the saved tab. When
		// the shop is already open it does nothing more, which keeps the return screen from being
		// overwritten with "shop_scene".
		if(SceneFadeIn.instance){
			SceneFadeIn.instance.reset(0.04f);
		}
		
		AudioCtroller.instance.playClip(AudioName._audiobutton);
 		shopScene_Offset.SetActive(true);

		// The challenge camera is active only on the challenge screen; GameObject.Find returns
		// null otherwise, hence the check.
		GameObject go = GameObject.Find("Camera_ChallengeLevelChoose");
		if(go != null) go.SetActive(false);

		if(showWhichSceneLabel.CompareTo("shop_scene") != 0){
			pre_showWhichSceneLabel = showWhichSceneLabel;
			if(pre_showWhichSceneLabel.CompareTo("main_scene")==0){
				Choose_fanhuiBtn.gameObject.SetActive(true);
				Choose_shopBtn.gameObject.SetActive(true);
				Choose_jinbi.gameObject.SetActive(true);
				Choose_jinbi_label.gameObject.SetActive(true);
				Choose_jinbi_label.text = GameDate.goldCount.ToString();
				Choose_shanglandi.gameObject.SetActive(true);
				Choose_heidi.gameObject.SetActive(true);
				Choose_bg.gameObject.SetActive(true);
			}
			else if(pre_showWhichSceneLabel.CompareTo("choose_scene")==0){
				Choose_centerObj.SetActive(false);
				Choose_sceneLock.gameObject.SetActive(false);
			}
			else if(pre_showWhichSceneLabel.CompareTo("level_choose")==0){
				// Leaving the level chooser for the shop brings back the banner ad, which the
				// level chooser hides.
				LevelsPnl.instance.HideLevelsPnl();
				Advertisement.Instance.ShowAdmobBar();
			}
			else if(pre_showWhichSceneLabel.CompareTo("challenge")==0){
				// Only the challenge content is hidden; the top bar stays for the shop.
				challgengeModeOffset.SetActive(false);
			}
			
			
			showWhichSceneLabel = "shop_scene";
			shop_notChangeObj.SetActive(true);
			shop_showWhichShopParts();
		}
	}
	
	/////////information//////////////
	
	
 	public void shop_InformationBtnClick(){
		//show Information
		AudioCtroller.instance.playClip(AudioName._audiobutton);
 		
		// Toggles between model view and introduction view for the current item.
		if(!showInformation){
			showInformation = true;
			shop_showInformation();
		}else{
			showInformation = false;
			shop_hideInformation();
		}
		
	}
	
	public void shop_showInformation(){
		// Introduction view: in the current tab every model is hidden and only the selected item's
		// introduction is shown; the other three tabs are hidden completely. SetActiveRecursively
		// is used so nested children follow.
		switch(GameDate.shopParts){
		case 0:
			for(int i=0;i<gong_Information.Length;i++){
				if(i!=GameDate.gongShowWhich){
					gong_center[i].SetActiveRecursively(false);
					gong_Information[i].SetActiveRecursively(false);
				}else{
					gong_center[i].SetActiveRecursively(false);
 					gong_Information[i].SetActiveRecursively(true);
				}
			}
			for(int i=0;i<jian_center.Length;i++){
				jian_center[i].SetActiveRecursively(false);
				jian_Information[i].SetActiveRecursively(false);
			}
			for(int i=0;i<daoju_center.Length;i++){
				daoju_center[i].SetActiveRecursively(false);
				daoju_Information[i].SetActiveRecursively(false);
			}
			for(int i=0;i<juese_center.Length;i++){
				juese_center[i].SetActiveRecursively(false);
				juese_Information[i].SetActiveRecursively(false);
			}
			break;
		case 1:
			for(int i=0;i<jian_Information.Length;i++){
				if(i!=GameDate.arrowShowWhich){
					jian_center[i].SetActiveRecursively(false);
					jian_Information[i].SetActiveRecursively(false);
				}else{
					jian_center[i].SetActiveRecursively(false);
					jian_Information[i].SetActiveRecursively(true);
				}
			}
			for(int i=0;i<gong_Information.Length;i++){
				gong_center[i].SetActiveRecursively(false);
				gong_Information[i].SetActiveRecursively(false);
			}
			for(int i=0;i<daoju_center.Length;i++){
				daoju_center[i].SetActiveRecursively(false);
				daoju_Information[i].SetActiveRecursively(false);
			}
			for(int i=0;i<juese_center.Length;i++){
				juese_center[i].SetActiveRecursively(false);
				juese_Information[i].SetActiveRecursively(false);
			}
			break;
		case 2:
			for(int i=0;i<daoju_Information.Length;i++){
				if(i!=GameDate.daoJuShowWhich){
					daoju_center[i].SetActiveRecursively(false);
					daoju_Information[i].SetActiveRecursively(false);
				}else{
					daoju_center[i].SetActiveRecursively(false);
					daoju_Information[i].SetActiveRecursively(true);
				}
			}
			for(int i=0;i<gong_Information.Length;i++){
				gong_center[i].SetActiveRecursively(false);
				gong_Information[i].SetActiveRecursively(false);
			}
			for(int i=0;i<jian_center.Length;i++){
				jian_center[i].SetActiveRecursively(false);
				jian_Information[i].SetActiveRecursively(false);
			}
			for(int i=0;i<juese_center.Length;i++){
				juese_center[i].SetActiveRecursively(false);
				juese_Information[i].SetActiveRecursively(false);
			}
			break;
		case 3:
			for(int i=0;i<juese_Information.Length;i++){
				if(i!=GameDate.jueseShowWhich){
					juese_center[i].SetActiveRecursively(false);
					juese_Information[i].SetActiveRecursively(false);
				}else{
					juese_center[i].SetActiveRecursively(false);
					juese_Information[i].SetActiveRecursively(true);
				}
			}
			for(int i=0;i<gong_Information.Length;i++){
				gong_center[i].SetActiveRecursively(false);
				gong_Information[i].SetActiveRecursively(false);
			}
			for(int i=0;i<jian_center.Length;i++){
				jian_center[i].SetActiveRecursively(false);
				jian_Information[i].SetActiveRecursively(false);
			}
			for(int i=0;i<daoju_center.Length;i++){
				daoju_center[i].SetActiveRecursively(false);
				daoju_Information[i].SetActiveRecursively(false);
			}
			break;
		}
	}
	
	public void shop_hideInformation(){
		// Model view: the selected item's model is shown and every introduction is hidden. For
		// item index 0 the quiver pictures are refreshed too, and on the role tab the pose clip
		// plays while flag_checkRoleAnimation makes Update switch to the idle loop afterwards.
		switch(GameDate.shopParts){
		case 0:
			for(int i=0;i<gong_Information.Length;i++){
				if(i!=GameDate.gongShowWhich){
					gong_center[i].SetActive(false);
					gong_Information[i].SetActive(false);
				}else{
					gong_center[i].SetActive(true);
					gong_Information[i].SetActive(false);
				}
			}
			for(int i=0;i<jian_center.Length;i++){
				jian_center[i].SetActive(false);
				jian_Information[i].SetActive(false);
			}
			for(int i=0;i<daoju_center.Length;i++){
				daoju_center[i].SetActiveRecursively(false);
				daoju_Information[i].SetActiveRecursively(false);
			}
			for(int i=0;i<juese_center.Length;i++){
				juese_center[i].SetActive(false);
				juese_Information[i].SetActive(false);
			}
			break;
		case 1:
			for(int i=0;i<jian_Information.Length;i++){
				if(i!=GameDate.arrowShowWhich){
					jian_center[i].SetActive(false);
					jian_Information[i].SetActive(false);
				}else{
					jian_center[i].SetActive(true);
					jian_Information[i].SetActive(false);
				}
			}
			for(int i=0;i<gong_Information.Length;i++){
				gong_center[i].SetActive(false);
				gong_Information[i].SetActive(false);
			}
			for(int i=0;i<daoju_center.Length;i++){
				daoju_center[i].SetActiveRecursively(false);
				daoju_Information[i].SetActiveRecursively(false);
			}
			for(int i=0;i<juese_center.Length;i++){
				juese_center[i].SetActive(false);
				juese_Information[i].SetActive(false);
			}
			break;
		case 2:
			for(int i=0;i<daoju_Information.Length;i++){
				if(i!=GameDate.daoJuShowWhich){
					daoju_center[i].SetActiveRecursively(false);
					daoju_Information[i].SetActiveRecursively(false);
				}else{
					daoju_center[i].SetActiveRecursively(true);
					if(i==0){
						shopChangeQuiver();
					}
					daoju_Information[i].SetActive(false);
				}
			}
			for(int i=0;i<gong_Information.Length;i++){
				gong_center[i].SetActive(false);
				gong_Information[i].SetActive(false);
			}
			for(int i=0;i<jian_center.Length;i++){
				jian_center[i].SetActive(false);
				jian_Information[i].SetActive(false);
			}
			for(int i=0;i<juese_center.Length;i++){
				juese_center[i].SetActive(false);
				juese_Information[i].SetActive(false);
			}
			break;
		case 3:
			for(int i=0;i<juese_Information.Length;i++){
				if(i!=GameDate.jueseShowWhich){
					juese_center[i].SetActive(false);
					juese_Information[i].SetActive(false);
				}else{
					juese_center[i].SetActive(true);
					juese_center[i].transform.Find("Player").GetComponent<Animation>().Play("zhanshiposs");
					flag_checkRoleAnimation = true;
					juese_Information[i].SetActive(false);
				}
			}
			for(int i=0;i<gong_Information.Length;i++){
				gong_center[i].SetActive(false);
				gong_Information[i].SetActive(false);
			}
			for(int i=0;i<jian_center.Length;i++){
				jian_center[i].SetActive(false);
				jian_Information[i].SetActive(false);
			}
			for(int i=0;i<daoju_center.Length;i++){
				daoju_center[i].SetActiveRecursively(false);
				daoju_Information[i].SetActiveRecursively(false);
			}
			break;
		}
	}
	
	
	public void hide_Information(){
		// Hides the introductions of all four tabs and leaves the models as they are.
		for(int i=0;i<gong_Information.Length;i++){
			gong_Information[i].SetActive(false);
		}
		for(int i=0;i<jian_Information.Length;i++){
			jian_Information[i].SetActive(false);
		}
		for(int i=0;i<daoju_Information.Length;i++){
			daoju_Information[i].SetActive(false);
		}
		for(int i=0;i<juese_Information.Length;i++){
			juese_Information[i].SetActive(false);
		}
	}
	/////////////////
	
	public void shop_buyBtnClick(){
		// Buys the selected item of the current tab. Bows cost 2000 to 6000 for indices 1 to 5,
		// arrows 200 to 1000 for indices 1 to 7, items 3000 to 9000 for indices 0 to 7, and role 1
		// costs 20000. Example: bow 3 costs 4000; with 4500 gold it unlocks and leaves 500, with
		// 3500 the warning opens. An index with no listed price keeps price 0.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		
		int price = 0;
		switch(GameDate.shopParts){
		case 0:
			if(GameDate.gongShowWhich == 1){
				price = 2000;
			}else if(GameDate.gongShowWhich == 2){
				price = 3000;
			}else if(GameDate.gongShowWhich == 3){
				price = 4000;
			}else if(GameDate.gongShowWhich == 4){
				price = 5000;
			}else if(GameDate.gongShowWhich == 5){
				price = 6000;
			}
			if(GameDate.goldCount >=price){
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(true);
				GameDate.unLockGong(GameDate.gongShowWhich);
				GameDate.saveGoldCount(GameDate.goldCount - price);
				// Logs the purchase with code 100 + bow index, e.g. 103 for bow 3.
				GameDate.internalflurrylogeventBuyItem(100+GameDate.gongShowWhich);
			}else{
				showWarningGoldIsNotEnough();
   			}
			
			break;
		case 1:
			if(GameDate.arrowShowWhich == 1){
				price = 200;
			}else if(GameDate.arrowShowWhich == 2){
				price = 300;
			}else if(GameDate.arrowShowWhich == 3){
				price = 500;
			}else if(GameDate.arrowShowWhich == 4){
				price = 600;
			}else if(GameDate.arrowShowWhich == 5){
				price = 700;
			}else if(GameDate.arrowShowWhich == 6){
				price = 900;
			}else if(GameDate.arrowShowWhich == 7){
				price = 1000;
			}
			if(GameDate.goldCount >=price){
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(true);
 				
				// Arrow purchases also store a count of 1 for the matching wind buff and log code
				// 21 + index, e.g. 24 for arrow 3.
				switch(GameDate.arrowShowWhich){
				case 1:
					GameDate.saveDaoju_windBuff01Count(1);
					GameDate.internalflurrylogeventBuyItem(22);
					break;
				case 2:
					GameDate.saveDaoju_windBuff02Count(1);
					GameDate.internalflurrylogeventBuyItem(23);
					break;
				case 3:
					GameDate.saveDaoju_windBuff03Count(1);
					GameDate.internalflurrylogeventBuyItem(24);
					break;
				case 4:
					GameDate.saveDaoju_windBuff04Count(1);
					GameDate.internalflurrylogeventBuyItem(25);
					break;
				case 5:
					GameDate.saveDaoju_windBuff05Count(1);
					GameDate.internalflurrylogeventBuyItem(26);
					break;
				case 6:
					GameDate.saveDaoju_windBuff06Count(1);
					GameDate.internalflurrylogeventBuyItem(27);
					break;
				case 7:
					GameDate.saveDaoju_windBuff07Count(1);
					GameDate.internalflurrylogeventBuyItem(28);
					break;
				default:
					break;
				}
				// Marks the arrow bought and unlocked before the gold is taken.
				GameDate.saveArrowHasBought(GameDate.arrowShowWhich,1);
				GameDate.saveArrowLock(GameDate.arrowShowWhich,false);
 				GameDate.saveGoldCount(GameDate.goldCount - price);
			}else{
				showWarningGoldIsNotEnough();
			}
			break;
		case 2:
			// Each item index has its own lock flag and log code 201 to 208; the indices are
			// checked one by one and at most one matches.
			if(GameDate.daoJuShowWhich == 0){
				price = 3000;
				if(GameDate.goldCount >= price){
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
					GameDate.saveDaoju_FlameStrikeLock(false);
					GameDate.saveGoldCount(GameDate.goldCount - price);
					GameDate.internalflurrylogeventBuyItem(201);
				}else{
					showWarningGoldIsNotEnough();
				}
			}
			if(GameDate.daoJuShowWhich == 1){
				price = 3000;
				if(GameDate.goldCount >= price){
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
					GameDate.saveDaoju_skyLightingLock(false);
					GameDate.saveGoldCount(GameDate.goldCount - price);
					GameDate.internalflurrylogeventBuyItem(202);
				}else{
					showWarningGoldIsNotEnough();
				}
			}
			if(GameDate.daoJuShowWhich == 2){
				price = 4000;
				if(GameDate.goldCount >= price){
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
					GameDate.saveDaoju_LightingOfWoodLock(false);
					GameDate.saveGoldCount(GameDate.goldCount - price);
					GameDate.internalflurrylogeventBuyItem(203);
				}else{
					showWarningGoldIsNotEnough();
				}
			}
			if(GameDate.daoJuShowWhich == 3){
				price = 5000;
				if(GameDate.goldCount >= price){
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
					GameDate.saveDaoju_Daoju3Lock(false);
					GameDate.saveGoldCount(GameDate.goldCount - price);
					GameDate.internalflurrylogeventBuyItem(204);
				}else{
					showWarningGoldIsNotEnough();
				}
			}
			if(GameDate.daoJuShowWhich == 4){
				price = 6000;
				if(GameDate.goldCount >= price){
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
					GameDate.saveDaoju_Daoju4Lock(false);
					GameDate.saveGoldCount(GameDate.goldCount - price);
					GameDate.internalflurrylogeventBuyItem(205);
				}else{
					showWarningGoldIsNotEnough();
				}
			}
			if(GameDate.daoJuShowWhich == 5){
				price = 7000;
				if(GameDate.goldCount >= price){
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
					GameDate.saveDaoju_Daoju5Lock(false);
					GameDate.saveGoldCount(GameDate.goldCount - price);
					GameDate.internalflurrylogeventBuyItem(206);
				}else{
					showWarningGoldIsNotEnough();
				}
			}
			if(GameDate.daoJuShowWhich == 6){
				price = 8000;
				if(GameDate.goldCount >= price){
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
					GameDate.saveDaoju_Daoju6Lock(false);
					GameDate.saveGoldCount(GameDate.goldCount - price);
					GameDate.internalflurrylogeventBuyItem(207);
				}else{
					showWarningGoldIsNotEnough();
				}
			}
			if(GameDate.daoJuShowWhich == 7){
				price = 9000;
				if(GameDate.goldCount >= price){
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
					GameDate.saveDaoju_Daoju7Lock(false);
					GameDate.saveGoldCount(GameDate.goldCount - price);
					GameDate.internalflurrylogeventBuyItem(208);
				}else{
					showWarningGoldIsNotEnough();
				}
			}
			break;
		case 3:
			if(GameDate.jueseShowWhich == 1){
				price = 20000;
			}
			if(GameDate.goldCount >=price){
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(true);
				GameDate.unLockJueSe(GameDate.jueseShowWhich);
				GameDate.saveGoldCount(GameDate.goldCount - price);
				GameDate.internalflurrylogeventBuyItem(302);

			}else{
				showWarningGoldIsNotEnough();
			}
			break;
		}
		
		// Refreshes the top bar gold whether or not the purchase went through.
		Choose_jinbi_label.text = GameDate.goldCount.ToString();
	}
	
	public void shop_equipBtnClick(){
		// Equips the selected item and swaps the equip button for the equipped mark. Arrows also
		// equip their wind buff. Items are stored as index + 1, e.g. index 2 is saved as 3, the
		// value IsLightingOfWoodEquiped checks.
		AudioCtroller.instance.playClip(AudioName._audioEquip);
		
		shop_EquipBtn.gameObject.SetActive(false);
		shop_Equipped.gameObject.SetActive(true);
		
		switch(GameDate.shopParts){
		case 0:
			GameDate.saveGongEquipped(GameDate.gongShowWhich);
			break;
		case 1:
			GameDate.saveArrowEquipped(GameDate.arrowShowWhich);
			GameDate.saveDaoju_windBuffEquipped(GameDate.arrowShowWhich);
			break;
		case 2:
			GameDate.saveDaoju_TexiaoEquipped(GameDate.daoJuShowWhich+1);
			break;
		case 3:
			GameDate.saveJueSeEquipped(GameDate.jueseShowWhich);
			break;
		}
		
	}
	
	//箭袋升级
	public void shop_upgradeBtnClick(){
		// Opens the quiver upgrade dialog. For current levels 1 to 4 the price label shows the
		// cost of the next level, 4000 to 7000; at levels 0 and 5 the label keeps its previous
		// text.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		
		shop_Upgrade_dialoge.SetActive(true);
		
		flag_showUpdateQuiverLevel = true;
		switch(GameDate.daoju_quiverLevel){
		case 0:
 			break;
		case 1:
			shop_Upgrade_price.text = "4000";
 			break;
		case 2:
			shop_Upgrade_price.text = "5000";
 			break;
		case 3:
			shop_Upgrade_price.text = "6000";
 			break;
		case 4:
			shop_Upgrade_price.text = "7000";
 			break;
		case 5:
			
			break;
		}
	}
	
	public void shop_upgrade_OkBtnClick(){
		// Buys the next quiver level: from level L it costs 3000 + 1000 * L and stores L + 1.
		// Example: level 2 with 5200 gold becomes level 3 with 200 left. Without enough gold the
		// dialog just closes with no warning. Going up from 0 shows the upgrade button; reaching 5
		// hides buy and upgrade and shows the highest level mark.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		int price =0;
		switch(GameDate.daoju_quiverLevel){
		case 0:
			price = 3000;
			if(GameDate.goldCount >=price){
				shop_Upgrade.gameObject.SetActive(true);
				GameDate.saveDaoju_QuiverLevel(1);
				shopChangeQuiver();
				GameDate.saveGoldCount(GameDate.goldCount - price);
				if(GameDate.showEnglishVersion){
					shop_quiver_level.text = "Level1";
				}else{
					shop_quiver_level.text = "一级";
				}
			}
			break;
		case 1:
			price = 4000;
			if(GameDate.goldCount >=price){
				GameDate.saveDaoju_QuiverLevel(2);
				shopChangeQuiver();
				GameDate.saveGoldCount(GameDate.goldCount - price);
				if(GameDate.showEnglishVersion){
					shop_quiver_level.text = "Level2";
				}else{
					shop_quiver_level.text = "二级";
				}
			}
			break;
		case 2:
			price = 5000;
			if(GameDate.goldCount >=price){
				GameDate.saveDaoju_QuiverLevel(3);
				shopChangeQuiver();
				GameDate.saveGoldCount(GameDate.goldCount - price);
				if(GameDate.showEnglishVersion){
					shop_quiver_level.text = "Level3";
				}else{
					shop_quiver_level.text = "三级";
				}
			}
			break;
		case 3:
			price = 6000;
			if(GameDate.goldCount >=price){
				GameDate.saveDaoju_QuiverLevel(4);
				shopChangeQuiver();
				GameDate.saveGoldCount(GameDate.goldCount - price);
				if(GameDate.showEnglishVersion){
					shop_quiver_level.text = "Level4";
				}else{
					shop_quiver_level.text = "四级";
				}
			}
			break;
		case 4:
			price = 7000;
			if(GameDate.goldCount >=price){
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_Upgrade.gameObject.SetActive(false);
				GameDate.saveDaoju_QuiverLevel(5);
				shopChangeQuiver();
				GameDate.saveGoldCount(GameDate.goldCount - price);
				if(GameDate.showEnglishVersion){
					shop_quiver_level.text = "Level5";
				}else{
					shop_quiver_level.text = "满级";
				}
				shop_HighestLevel.SetActive(true);
			}
 			break;
		}
		
		// Runs whether or not the upgrade went through.
		shop_Upgrade_dialoge.SetActive(false);
		flag_showUpdateQuiverLevel = false;
		Choose_jinbi_label.text = GameDate.goldCount.ToString();
	}
	
	public void shop_upgrade_CloseBtnClick(){
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		shop_Upgrade_dialoge.SetActive(false);
			flag_showUpdateQuiverLevel = false;
	}
	
	private void shop_upgrade_EscapeClose(){
		// Escape path; Update clears flag_showUpdateQuiverLevel after calling this.
		shop_Upgrade_dialoge.SetActive(false);
	}
	
	public void shopChangeQuiver(){
		// Shows the quiver picture for the current level, e.g. level 3 shows quiver3; levels 0 to
		// 5 cover all six pictures.
		for(int i=0;i<shop_quiver.Length;i++){
			if(i!=GameDate.daoju_quiverLevel){
				shop_quiver[i].gameObject.SetActive(false);
			}else{
				shop_quiver[i].gameObject.SetActive(true);
			}
		}
	}
	
	public void shop_leftBtnClick(){
		// Moves the current tab's selection back by one through GameDate and redraws that tab;
		// limits on the index are left to GameDate.
		AudioCtroller.instance.playClip(AudioName._audiochallengeLevelChange);
		
		switch(GameDate.shopParts){
		case 0:
			GameDate.saveGong(GameDate.gongShowWhich-1);
			shop_showWhichGong();
			break;
		case 1:
			GameDate.saveArrow(GameDate.arrowShowWhich-1);
			shop_showWhichJian();
			break;
		case 2:
			GameDate.saveDaoju(GameDate.daoJuShowWhich-1);
			shop_showWhichDaoju();
			break;
		case 3:
			GameDate.saveJueSe(GameDate.jueseShowWhich-1);
			shop_showWhichJueSe();
			break;
		}
	}
	
	public void shop_rightBtnClick(){
		// Same as shop_leftBtnClick, one item forward.
		AudioCtroller.instance.playClip(AudioName._audiochallengeLevelChange);
		
		switch(GameDate.shopParts){
		case 0:
			GameDate.saveGong(GameDate.gongShowWhich+1);
			shop_showWhichGong();
			break;
		case 1:
			GameDate.saveArrow(GameDate.arrowShowWhich+1);
			shop_showWhichJian();
			break;
		case 2:
			GameDate.saveDaoju(GameDate.daoJuShowWhich+1);
			shop_showWhichDaoju();
			break;
		case 3:
			GameDate.saveJueSe(GameDate.jueseShowWhich+1);
			shop_showWhichJueSe();
			break;
		}
	}
	
	public void shop_gongAnClick(){
		// Tab buttons save the tab index (0 bows, 1 arrows, 2 items, 3 roles) and redraw.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		GameDate.saveShopParts(0);
		shop_showWhichShopParts();
	}
	public void shop_jianAnClick(){
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		GameDate.saveShopParts(1);
		shop_showWhichShopParts();
	}
	public void shop_daojuAnClick(){
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		GameDate.saveShopParts(2);
		shop_showWhichShopParts();
	}
	public void shop_jueseAnClick(){
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		GameDate.saveShopParts(3);
		shop_showWhichShopParts();
	}
	
	public void shop_showWhichShopParts(){
		// Draws the tab saved in GameDate.shopParts: leaves introduction view, shows the liang
		// picture for the selected tab and the an picture for the other three, hides the other
		// tabs' items and draws the selected one.
		showInformation = false;
		hide_Information();
		switch(GameDate.shopParts){
		case 0:
			shop_gong_liang.gameObject.SetActive(true);
			shop_gong_an.gameObject.SetActive(false);
			shop_jian_an.gameObject.SetActive(true);
			shop_Jian_liang.gameObject.SetActive(false);
			shop_daoju_an.gameObject.SetActive(true);
			shop_daoju_liang.gameObject.SetActive(false);
			shop_juese_an.gameObject.SetActive(true);
			shop_juese_liang.gameObject.SetActive(false);
			shop_hideJian();
			shop_hideDaoju();
			shop_hideJueSe();
			shop_showWhichGong();
			break;
		case 1:
			shop_gong_liang.gameObject.SetActive(false);
			shop_gong_an.gameObject.SetActive(true);
			shop_jian_an.gameObject.SetActive(false);
			shop_Jian_liang.gameObject.SetActive(true);
			shop_daoju_an.gameObject.SetActive(true);
			shop_daoju_liang.gameObject.SetActive(false);
			shop_juese_an.gameObject.SetActive(true);
			shop_juese_liang.gameObject.SetActive(false);
			shop_hideGong();
			shop_hideDaoju();
			shop_hideJueSe();
			shop_showWhichJian();
			break;
		case 2:
			shop_gong_liang.gameObject.SetActive(false);
			shop_gong_an.gameObject.SetActive(true);
			shop_jian_an.gameObject.SetActive(true);
			shop_Jian_liang.gameObject.SetActive(false);
			shop_daoju_an.gameObject.SetActive(false);
			shop_daoju_liang.gameObject.SetActive(true);
			shop_juese_an.gameObject.SetActive(true);
			shop_juese_liang.gameObject.SetActive(false);
			shop_hideGong();
			shop_hideJian();
			shop_hideJueSe();
			shop_showWhichDaoju();
			break;
		case 3:
			shop_gong_liang.gameObject.SetActive(false);
			shop_gong_an.gameObject.SetActive(true);
			shop_jian_an.gameObject.SetActive(true);
			shop_Jian_liang.gameObject.SetActive(false);
			shop_daoju_an.gameObject.SetActive(true);
			shop_daoju_liang.gameObject.SetActive(false);
			shop_juese_an.gameObject.SetActive(false);
			shop_juese_liang.gameObject.SetActive(true);
			shop_hideGong();
			shop_hideJian();
			shop_hideDaoju();
			shop_showWhichJueSe();
			break;
		}
	}
	
	public void shop_hideGong(){
		for(int i=0;i<shop_gongObj.Length;i++){
			shop_gongObj[i].SetActive(false);
		}
	}
 	public void shop_showWhichGong(){

		// Shows the selected bow and applies the current view mode, then sets the action area: a
		// locked bow shows buy and its price, the equipped bow the equipped mark, any other the
		// equip button. The upgrade button and highest mark are hidden here.
		for(int i=0;i<shop_gongObj.Length;i++){
			if(i==GameDate.gongShowWhich){
				shop_gongObj[i].SetActive(true);
			}else{
				shop_gongObj[i].SetActive(false);
			}
		}	
		if(!showInformation){
			shop_hideInformation();
		}else{
			shop_showInformation();
		}
		shop_Upgrade.gameObject.SetActive(false);
		shop_HighestLevel.SetActive(false);
		
		if(GameDate.gongLock[GameDate.gongShowWhich]){
			shop_Equipped.gameObject.SetActive(false);
			shop_EquipBtn.gameObject.SetActive(false);
			shop_buyBtn.gameObject.SetActive(true);
			shop_priceLabel.gameObject.SetActive(true);
			switch(GameDate.gongShowWhich){
			case 1:
				// These label prices match the ones charged in shop_buyBtnClick.
				shop_priceLabel.text = "2000";
				break;
			case 2:
				shop_priceLabel.text = "3000";
				break;
			case 3:
				shop_priceLabel.text = "4000";
				break;
			case 4:
				shop_priceLabel.text = "5000";
				break;
			case 5:
				shop_priceLabel.text = "6000";
				break;
			}
		}else if(GameDate.gongEquipped == GameDate.gongShowWhich) {
			shop_priceLabel.gameObject.SetActive(false);
			shop_buyBtn.gameObject.SetActive(false);
			shop_EquipBtn.gameObject.SetActive(false);
			shop_Equipped.gameObject.SetActive(true);
		}else{
			shop_priceLabel.gameObject.SetActive(false);
			shop_buyBtn.gameObject.SetActive(false);
			shop_Equipped.gameObject.SetActive(false);
			shop_EquipBtn.gameObject.SetActive(true);
		}
	}
	
	public void shop_hideJian(){
		for(int i=0;i<shop_jianObj.Length;i++){
			shop_jianObj[i].SetActive(false);
		}
	}
	
	public void shop_showWhichJian(){
 		// Arrow version of shop_showWhichGong, using arrowLock and arrowEquipped.
 		for(int i=0;i<shop_jianObj.Length;i++){
			if(i==GameDate.arrowShowWhich){
				shop_jianObj[i].SetActive(true);
			}else{
				shop_jianObj[i].SetActive(false);
			}
		}	
		if(!showInformation){
			shop_hideInformation();
		}else{
			shop_showInformation();
		}
		shop_Upgrade.gameObject.SetActive(false);
		shop_HighestLevel.SetActive(false);
		
		if(GameDate.arrowLock[GameDate.arrowShowWhich]){
			shop_Equipped.gameObject.SetActive(false);
			shop_EquipBtn.gameObject.SetActive(false);
			shop_buyBtn.gameObject.SetActive(true);
			shop_priceLabel.gameObject.SetActive(true);
			switch(GameDate.arrowShowWhich){
			case 1:
				shop_priceLabel.text = "200";
				break;
			case 2:
				shop_priceLabel.text = "300";
				break;
			case 3:
				shop_priceLabel.text = "500";
				break;
			case 4:
				shop_priceLabel.text = "600";
				break;
			case 5:
				shop_priceLabel.text = "700";
				break;
			case 6:
				shop_priceLabel.text = "900";
				break;
			case 7:
				shop_priceLabel.text = "1000";
				break;
				default:
 				break;
			}
		}else if(GameDate.arrowEquipped == GameDate.arrowShowWhich) {
			shop_priceLabel.gameObject.SetActive(false);
			shop_buyBtn.gameObject.SetActive(false);
			shop_EquipBtn.gameObject.SetActive(false);
			shop_Equipped.gameObject.SetActive(true);
		}else{
			shop_priceLabel.gameObject.SetActive(false);
			shop_buyBtn.gameObject.SetActive(false);
			shop_Equipped.gameObject.SetActive(false);
			shop_EquipBtn.gameObject.SetActive(true);
		}
	}
	
	public void shop_hideDaoju(){
		for(int i=0;i<shop_daojuObj.Length;i++){
			shop_daojuObj[i].SetActive(false);
		}
	}
	public void shop_showWhichDaoju(){
		// Item version of shop_showWhichGong. An item counts as equipped when daoju_TexiaoEquipped
		// equals its index + 1, matching how shop_equipBtnClick stores it.
		for(int i=0;i<shop_daojuObj.Length;i++){
			if(i==GameDate.daoJuShowWhich){
				shop_daojuObj[i].SetActive(true);
			}else{
				shop_daojuObj[i].SetActive(false);
			}
		}	
		if(showInformation){
			shop_showInformation();
		}else{
			shop_hideInformation();
		}
		shop_Upgrade.gameObject.SetActive(false);
		shop_HighestLevel.SetActive(false);
		
		switch(GameDate.daoJuShowWhich){
		case 0:
			if(!GameDate.daoju_flameStrikeLock){
				if(GameDate.daoju_TexiaoEquipped == GameDate.daoJuShowWhich+1){
					ShowEquipped();
				}else{
					ShowOwnNotEquipped();
				}
			}else{
				ShowBuyButtonAndPrice(3000);
			}
			break;
		case 1:
			if(!GameDate.daoju_skyLightingLock){
				if(GameDate.daoju_TexiaoEquipped == GameDate.daoJuShowWhich+1){
					ShowEquipped();
				}else{
					ShowOwnNotEquipped();
				}
			}else{
				ShowBuyButtonAndPrice(3000);
			}
			break;
		case 2:
			if(!GameDate.daoju_lightingOfWoodLock){
				if(GameDate.daoju_TexiaoEquipped == GameDate.daoJuShowWhich+1){
					ShowEquipped();
				}else{
					ShowOwnNotEquipped();
				}
			}else{
				ShowBuyButtonAndPrice(4000);
			}
			break;
		case 3:
			if(!GameDate.daoju_Daoju3Lock){
				if(GameDate.daoju_TexiaoEquipped == GameDate.daoJuShowWhich+1){
					ShowEquipped();
				}else{
					ShowOwnNotEquipped();
				}
			}else{
				ShowBuyButtonAndPrice(5000);
			}
			break;
		case 4:
			if(!GameDate.daoju_Daoju4Lock){
				if(GameDate.daoju_TexiaoEquipped == GameDate.daoJuShowWhich+1){
					ShowEquipped();
				}else{
					ShowOwnNotEquipped();
				}
			}else{
				ShowBuyButtonAndPrice(6000);
			}
			break;
		case 5:
			if(!GameDate.daoju_Daoju5Lock){
				if(GameDate.daoju_TexiaoEquipped == GameDate.daoJuShowWhich+1){
					ShowEquipped();
				}else{
					ShowOwnNotEquipped();
				}
			}else{
				ShowBuyButtonAndPrice(7000);
			}
			break;
		case 6:
			if(!GameDate.daoju_Daoju6Lock){
				if(GameDate.daoju_TexiaoEquipped == GameDate.daoJuShowWhich+1){
					ShowEquipped();
				}else{
					ShowOwnNotEquipped();
				}
			}else{
				ShowBuyButtonAndPrice(8000);
			}
			break;
		case 7:
			if(!GameDate.daoju_Daoju7Lock){
				if(GameDate.daoju_TexiaoEquipped == GameDate.daoJuShowWhich+1){
					ShowEquipped();
				}else{
					ShowOwnNotEquipped();
				}
			}else{
				ShowBuyButtonAndPrice(9000);
			}
			break;
		}
	}
	
	private void ShowBuyButtonAndPrice(int price){
		// Locked item: buy button and price.
		shop_Equipped.gameObject.SetActive(false);
		shop_EquipBtn.gameObject.SetActive(false);
		shop_buyBtn.gameObject.SetActive(true);
		shop_priceLabel.gameObject.SetActive(true);
		shop_priceLabel.text = price.ToString();
	}
	
	private void ShowOwnNotEquipped(){
		// Owned item that is not equipped: equip button only.
		shop_priceLabel.gameObject.SetActive(false);
		shop_buyBtn.gameObject.SetActive(false);
		shop_EquipBtn.gameObject.SetActive(true);
		shop_Equipped.gameObject.SetActive(false);
	}
	
	private void ShowEquipped(){
		// Equipped item: equipped mark only.
		shop_priceLabel.gameObject.SetActive(false);
		shop_buyBtn.gameObject.SetActive(false);
		shop_EquipBtn.gameObject.SetActive(false);
		shop_Equipped.gameObject.SetActive(true);
	}
	
	private static bool IsDaoju_TexiaoN_Equipped(int n){
		// Equipped codes are display index plus one: 1 for item 0, 2 for item 1, 3 for item 2, as
		// the three checks below use.
		return GameDate.daoju_TexiaoEquipped == n;
	}
	
	private static bool IsLightingOfWoodEquiped(){
		return GameDate.daoju_TexiaoEquipped == 3;
	}
	
	private static bool IsSkyLightingEquiped(){
		return GameDate.daoju_TexiaoEquipped == 2;
	}
	
	private static bool IsFlameStrikeEquiped(){
		return GameDate.daoju_TexiaoEquipped == 1;
	}
	
	public void shop_hideJueSe(){
		// Hides both role objects and sets flag_checkRoleAnimation, so Update moves the role at
		// GameDate.jueseShowWhich to its idle loop once its pose clip is not playing.
		for(int i=0;i<shop_jueseObj.Length;i++){
			shop_jueseObj[i].SetActive(false);
		}
		
		flag_checkRoleAnimation = true;
	}
	
	public void shop_showWhichJueSe(){
		// Role version of shop_showWhichGong, using JueSeLock and jueSeEquipped; only role 1 has a
		// listed price.
		for(int i=0;i<shop_jueseObj.Length;i++){
			if(i==GameDate.jueseShowWhich){
				shop_jueseObj[i].SetActive(true);
			}else{
				shop_jueseObj[i].SetActive(false);
			}
		}		
		if(!showInformation){
			shop_hideInformation();
		}else{
			shop_showInformation();
		}
		shop_Upgrade.gameObject.SetActive(false);
		shop_HighestLevel.SetActive(false);
		if(GameDate.JueSeLock[GameDate.jueseShowWhich]){
			shop_Equipped.gameObject.SetActive(false);
			shop_EquipBtn.gameObject.SetActive(false);
			shop_buyBtn.gameObject.SetActive(true);
			shop_priceLabel.gameObject.SetActive(true);
			switch(GameDate.jueseShowWhich){
			case 1:
				shop_priceLabel.text = "20000";
				break;
			}
		}else if(GameDate.jueSeEquipped == GameDate.jueseShowWhich) {
			shop_priceLabel.gameObject.SetActive(false);
			shop_buyBtn.gameObject.SetActive(false);
			shop_EquipBtn.gameObject.SetActive(false);
			shop_Equipped.gameObject.SetActive(true);
		}else{
			shop_priceLabel.gameObject.SetActive(false);
			shop_buyBtn.gameObject.SetActive(false);
			shop_Equipped.gameObject.SetActive(false);
			shop_EquipBtn.gameObject.SetActive(true);
		}
	}
	
	public void showWarningGoldIsNotEnough(){
 		// Moves the warning onto the screen at z -300 and marks it open for Escape; on the role
 		// tab the role model is hidden while the warning is up.
 		goldWarning_offset.transform.localPosition = new Vector3(0f,0f,-300f);
		flag_goldWarning = true;
		if(GameDate.shopParts == 3){
			shop_jueseCamObj.SetActive(false);
		}
	}
	public void hideWarningGoldIsNotEnough(){
		// Moves the warning back up to y 1000 with a click sound and shows the role model again on
		// the role tab.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		goldWarning_offset.transform.localPosition = new Vector3(0f,1000f,-300f);
		flag_goldWarning = false;
		if(GameDate.shopParts == 3){
			shop_jueseCamObj.SetActive(true);
		}
	}
	public void hideWaringGoldIsNotEnoughEscape(){
		// Escape path of hideWarningGoldIsNotEnough, without the click sound.
		goldWarning_offset.transform.localPosition = new Vector3(0f,1000f,-300f);
		flag_goldWarning = false;
		if(GameDate.shopParts == 3){
			shop_jueseCamObj.SetActive(true);
		}
	}
	//END
#endregion
}
