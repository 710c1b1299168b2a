/*
 * Drives every panel of the menu scene from one component: main menu, options, quit prompt, map
 * chooser, level chooser, challenge mode, shop, seven-day login reward, gold warning and loading
 * bar. Awake finds all child UI objects by hierarchy path. After that, panels are switched by
 * activating or moving those objects. The static string showWhichSceneLabel records which panel is
 * current, so the Escape key in Update and the back button can dispatch on it. Currency,
 * selections, locks and progress come from the static GameDate store; each button handler reads it
 * for display and writes through its save methods. Opening the shop stores the panel it came from
 * in pre_showWhichSceneLabel so leaving the shop can rebuild that panel, and starting play shows
 * the loading overlay, sets sceneToload and runs the loadScene coroutine, whose percentage Update
 * draws as the bar.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Must sit on the root of the menu UI hierarchy. Every lookup in FindVirableGameObject calls
/// transform.Find with a path relative to this object, and the public texture arrays are filled in
/// the inspector.
/// </summary>
public class UI_playingInnerFind : MonoBehaviour {
	
	//UI单例
	public static UI_playingInnerFind instance;
	
	//界面判断辨别变量
	public static string showWhichSceneLabel = string.Empty;
	/// <summary>
	/// Holds the panel that was showing when the shop opened. Only showShop writes it, and only
	/// when the shop is not already current; the two back handlers read it to decide which panel to
	/// rebuild on leaving the shop. Being static, it keeps its value across scene loads together
	/// with showWhichSceneLabel.
	/// </summary>
	public static string pre_showWhichSceneLabel;
	
	//界面物体
	GameObject loading_offset1;
	/// <summary>
	/// The two loading groups are shown and hidden by moving them: showLoading puts them at the
	/// local origin and hideLoading lifts them to y 3000, out of view. Their active state is not
	/// changed.
	/// </summary>
	GameObject loading_offset2;
	/// <summary>
	/// Progress bar image whose uvRect width and x scale Update sets from flag_displayjindu while
	/// sceneToload is true.
	/// </summary>
	UITexture loading_jinduliang;
	/// <summary>
	/// Handle of the asynchronous scene load started in loadScene. It is kept as a field so the
	/// coroutine can hold activation back and release it later.
	/// </summary>
	private AsyncOperation async;
	/// <summary>
	/// Target percentage from 0 to 100. loadScene sets it from async.progress times 100 while
	/// loading, then sets it to 100 once the load reaches 0.9.
	/// </summary>
	int flag_jindu;
	/// <summary>
	/// Percentage actually drawn. loadScene raises it by one per frame until it reaches flag_jindu,
	/// so the bar grows smoothly instead of jumping. reset puts it back to 0.
	/// </summary>
	float flag_displayjindu;
	/// <summary>
	/// Set by every handler that starts a load. While it is true, Update redraws the bar each
	/// frame; reset clears it.
	/// </summary>
	bool sceneToload;
	
	//MainScene
	GameObject Main_offset1;
	/// <summary>
	/// Main menu groups. Each navigation handler turns all three on or off together with
	/// SetActiveRecursively.
	/// </summary>
	GameObject Main_offset2;
	GameObject Main_offset3;
	/// <summary>
	/// Shared chrome of the chooser, challenge and shop panels: back button, shop button, gold icon
	/// and label, and background pieces. Each panel switch toggles these as a set.
	/// </summary>
	UITexture Choose_fanhuiBtn;
	UITexture Choose_shopBtn;
	UITexture Choose_jinbi;
	/// <summary>
	/// Shows GameDate.goldCount as text. It is rewritten whenever a panel opens and after each
	/// purchase, upgrade or rewarded gold grant.
	/// </summary>
	UILabel Choose_jinbi_label;
	UITexture Choose_shanglandi;
	UITexture Choose_heidi;
	UITexture Choose_bg;
	/// <summary>
	/// Lock overlay on the map page. Handlers hide it before rebuilding the page, and
	/// judge_SceneLock shows it again when GameDate.sceneLock is true for the selected map.
	/// </summary>
	UITexture Choose_sceneLock;
	
	//OptionScene
	GameObject Option_offset;
	/// <summary>
	/// Each setting has an on object and an off object. The options handlers keep one of each pair
	/// visible, matching GameDate.soundOn and GameDate.musicOn.
	/// </summary>
	GameObject Option_soundOff;
	GameObject Option_soundOn;
	GameObject Option_musicOff;
	GameObject Option_musicOn;
	
	//QuitScene
	GameObject Quit_offset;
	
	
	
	//ChooseScene_Center
	GameObject Choose_centerObj;
	/// <summary>
	/// Map page elements inside Choose_centerObj. They are rebuilt from GameDate.showWhichScene by
	/// change_LabelText, judge_SceneLock and changeLiangdian_Andian.
	/// </summary>
	UITexture Choose_lankuang;
	UITexture Choose_scence_tex;
	/// <summary>
	/// Inspector-assigned map pictures indexed directly by GameDate.showWhichScene, so the array
	/// needs an entry for every map index the left and right buttons can reach.
	/// </summary>
	public Texture2D[] Choose_sceneTex;
	UITexture Choose_heitiao; 
	UITexture Choose_Star_tex_lock;
	UITexture Choose_Star_tex_unlock;
	/// <summary>
	/// Four textures, one per map. changeLiangdian_Andian activates every entry except the one at
	/// GameDate.showWhichScene.
	/// </summary>
	UITexture[] Choose_scene_andian;
	/// <summary>
	/// Four textures, one per map. changeLiangdian_Andian activates only the entry at
	/// GameDate.showWhichScene, the reverse of Choose_scene_andian.
	/// </summary>
	UITexture[] Choose_scene_liangdian;
	UILabel Choose_scene_name;
	UILabel Choose_levelPassed;
	UILabel Choose_starGet;
	UITexture Choose_nextBtn;
	UITexture Choose_leftBtn;
	UITexture Choose_rightBtn;
	
	//ShopScene
	GameObject cam_ViewUI;
	
	/// <summary>
	/// Root of the shop panel. showShop activates it and the back handlers deactivate it
	/// recursively.
	/// </summary>
	GameObject shopScene_Offset;
	/// <summary>
	/// Shop parts that stay the same across tabs. They are turned on recursively each time the shop
	/// opens.
	/// </summary>
	GameObject shop_notChangeObj;
	GameObject shop_InformationBtn;
	
	/// <summary>
	/// Six bow entries. shop_showWhichGong activates only the entry at GameDate.gongShowWhich; the
	/// same objects are also held in gong_center.
	/// </summary>
	GameObject[] shop_gongObj;
	/// <summary>
	/// Eight arrow entries. shop_showWhichJian activates only the entry at GameDate.arrowShowWhich.
	/// </summary>
	GameObject[] shop_jianObj;
	/// <summary>
	/// Five quiver pictures, one per purchased level. Level L shows element L-1, and level 0 shares
	/// element 0 with level 1.
	/// </summary>
	public Texture[] shop_quiverTex;
	/// <summary>
	/// Quiver picture and level text inside the first item entry. The buy, upgrade and display code
	/// update both in step with GameDate.daoju_quiverLevel.
	/// </summary>
	UITexture shop_quiver;
	UILabel shop_quiver_level;
	/// <summary>
	/// Six item entries. shop_showWhichDaoju activates only the entry at GameDate.daoJuShowWhich.
	/// </summary>
	GameObject[] shop_daojuObj;
	/// <summary>
	/// Two character entries, the same objects as juse_center. shop_showWhichJueSe activates only
	/// the entry at GameDate.jueseShowWhich.
	/// </summary>
	GameObject[] shop_jueseObj;
	
	//shop_Part
	UITexture shop_gong_an;
	UITexture shop_gong_liang;
	UITexture shop_jian_an;
	UITexture shop_Jian_liang;
	UITexture shop_daoju_an;
	UITexture shop_daoju_liang;
	UITexture shop_juese_an;
	UITexture shop_juese_liang;
	
	/// <summary>
	/// Action widgets under the item view. The display methods show either buy plus price, the
	/// Equip button, or the Equipped marker, depending on the item's lock and equip state.
	/// </summary>
	UITexture shop_buyBtn;
	UILabel shop_priceLabel;
	UITexture shop_EquipBtn;
	UITexture shop_Equipped;
	UITexture shop_Upgrade;
	/// <summary>
	/// Quiver upgrade confirmation dialog. shop_upgradeBtnClick opens it with the next price, and
	/// the OK and close handlers deactivate it.
	/// </summary>
	GameObject shop_Upgrade_dialoge;
	UILabel shop_Upgrade_price;
	
	
	//Information
	bool showInformation = false;
	/// <summary>
	/// Introduction panels for the six bows, indexed like shop_gongObj. In information mode only
	/// the selected bow's introduction is visible.
	/// </summary>
	GameObject[] gong_Information;
	/// <summary>
	/// Same six objects as shop_gongObj, found by identical paths. Toggling one array therefore
	/// toggles the other, which is how information mode hides the model behind the introduction.
	/// </summary>
	GameObject[] gong_center;
	/// <summary>
	/// Introduction panels for the eight arrows, indexed like shop_jianObj.
	/// </summary>
	GameObject[] jian_Information;
	/// <summary>
	/// The jianN child inside each arrow entry. In information mode only this inner model is
	/// switched off, not its parent entry.
	/// </summary>
	GameObject[] jian_center;
	/// <summary>
	/// Introduction panels for the six items, indexed like shop_daojuObj.
	/// </summary>
	GameObject[] daoju_Information;
	/// <summary>
	/// Inner model child of each item entry. Several of these paths contain spaces that must match
	/// the child names exactly.
	/// </summary>
	GameObject[] daoju_center;
	/// <summary>
	/// Introduction panels for the two characters.
	/// </summary>
	GameObject[] juese_Information;
	/// <summary>
	/// Same two objects as shop_jueseObj. Each has a Player child whose Animation the information
	/// and Update code drive.
	/// </summary>
	GameObject[] juese_center;
	/// <summary>
	/// When true, Update waits until the selected character's one-shot zhanshiposs clip is no
	/// longer playing, then loops zhanshihuxi in PingPong mode and clears the flag.
	/// </summary>
	bool flag_checkRoleAnimation = false;
	
	//DailyScene
	GameObject daily_blackbg;
	/// <summary>
	/// Full-screen collider behind the daily panel. showDaily turns it on immediately, before the
	/// delayed backdrop, and hideDaily turns it off.
	/// </summary>
	GameObject daily_colliderBg;
	/// <summary>
	/// Animator of the daily panel. It is fetched in showDaily and reused by hideDaily, so
	/// hideDaily needs showDaily to have run first.
	/// </summary>
	Animator dailyAnimator;
	GameObject daily_offset;
	/// <summary>
	/// Two objects per day: index 0 is found at the _weiling path and index 1 at the _yiling path.
	/// The daily code keeps one of each pair active to mark whether that day's reward is still
	/// pending or taken.
	/// </summary>
	GameObject[] day01;
	GameObject[] day02;
	GameObject[] day03;
	GameObject[] day04;
	GameObject[] day05;
	GameObject[] day06;
	GameObject[] day07;
	/// <summary>
	/// One marker per day, seven in all. showDaily activates only the marker for the current day,
	/// and claiming turns it off.
	/// </summary>
	GameObject[] hongdian;
	/// <summary>
	/// True while the daily panel is up. Update's Escape handler checks it first, so Escape claims
	/// and closes the daily panel before any other panel reacts.
	/// </summary>
	bool flag_showDailyLoad = false;
	/// <summary>
	/// The clickable button of each day. enableColliderAnimator turns off the BoxCollider of all
	/// but the current day.
	/// </summary>
	GameObject[] btn;
	/// <summary>
	/// Parents of the day buttons. Their Animators are disabled for every day except the current
	/// one.
	/// </summary>
	GameObject[] ScaleChange;
	/// <summary>
	/// Set by dailyLaingLvBtnClick after it pays out. colseDaily checks it, so closing the panel
	/// afterwards does not pay the day's gold a second time. Awake clears it whenever the panel is
	/// shown on startup.
	/// </summary>
	bool whetherLvBtnClicked = false;
	
	//ChallengeScene
	GameObject challgengeModeOffset;
	/// <summary>
	/// Enemy group of the challenge panel. Its Animator is driven by challenge_show and
	/// challenge_hide, and the left and right buttons restart it by toggling the group off and on.
	/// </summary>
	GameObject enemyOffset;
	Animator enemyAnimator;
	UITexture showWhichEnemy;
	/// <summary>
	/// Inspector-assigned enemy pictures indexed directly by GameDate.ChallengeModeLevel, which
	/// challenge_levelTextChange treats as 0 to 4.
	/// </summary>
	public Texture2D[] showWhichEnemyTex;
	UILabel challengeLevel;
	/// <summary>
	/// Five difficulty images. Only the one at GameDate.ChallengeModeLevel is left active.
	/// </summary>
	GameObject[] challengeLevelTex;
	
	//waringGolIsNotEnough
	GameObject goldWarning_offset;
	/// <summary>
	/// True while the not-enough-gold overlay is shown. Escape hides that overlay before it handles
	/// the current panel.
	/// </summary>
	bool flag_goldWarning = false;
	
	//AudioCtrollor
	GameObject audioCtrl;
	
	//关卡+模型位置
	TextAsset[] xmlData;
	
	#region xml解析
	/// <summary>
	/// Parses the level table XML for map 0 to 3 (xmlData[0] to xmlData[3]) and appends one
	/// nine-int row per table entry to GameDate.scene_01 through scene_04. Rows are added to
	/// whatever the list already holds. A scene outside 0 to 3 leaves levelData null and adds
	/// nothing. A non-numeric attribute makes int.Parse throw and stops the loop part way.
	/// </summary>
	private void ReadXMLLevelData(int scene)
	{
		TextAsset levelData = null;
		switch (scene) {
		case 0:
			levelData = xmlData[0];
			break;
		case 1:
			levelData = xmlData[1];
			break;
		case 2:
			levelData = xmlData[2];
			break;
		case 3:
			levelData = xmlData[3];
			break;
		default:
			break;
		}
		
		XMLParser parser = new XMLParser();
		
		if(levelData!=null)
		{
			XMLNode node = parser.Parse(levelData.text);//解析xml数据
			// This path selects the table elements under the first ROOT node, and its Count sets
			// the loop length. Each attribute is then fetched by the same path plus the row index
			// i and @Name.
			XMLNodeList nList= node.GetNodeList("ROOT>0>table");
			
			for (int i = 0; i < nList.Count; i++)
			{
				// Column order of each row: 0 Level, 1 RequireScore, 2 MoreThan9Rings, 3
				// MoreThan10Rings, 4 MissedArrowLessThan, 5 HitTheBullEye, 6 MedalScore, 7 Coins,
				// 8 CoinsMultiple. Code that reads these rows depends on this order.
				int[] levelDetail = new int[9];
				levelDetail[0] = int.Parse(node.GetValue("ROOT>0>table>" + i + ">@Level"));
				levelDetail[1] = int.Parse(node.GetValue("ROOT>0>table>" + i + ">@RequireScore"));
				levelDetail[2] = int.Parse(node.GetValue("ROOT>0>table>" + i + ">@MoreThan9Rings"));
				levelDetail[3] = int.Parse(node.GetValue("ROOT>0>table>" + i + ">@MoreThan10Rings"));
				levelDetail[4] = int.Parse(node.GetValue("ROOT>0>table>" + i + ">@MissedArrowLessThan"));
				levelDetail[5] = int.Parse(node.GetValue("ROOT>0>table>" + i + ">@HitTheBullEye"));
				levelDetail[6] = int.Parse(node.GetValue("ROOT>0>table>" + i + ">@MedalScore"));
				levelDetail[7] = int.Parse(node.GetValue("ROOT>0>table>" + i + ">@Coins"));
				levelDetail[8] = int.Parse(node.GetValue("ROOT>0>table>" + i + ">@CoinsMultiple"));
			
				// The same scene index that picked the file picks the target list, so map 2's file
				// always lands in GameDate.scene_03.
				switch (scene) {
				case 0:
					GameDate.scene_01.Add(levelDetail);
					break;
				case 1:
					GameDate.scene_02.Add(levelDetail);
					break;
				case 2:
					GameDate.scene_03.Add(levelDetail);
					break;
				case 3:
					GameDate.scene_04.Add(levelDetail);
					break;
				default:
					break;
				}//switch
			}//for
		}//if
	}//ReadXMLLevelData
	
	/// <summary>
	/// Works like ReadXMLLevelData but reads xmlData[4] to xmlData[7] and appends one Vector3 per
	/// table row to GameDate.ModelPos_scene01 through ModelPos_scene04. Unlike the level reader, it
	/// logs when no file matches the scene.
	/// </summary>
	private void ReadXMLModelPos(int scene)
	{
		TextAsset modelPosData = null;
		switch (scene) {
		case 0:
			modelPosData = xmlData[4];
			break;
		case 1:
			modelPosData = xmlData[5];
			break;
		case 2:
			modelPosData = xmlData[6];
			break;
		case 3:
			modelPosData = xmlData[7];
			break;
		default:
			break;
		}
		
		XMLParser parser = new XMLParser();
		
		if(modelPosData!=null)
		{
			XMLNode node = parser.Parse(modelPosData.text);//解析xml数据
			XMLNodeList nList= node.GetNodeList("ROOT>0>table");
			
			for (int i = 0; i < nList.Count; i++)
			{
				// float.Parse runs with the current culture, so the decimal separator written in
				// the file must match the device's culture. For example, "1.5" parses as 1.5 in a
				// culture that uses a point.
				Vector3 modelPos = new Vector3(float.Parse(node.GetValue("ROOT>0>table>" + i + ">@ModelPositionX")), 
				                              float.Parse(node.GetValue("ROOT>0>table>" + i + ">@ModelPositionY")), 
				                              float.Parse(node.GetValue("ROOT>0>table>" + i + ">@ModelPositionZ")));
				switch (scene) {
				case 0:
					GameDate.ModelPos_scene01.Add(modelPos);
					break;
				case 1:
					GameDate.ModelPos_scene02.Add(modelPos);
					break;
				case 2:
					GameDate.ModelPos_scene03.Add(modelPos);
					break;
				case 3:
					GameDate.ModelPos_scene04.Add(modelPos);
					break;
				default:
					break;
				}//switch
			}//for
		}//if
		else
		{
			Debug.Log("ModelPosData  is   null");
		}//else
	}//ReadXMLModelPos
	#endregion
	
	/// <summary>
	/// Puts the per-instance state back to its starting values after GameDate.init(). The loading
	/// overlay is moved off screen and both progress counters are zeroed so the next load starts
	/// its bar at 0%. It dereferences the loading objects, so it can only run after
	/// FindVirableGameObject.
	/// </summary>
	private void reset()
	{
		GameDate.init();
		
		showInformation = false;
		hideLoading();
		sceneToload = false;
		flag_jindu = 0;
		flag_displayjindu = 0;
		flag_goldWarning = false;
		flag_checkRoleAnimation = false;
	}
	
	/// <summary>
	/// Resolves all UI references, then rebuilds the panel named by the static showWhichSceneLabel.
	/// Because that label survives scene loads, coming back to this scene reopens the panel that
	/// was current when it was left.
	/// </summary>
	void Awake ()
	{
		//查找gameObject
		FindVirableGameObject();
		
		instance = this;
		reset();
		
		// Reads another component's static instance. That component's Awake must have run already,
		// because Unity does not order Awake calls between objects unless the script execution
		// order is set.
		cam_ViewUI=ViewCamSetUIplaying.instance.viewCam;
		
		//背景声音
		if(GameObject.FindGameObjectWithTag("BackMusic")==null)
		{
			Instantiate(audioCtrl);
			AudioCtroller.instance.reset();
		}
		else
		{
			AudioCtroller.instance.reset();
		}
		
		//界面显示区域
		if (showWhichSceneLabel.CompareTo("loading_scene")==0) {
			return;
		}
		else if(showWhichSceneLabel.CompareTo("main_scene")==0||
		        showWhichSceneLabel.CompareTo(string.Empty)==0)
		{
			Main_offset1.SetActiveRecursively(true);
			Main_offset2.SetActiveRecursively(true);
			Main_offset3.SetActiveRecursively(true);
			
			showWhichSceneLabel = "main_scene";
			//显示广告条
			Advertisement.Instance.ShowAdmobBar();
			// On the first start of a day the login panel opens over the main menu. The click
			// guard is cleared so closing the panel pays that day's gold.
			if (GameDate.everyDayFirstStart) {
				showDaily();
				whetherLvBtnClicked = false;
				flag_showDailyLoad = true;
			}
			else
			{
				flag_showDailyLoad = false;
			}
		}
		else if(showWhichSceneLabel.CompareTo("challenge")==0)
		{
			// Challenge mode restores the shared chrome here; challenge_show then hides the main
			// menu and rebuilds the enemy view.
			Choose_fanhuiBtn.gameObject.SetActive(true);
			Choose_shopBtn.gameObject.SetActive(true);
			Choose_jinbi.gameObject.SetActive(true);
			Choose_jinbi_label.gameObject.SetActive(true);
				Choose_jinbi_label.text = GameDate.goldCount.ToString();
			
			Choose_shanglandi.gameObject.SetActive(true);
			Choose_heidi.gameObject.SetActive(true);
			Choose_bg.gameObject.SetActive(true);
			
			challenge_show();
			//显示广告条
			Advertisement.Instance.ShowAdmobBar();
		}
		else if(showWhichSceneLabel.CompareTo("option_scene")==0||
		        showWhichSceneLabel.CompareTo("quit_scene")==0)
		{
		}
		else if(showWhichSceneLabel.CompareTo("shop_scene")==0)
		{
			// The shop restore shows the chrome and fixed shop parts, then redraws the tab saved
			// in GameDate.shopParts. pre_showWhichSceneLabel still holds its earlier value because
			// it is static.
			Choose_fanhuiBtn.gameObject.SetActive(true);
			Choose_shopBtn.gameObject.SetActive(true);
			Choose_jinbi.gameObject.SetActive(true);
			Choose_jinbi_label.gameObject.SetActive(true);
				Choose_jinbi_label.text = GameDate.goldCount.ToString();
			
			Choose_shanglandi.gameObject.SetActive(true);
			Choose_heidi.gameObject.SetActive(true);
			Choose_bg.gameObject.SetActive(true);
			
			shop_notChangeObj.SetActiveRecursively(true);
			shop_showWhichShopParts();
			
			//显示广告条
			Advertisement.Instance.ShowAdmobBar();
		}
		else if(showWhichSceneLabel.CompareTo("choose_scene")==0)
		{
			// Rebuilds the map page for GameDate.showWhichScene in the same order as
			// main_NormalBtnClick. The lock is hidden first, and judge_SceneLock shows it again if
			// the map is locked.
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
			Choose_scence_tex.mainTexture=Choose_sceneTex[GameDate.showWhichScene];
			change_LabelText();
			judge_SceneLock();
			changeLiangdian_Andian();

			//显示广告条
			Advertisement.Instance.ShowAdmobBar();
		}
		else if(showWhichSceneLabel.CompareTo("level_choose")==0)
		{
			// Level choose is restored by reloading the lock and star data and turning on the
			// separate view camera object at local position (0, -30, 0). The map page stays
			// hidden.
			Choose_fanhuiBtn.gameObject.SetActive(true);
			Choose_shopBtn.gameObject.SetActive(true);
			Choose_jinbi.gameObject.SetActive(true);
			Choose_jinbi_label.gameObject.SetActive(true);
				Choose_jinbi_label.text = GameDate.goldCount.ToString();
			
			Choose_shanglandi.gameObject.SetActive(true);
			Choose_heidi.gameObject.SetActive(true);
			Choose_bg.gameObject.SetActive(true);

			
			GameDate.readLevel_Locks();
			GameDate.readLevel_StarCount();
			
			cam_ViewUI.SetActive(true);
			cam_ViewUI.transform.localPosition=new Vector3(0, -30, 0);

			
		}
		
		
	}//Awake
	
	/// <summary>
	/// 查找gameObject
	/// </summary>
	void FindVirableGameObject ()
	{
		//界面选择
		loading_offset1 = transform.Find("Panel_loading/LoadingScene_Bottom/offset1").gameObject;
		// Each path is relative to this object. transform.Find returns null when a child is
		// renamed or moved, and the .gameObject or GetComponent access on it then throws, so these
		// strings must track the hierarchy exactly.
		loading_offset2 = transform.Find("Panel_loading/LoadingScene/offset2").gameObject;
		loading_jinduliang = transform.Find("Panel_loading/LoadingScene_Bottom/offset1/jindu_liang").
			GetComponent<UITexture>();
		
		Main_offset1 = transform.Find("Panel/MainScene1").gameObject;
		Main_offset2 = transform.Find("Panel/MainScene2").gameObject;
		Main_offset3 = transform.Find("Panel/MainScene3").gameObject;
		Choose_fanhuiBtn = transform.Find("Panel/ChooseScene2/Choose_fanhuiBtn").
			GetComponent<UITexture>();
		Choose_shopBtn=transform.Find("Panel/ChooseScene1/Shop").
			GetComponent<UITexture>();
		Choose_jinbi=transform.Find("Panel/ChooseScene1/jinbi").
			GetComponent<UITexture>();
		Choose_jinbi_label=transform.Find("Panel/ChooseScene1/jinbiCount_label").
			GetComponent<UILabel>();
		Choose_shanglandi = transform.Find("Panel/ChooseScene3/shanglandi").
			GetComponent<UITexture>();
		Choose_heidi = transform.Find ("Panel/ChooseScene_bg/heidi").GetComponent<UITexture> ();
		Choose_bg = transform.Find("Panel/ChooseScene_bg/bg").GetComponent<UITexture>();
		
		Choose_sceneLock=transform.Find("Panel/ChooseScene_bg/lock").GetComponent<UITexture>();
		
		Option_offset = transform.Find("Panel/OptionScene").gameObject;
		Option_soundOff = transform.Find ("Panel/OptionScene/Sound_off").gameObject;
		Option_soundOn = transform.Find ("Panel/OptionScene/Sound_on").gameObject;
		Option_musicOff = transform.Find ("Panel/OptionScene/Music_off").gameObject;
		// This path ends with a space, so the child must carry that trailing space in its name for
		// Find to match.
		Option_musicOn=transform.Find("Panel/OptionScene/Music_on ").gameObject;
		
		Quit_offset = transform.Find("Panel/QuitScene").gameObject;
		
		//ChooseScene
		Choose_centerObj = transform.Find("Panel/ChooseScene_center").gameObject;
		Choose_lankuang = transform.Find("Panel/ChooseScene_center/lankuang").GetComponent<UITexture>();
		Choose_scence_tex=transform.Find ("Panel/ChooseScene_center/Scene_tex").GetComponent<UITexture>();
		Choose_heitiao=transform.Find ("Panel/ChooseScene_center/heitiao").GetComponent<UITexture>();
		Choose_Star_tex_lock=transform.Find("Panel/ChooseScene_center/Star_tex_lock").GetComponent<UITexture>();
		Choose_Star_tex_unlock=transform.Find("Panel/ChooseScene_center/Star_tex_unlock").GetComponent<UITexture>();
		
		// One entry per map; the index order must match Choose_sceneTex and
		// GameDate.showWhichScene.
		Choose_scene_andian = new UITexture[4];
		Choose_scene_andian[0]=transform.Find("Panel/ChooseScene_center/Scene1_andian").GetComponent<UITexture>();
		Choose_scene_andian[1]=transform.Find("Panel/ChooseScene_center/Scene2_andian").GetComponent<UITexture>();
		Choose_scene_andian[2]=transform.Find("Panel/ChooseScene_center/Scene3_andian").GetComponent<UITexture>();
		Choose_scene_andian[3]=transform.Find("Panel/ChooseScene_center/Scene4_andian").GetComponent<UITexture>();
		
		Choose_scene_liangdian = new UITexture[4];
		Choose_scene_liangdian[0]=transform.Find("Panel/ChooseScene_center/Scene1_liangdian").GetComponent<UITexture>();
		Choose_scene_liangdian[1]=transform.Find("Panel/ChooseScene_center/Scene2_liangdian").GetComponent<UITexture>();
		Choose_scene_liangdian[2]=transform.Find("Panel/ChooseScene_center/Scene3_liangdian").GetComponent<UITexture>();
		Choose_scene_liangdian[3]=transform.Find("Panel/ChooseScene_center/Scene4_liangdian").GetComponent<UITexture>();
		
		Choose_scene_name=transform.Find("Panel/ChooseScene_center/Scene_name_label").GetComponent<UILabel>();
		Choose_levelPassed=transform.Find("Panel/ChooseScene_center/Scene_level_Passed").GetComponent<UILabel>();
		Choose_starGet=transform.Find("Panel/ChooseScene_center/StartGet_count").GetComponent<UILabel>();
		
		Choose_nextBtn=transform.Find("Panel/ChooseScene_center/Choose_NextBtn").GetComponent<UITexture>();
		Choose_leftBtn=transform.Find("Panel/ChooseScene_center/Choose_LeftBtn").GetComponent<UITexture>();
		Choose_rightBtn=transform.Find("Panel/ChooseScene_center/Choose_RightBtn").GetComponent<UITexture>();
		
		//ShopScene
		shopScene_Offset=transform.Find ("Panel/ShopScene").gameObject;
		shop_notChangeObj=transform.Find ("Panel/ShopScene/shop_notChange").gameObject;
		shop_InformationBtn = transform.Find ("Panel/ShopScene/InformationBtn").gameObject;
		
		// Array sizes here set the loop bounds of the shop display methods: 6 bows, 8 arrows, 6
		// items, 2 characters.
		shop_gongObj = new GameObject[6];
		shop_gongObj[0] = transform.Find ("Panel/ShopScene/Gong_01_Obj").gameObject;
		shop_gongObj[1] = transform.Find ("Panel/ShopScene/Gong_02_Obj").gameObject;
		shop_gongObj[2] = transform.Find ("Panel/ShopScene/Gong_03_Obj").gameObject;
		shop_gongObj[3] = transform.Find ("Panel/ShopScene/Gong_04_Obj").gameObject;
		shop_gongObj[4] = transform.Find ("Panel/ShopScene/Gong_05_Obj").gameObject;
		shop_gongObj[5] = transform.Find ("Panel/ShopScene/Gong_06_Obj").gameObject;
		
		shop_jianObj = new GameObject[8];
		shop_jianObj[0] = transform.Find("Panel/ShopScene/jian_01_obj").gameObject;
		shop_jianObj[1] = transform.Find("Panel/ShopScene/jian_02_obj").gameObject;
		shop_jianObj[2] = transform.Find("Panel/ShopScene/jian_03_obj").gameObject;
		shop_jianObj[3] = transform.Find("Panel/ShopScene/jian_04_obj").gameObject;
		shop_jianObj[4] = transform.Find("Panel/ShopScene/jian_05_obj").gameObject;
		shop_jianObj[5] = transform.Find("Panel/ShopScene/jian_06_obj").gameObject;
		shop_jianObj[6] = transform.Find("Panel/ShopScene/jian_07_obj").gameObject;
		shop_jianObj[7] = transform.Find("Panel/ShopScene/jian_08_obj").gameObject;
		
		shop_quiver = transform.Find ("Panel/ShopScene/Daoju_01/quiver").GetComponent<UITexture> ();
		shop_quiver_level = transform.Find ("Panel/ShopScene/Daoju_01/Level_label").GetComponent<UILabel> ();
		shop_daojuObj = new GameObject[6];
		shop_daojuObj[0] = transform.Find ("Panel/ShopScene/Daoju_01").gameObject;
		shop_daojuObj[1] = transform.Find ("Panel/ShopScene/Daoju_02").gameObject;
		shop_daojuObj[2] = transform.Find ("Panel/ShopScene/Daoju_03").gameObject;
		shop_daojuObj[3] = transform.Find ("Panel/ShopScene/Daoju_04").gameObject;
		shop_daojuObj[4] = transform.Find ("Panel/ShopScene/Daoju_05").gameObject;
		shop_daojuObj[5] = transform.Find ("Panel/ShopScene/Daoju_06").gameObject;
		
		shop_jueseObj = new GameObject[2];
		shop_jueseObj[0] = transform.Find ("Panel/ShopScene/JueSe_01").gameObject;
		shop_jueseObj[1] = transform.Find("Panel/ShopScene/JueSe_02").gameObject;
		
		//shop_Part
		shop_gong_an=transform.Find("Panel/ShopScene/shop_gong_an").GetComponent<UITexture>();
		shop_gong_liang=transform.Find("Panel/ShopScene/shop_gong_liang").GetComponent<UITexture>();
		shop_jian_an=transform.Find("Panel/ShopScene/shop_jian_an").GetComponent<UITexture>();
		shop_Jian_liang=transform.Find("Panel/ShopScene/shop_jian_liang").GetComponent<UITexture>();
		shop_daoju_an=transform.Find("Panel/ShopScene/shop_daoju_an").GetComponent<UITexture>();
		shop_daoju_liang=transform.Find("Panel/ShopScene/shop_daoju_liang").GetComponent<UITexture>();
		shop_juese_an=transform.Find("Panel/ShopScene/shop_juese_an").GetComponent<UITexture>();
		shop_juese_liang=transform.Find("Panel/ShopScene/shop_juese_liang").GetComponent<UITexture>();
		
		shop_buyBtn=transform.Find("Panel/ShopScene/shop_buyBtn").GetComponent<UITexture>();
		shop_priceLabel = transform.Find ("Panel/ShopScene/shop_price_label").GetComponent<UILabel> ();
		shop_EquipBtn=transform.Find("Panel/ShopScene/shop_equipBtn").GetComponent<UITexture>();
		shop_Equipped=transform.Find("Panel/ShopScene/shop_equipped").GetComponent<UITexture>();
		shop_Upgrade=transform.Find("Panel/ShopScene/shop_UpgradeBtn").GetComponent<UITexture>();
		shop_Upgrade_dialoge=transform.Find("Panel_dialog/shop_Upgrade_dialoge").gameObject;
		shop_Upgrade_price = transform.Find ("Panel_dialog/shop_Upgrade_dialoge/price").GetComponent<UILabel>();
		
		
		//Information
		gong_Information = new GameObject[6];
		gong_Information[0] = transform.Find("Panel/ShopScene/Gong_01_Introduction").gameObject;
		gong_Information[1] = transform.Find("Panel/ShopScene/Gong_02_Introduction").gameObject;
		gong_Information[2] = transform.Find("Panel/ShopScene/Gong_03_Introduction").gameObject;
		gong_Information[3] = transform.Find("Panel/ShopScene/Gong_04_Introduction").gameObject;
		gong_Information[4] = transform.Find("Panel/ShopScene/Gong_05_Introduction").gameObject;
		gong_Information[5] = transform.Find("Panel/ShopScene/Gong_06_Introduction").gameObject;
		
		gong_center = new GameObject[6];
		// Deliberately the same objects as shop_gongObj.
		gong_center[0] = transform.Find("Panel/ShopScene/Gong_01_Obj").gameObject;
		gong_center[1] = transform.Find("Panel/ShopScene/Gong_02_Obj").gameObject;
		gong_center[2] = transform.Find("Panel/ShopScene/Gong_03_Obj").gameObject;
		gong_center[3] = transform.Find("Panel/ShopScene/Gong_04_Obj").gameObject;
		gong_center[4] = transform.Find("Panel/ShopScene/Gong_05_Obj").gameObject;
		gong_center[5] = transform.Find("Panel/ShopScene/Gong_06_Obj").gameObject;
		
		jian_Information = new GameObject[8];
		jian_Information[0] = transform.Find("Panel/ShopScene/jian_01_Introduction").gameObject;
		jian_Information[1] = transform.Find("Panel/ShopScene/jian_02_Introduction").gameObject;
		jian_Information[2] = transform.Find("Panel/ShopScene/jian_03_Introduction").gameObject;
		jian_Information[3] = transform.Find("Panel/ShopScene/jian_04_Introduction").gameObject;
		jian_Information[4] = transform.Find("Panel/ShopScene/jian_05_Introduction").gameObject;
		jian_Information[5] = transform.Find("Panel/ShopScene/jian_06_Introduction").gameObject;
		jian_Information[6] = transform.Find("Panel/ShopScene/jian_07_Introduction").gameObject;
		jian_Information[7] = transform.Find("Panel/ShopScene/jian_08_Introduction").gameObject;
		
		jian_center = new GameObject[8];
		// Children inside each arrow entry, unlike the bow and character arrays, which hold the
		// entries themselves.
		jian_center[0] = transform.Find ("Panel/ShopScene/jian_01_obj/jian1").gameObject;
		jian_center[1] = transform.Find ("Panel/ShopScene/jian_02_obj/jian2").gameObject;
		jian_center[2] = transform.Find ("Panel/ShopScene/jian_03_obj/jian3").gameObject;
		jian_center[3] = transform.Find ("Panel/ShopScene/jian_04_obj/jian4").gameObject;
		jian_center[4] = transform.Find ("Panel/ShopScene/jian_05_obj/jian5").gameObject;
		jian_center[5] = transform.Find ("Panel/ShopScene/jian_06_obj/jian6").gameObject;
		jian_center[6] = transform.Find ("Panel/ShopScene/jian_07_obj/jian7").gameObject;
		jian_center[7] = transform.Find ("Panel/ShopScene/jian_08_obj/jian8").gameObject;
		
		daoju_Information = new GameObject[6];
		daoju_Information[0] = transform.Find ("Panel/ShopScene/Daoju_01_Introduction").gameObject;
		daoju_Information[1] = transform.Find ("Panel/ShopScene/Daoju_02_Introduction").gameObject;
		daoju_Information[2] = transform.Find ("Panel/ShopScene/Daoju_03_Introduction").gameObject;
		daoju_Information[3] = transform.Find ("Panel/ShopScene/Daoju_04_Introduction").gameObject;
		daoju_Information[4] = transform.Find ("Panel/ShopScene/Daoju_05_Introduction").gameObject;
		daoju_Information[5] = transform.Find ("Panel/ShopScene/Daoju_06_Introduction").gameObject;
		
		daoju_center = new GameObject[6];
		// Inner model child of each item entry; the quiver child is also held in shop_quiver as a
		// UITexture.
		daoju_center[0] = transform.Find ("Panel/ShopScene/Daoju_01/quiver").gameObject;
		daoju_center[1] = transform.Find ("Panel/ShopScene/Daoju_02/Bow sight").gameObject;
		daoju_center[2] = transform.Find ("Panel/ShopScene/Daoju_03/Stabilisers").gameObject;
		daoju_center[3] = transform.Find ("Panel/ShopScene/Daoju_04/Flamestrike").gameObject;
		daoju_center[4] = transform.Find ("Panel/ShopScene/Daoju_05/Sky Lighting").gameObject;
		daoju_center[5] = transform.Find ("Panel/ShopScene/Daoju_06/Light of Woods").gameObject;
		
		juese_Information = new GameObject[2];
		juese_Information[0] = transform.Find("Panel/ShopScene/JueSe_01_Introduction").gameObject;
		juese_Information[1] = transform.Find("Panel/ShopScene/JueSe_02_Introduction").gameObject;
		
		juese_center = new GameObject[2];
		// Same objects as shop_jueseObj.
		juese_center[0] = transform.Find("Panel/ShopScene/JueSe_01").gameObject;
		juese_center[1] = transform.Find ("Panel/ShopScene/JueSe_02").gameObject;
		
		//DailyScene
		daily_blackbg = transform.Find ("Panel_DailyLoad/blackbg/Texture").gameObject;
		daily_colliderBg = transform.Find ("Panel_DailyLoad/blackbg/Collider").gameObject;
		daily_offset = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade").gameObject;
		
		day01 = new GameObject[2];
		// Index 0 comes from the _weiling child and index 1 from the _yiling child of the same
		// day.
		day01[0] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_01_weiling").gameObject;
		day01[1] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_01_yiling").gameObject;
		day02 = new GameObject[2];
		day02[0] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_02_weiling").gameObject;
		day02[1] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_02_yiling").gameObject;
		day03 = new GameObject[2];
		day03[0] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_03_weiling").gameObject;
		day03[1] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_03_yiling").gameObject;
		day04 = new GameObject[2];
		day04[0] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_04_weiling").gameObject;
		day04[1] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_04_yiling").gameObject;
		day05 = new GameObject[2];
		day05[0] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_05_weiling").gameObject;
		day05[1] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_05_yiling").gameObject;
		day06 = new GameObject[2];
		day06[0] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_06_weiling").gameObject;
		day06[1] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_06_yiling").gameObject;
		day07 = new GameObject[2];
		day07[0] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_07_weiling").gameObject;
		day07[1] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_07_yiling").gameObject;
		
		hongdian = new GameObject[7];
		hongdian[0] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/hongdian1").gameObject;
		hongdian[1] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/hongdian2").gameObject;
		hongdian[2] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/hongdian3").gameObject;
		hongdian[3] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/hongdian4").gameObject;
		hongdian[4] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/hongdian5").gameObject;
		hongdian[5] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/hongdian6").gameObject;
		hongdian[6] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/hongdian7").gameObject;
		
		btn = new GameObject[7];
		// Each button sits under its ScaleChange parent inside the day's _weiling object, so the
		// same index in btn and ScaleChange refers to the same day.
		btn[0] = transform.Find ("Panel_DailyLoad/Daily/Animtion_Fade/day_01_weiling/ScaleChange1/btn1").gameObject;
		btn[1]=transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_02_weiling/ScaleChange2/btn2").gameObject;
		btn[2]=transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_03_weiling/ScaleChange3/btn3").gameObject;
		btn[3]=transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_04_weiling/ScaleChange4/btn4").gameObject;
		btn[4]=transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_05_weiling/ScaleChange5/btn5").gameObject;
		btn[5]=transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_06_weiling/ScaleChange6/btn6").gameObject;
		btn[6]=transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_07_weiling/ScaleChange7/btn7").gameObject;
		
		ScaleChange = new GameObject[7];
		ScaleChange[0]=transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_01_weiling/ScaleChange1").gameObject;
		ScaleChange[1]=transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_02_weiling/ScaleChange2").gameObject;
		ScaleChange[2] =transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_03_weiling/ScaleChange3").gameObject;
		ScaleChange[3]=transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_04_weiling/ScaleChange4").gameObject;
		ScaleChange[4]= transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_05_weiling/ScaleChange5").gameObject;
		ScaleChange[5] = transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_06_weiling/ScaleChange6").gameObject;
		ScaleChange[6]=transform.Find("Panel_DailyLoad/Daily/Animtion_Fade/day_07_weiling/ScaleChange7").gameObject;
		
		//ChallengeScene
		challgengeModeOffset = transform.Find("Panel/ChallengeMode").gameObject;
		enemyOffset = transform.Find("Panel/ChallengeMode/enemyAnimation").gameObject;
		showWhichEnemy = transform.Find("Panel/ChallengeMode/enemyAnimation/showWhichEnemy").GetComponent<UITexture>();
		challengeLevel = transform.Find ("Panel/ChallengeMode/level").GetComponent<UILabel>();
		
		// Five difficulty images; challenge_levelTextChange loops over this array's Length.
		challengeLevelTex = new GameObject[5];
		challengeLevelTex[0] = transform.Find ("Panel/ChallengeMode/levelTex01").gameObject;
		challengeLevelTex[1] = transform.Find ("Panel/ChallengeMode/levelTex02").gameObject;
		challengeLevelTex[2] = transform.Find ("Panel/ChallengeMode/levelTex03").gameObject;
		challengeLevelTex[3] = transform.Find ("Panel/ChallengeMode/levelTex04").gameObject;
		challengeLevelTex[4] = transform.Find ("Panel/ChallengeMode/levelTex05").gameObject;
		
		//WarningGoldIsNotEnough
		goldWarning_offset = transform.Find ("Panel_WarningGoldIsNotEnough/goldWarning/goldWarningoffset").gameObject;
		
		//AudioCtrollor
		audioCtrl = Resources.Load("Perfab/AudioCtroller",typeof(GameObject))as GameObject;
	}//FindVirableGameObject
	
	/// <summary>
	/// Resets the audio controller a second time after every Awake has run.
	/// </summary>
	void Start ()
	{
		AudioCtroller.instance.reset();
	}//Start
	
	/// <summary>
	/// 按键辨别
	/// </summary>
	void Update ()
	{
		// Escape is handled in priority order: the daily panel, then the gold warning, then the
		// current panel. Only one of them reacts to each key release.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(flag_showDailyLoad)
			{
				// Claims the current day's gold unless the claim button already paid, then hides
				// the panel.
				escapeDaily(GameDate.showWhichDay);
				flag_showDailyLoad = false;
			}
			else if(flag_goldWarning)
			{
				hideWaringGoldIsNotEnoughEscape();
				flag_goldWarning = false;
			}
			else
			{
				// Back navigation per panel. The main menu opens the quit prompt; the quit and
				// options panels close back to the main menu; the chooser, level, shop and
				// challenge panels go through choose_escapse.
				switch (showWhichSceneLabel) {
				case "loading_scene":
					break;
				case "main_scene":
					Quit_offset.SetActiveRecursively(true);
					showWhichSceneLabel = "quit_scene";
					break;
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
				default:
					break;
				}//switch
			}//else
			
		}//KeyDown
		
		// Progress bar: flag_displayjindu 45 gives a uvRect width of 0.45 and an x scale of
		// 0.45*392 = 176.4, so the texture is cropped rather than stretched. The height stays 31.
		if(sceneToload)
		{
			loading_jinduliang.uvRect=new Rect(0,0,flag_displayjindu/100,1);
			loading_jinduliang.transform.localScale=new Vector3(flag_displayjindu/100*392,31,1);
		}//sceneToload
		
		// Looks up the Player child and its Animation each frame while the flag is set. The
		// selected character index must stay within juese_center.
		if(flag_checkRoleAnimation
			&&!juese_center[GameDate.jueseShowWhich].transform.Find("Player").GetComponent<Animation>().IsPlaying("zhanshiposs"))
		{
			juese_center[GameDate.jueseShowWhich].transform.Find("Player").GetComponent<Animation>()["zhanshihuxi"].wrapMode=WrapMode.PingPong;
			juese_center[GameDate.jueseShowWhich].transform.Find("Player").GetComponent<Animation>().Play("zhanshihuxi");
			flag_checkRoleAnimation=false;
		}//flag_checkRoleAnimation
	}//Update
	
	#region DailyScene
	/// <summary>
	/// Shows the seven-day login panel. When GameDate.whetherContinuousLanding is true and
	/// GameDate.showWhichDay is N from 1 to 7, days before N show their [1] object, day N and later
	/// show [0], marker N-1 is lit and only button N-1 stays clickable. When it is false, the panel
	/// is laid out as day 1. Any other N leaves the day objects as they were.
	/// </summary>
	public void showDaily()
	{
		daily_colliderBg.gameObject.SetActive(true);
		// The backdrop comes on 0.35 seconds later, while the collider behind it blocks clicks at
		// once.
		StartCoroutine("delayShowBlack");
		// Storing the Animator here is what lets hideDaily play the exit transition.
		dailyAnimator= daily_offset.GetComponent<Animator>();
		dailyAnimator.SetBool("CrossIn",true);
		
		if(GameDate.whetherContinuousLanding)
		{
			switch (GameDate.showWhichDay) {
			case 1:
				// Day 1 of a streak: nothing claimed yet, so every day shows its [0] object and
				// only the first marker is lit.
				enableColliderAnimator(0);
				day01[0].gameObject.SetActiveRecursively(true);
				day01[1].gameObject.SetActiveRecursively(false);
				hongdian[0].gameObject.SetActive(true);
				
				day02[0].gameObject.SetActiveRecursively(true);
				day02[1].gameObject.SetActiveRecursively(false);
				hongdian[1].gameObject.SetActive(false);
				
				day03[0].gameObject.SetActiveRecursively(true);
				day03[1].gameObject.SetActiveRecursively(false);
				hongdian[2].gameObject.SetActive(false);
				
				day04[0].gameObject.SetActiveRecursively(true);
				day04[1].gameObject.SetActiveRecursively(false);
				hongdian[3].gameObject.SetActive(false);
				
				day05[0].gameObject.SetActiveRecursively(true);
				day05[1].gameObject.SetActiveRecursively(false);
				hongdian[4].gameObject.SetActive(false);
				
				day06[0].gameObject.SetActiveRecursively(true);
				day06[1].gameObject.SetActiveRecursively(false);
				hongdian[5].gameObject.SetActive(false);
				
				day07[0].gameObject.SetActiveRecursively(true);
				day07[1].gameObject.SetActiveRecursively(false);
				hongdian[6].gameObject.SetActive(false);
				break;
			case 2:
				// Day 2: day 1 is shown as taken and day 2 is the only clickable, lit one. The
				// later cases continue this pattern one day further each.
				enableColliderAnimator(1);
				day01[0].gameObject.SetActiveRecursively(false);
				day01[1].gameObject.SetActiveRecursively(true);
				hongdian[0].gameObject.SetActive(false);
				
				day02[0].gameObject.SetActiveRecursively(true);
				day02[1].gameObject.SetActiveRecursively(false);
				hongdian[1].gameObject.SetActive(true);
				
				day03[0].gameObject.SetActiveRecursively(true);
				day03[1].gameObject.SetActiveRecursively(false);
				hongdian[2].gameObject.SetActive(false);
				
				day04[0].gameObject.SetActiveRecursively(true);
				day04[1].gameObject.SetActiveRecursively(false);
				hongdian[3].gameObject.SetActive(false);
				
				day05[0].gameObject.SetActiveRecursively(true);
				day05[1].gameObject.SetActiveRecursively(false);
				hongdian[4].gameObject.SetActive(false);
				
				day06[0].gameObject.SetActiveRecursively(true);
				day06[1].gameObject.SetActiveRecursively(false);
				hongdian[5].gameObject.SetActive(false);
				
				day07[0].gameObject.SetActiveRecursively(true);
				day07[1].gameObject.SetActiveRecursively(false);
				hongdian[6].gameObject.SetActive(false);
			break;
			case 3:
				enableColliderAnimator(2);
				day01[0].gameObject.SetActiveRecursively(false);
				day01[1].gameObject.SetActiveRecursively(true);
				hongdian[0].gameObject.SetActive(false);
				
				day02[0].gameObject.SetActiveRecursively(false);
				day02[1].gameObject.SetActiveRecursively(true);
				hongdian[1].gameObject.SetActive(false);
				
				day03[0].gameObject.SetActiveRecursively(true);
				day03[1].gameObject.SetActiveRecursively(false);
				hongdian[2].gameObject.SetActive(true);
				
				day04[0].gameObject.SetActiveRecursively(true);
				day04[1].gameObject.SetActiveRecursively(false);
				hongdian[3].gameObject.SetActive(false);
				
				day05[0].gameObject.SetActiveRecursively(true);
				day05[1].gameObject.SetActiveRecursively(false);
				hongdian[4].gameObject.SetActive(false);
				
				day06[0].gameObject.SetActiveRecursively(true);
				day06[1].gameObject.SetActiveRecursively(false);
				hongdian[5].gameObject.SetActive(false);
				
				day07[0].gameObject.SetActiveRecursively(true);
				day07[1].gameObject.SetActiveRecursively(false);
				hongdian[6].gameObject.SetActive(false);
				break;
			case 4:
				enableColliderAnimator(3);
				day01[0].gameObject.SetActiveRecursively(false);
				day01[1].gameObject.SetActiveRecursively(true);
				hongdian[0].gameObject.SetActive(false);
				
				day02[0].gameObject.SetActiveRecursively(false);
				day02[1].gameObject.SetActiveRecursively(true);
				hongdian[1].gameObject.SetActive(false);
				
				day03[0].gameObject.SetActiveRecursively(false);
				day03[1].gameObject.SetActiveRecursively(true);
				hongdian[2].gameObject.SetActive(false);
				
				day04[0].gameObject.SetActiveRecursively(true);
				day04[1].gameObject.SetActiveRecursively(false);
				hongdian[3].gameObject.SetActive(true);
				
				day05[0].gameObject.SetActiveRecursively(true);
				day05[1].gameObject.SetActiveRecursively(false);
				hongdian[4].gameObject.SetActive(false);
				
				day06[0].gameObject.SetActiveRecursively(true);
				day06[1].gameObject.SetActiveRecursively(false);
				hongdian[5].gameObject.SetActive(false);
				
				day07[0].gameObject.SetActiveRecursively(true);
				day07[1].gameObject.SetActiveRecursively(false);
				hongdian[6].gameObject.SetActive(false);
				break;
			case 5:
				enableColliderAnimator(4);
				day01[0].gameObject.SetActiveRecursively(false);
				day01[1].gameObject.SetActiveRecursively(true);
				hongdian[0].gameObject.SetActive(false);
				
				day02[0].gameObject.SetActiveRecursively(false);
				day02[1].gameObject.SetActiveRecursively(true);
				hongdian[1].gameObject.SetActive(false);
				
				day03[0].gameObject.SetActiveRecursively(false);
				day03[1].gameObject.SetActiveRecursively(true);
				hongdian[2].gameObject.SetActive(false);
				
				day04[0].gameObject.SetActiveRecursively(false);
				day04[1].gameObject.SetActiveRecursively(true);
				hongdian[3].gameObject.SetActive(false);
				
				day05[0].gameObject.SetActiveRecursively(true);
				day05[1].gameObject.SetActiveRecursively(false);
				hongdian[4].gameObject.SetActive(true);
				
				day06[0].gameObject.SetActiveRecursively(true);
				day06[1].gameObject.SetActiveRecursively(false);
				hongdian[5].gameObject.SetActive(false);
				
				day07[0].gameObject.SetActiveRecursively(true);
				day07[1].gameObject.SetActiveRecursively(false);
				hongdian[6].gameObject.SetActive(false);
				break;
			case 6:
				enableColliderAnimator(5);
				day01[0].gameObject.SetActiveRecursively(false);
				day01[1].gameObject.SetActiveRecursively(true);
				hongdian[0].gameObject.SetActive(false);
				
				day02[0].gameObject.SetActiveRecursively(false);
				day02[1].gameObject.SetActiveRecursively(true);
				hongdian[1].gameObject.SetActive(false);
				
				day03[0].gameObject.SetActiveRecursively(false);
				day03[1].gameObject.SetActiveRecursively(true);
				hongdian[2].gameObject.SetActive(false);
				
				day04[0].gameObject.SetActiveRecursively(false);
				day04[1].gameObject.SetActiveRecursively(true);
				hongdian[3].gameObject.SetActive(false);
				
				day05[0].gameObject.SetActiveRecursively(false);
				day05[1].gameObject.SetActiveRecursively(true);
				hongdian[4].gameObject.SetActive(false);
				
				day06[0].gameObject.SetActiveRecursively(true);
				day06[1].gameObject.SetActiveRecursively(false);
				hongdian[5].gameObject.SetActive(true);
				
				day07[0].gameObject.SetActiveRecursively(true);
				day07[1].gameObject.SetActiveRecursively(false);
				hongdian[6].gameObject.SetActive(false);
				break;
			case 7:
				enableColliderAnimator(6);
				day01[0].gameObject.SetActiveRecursively(false);
				day01[1].gameObject.SetActiveRecursively(true);
				hongdian[0].gameObject.SetActive(false);
				
				day02[0].gameObject.SetActiveRecursively(false);
				day02[1].gameObject.SetActiveRecursively(true);
				hongdian[1].gameObject.SetActive(false);
				
				day03[0].gameObject.SetActiveRecursively(false);
				day03[1].gameObject.SetActiveRecursively(true);
				hongdian[2].gameObject.SetActive(false);
				
				day04[0].gameObject.SetActiveRecursively(false);
				day04[1].gameObject.SetActiveRecursively(true);
				hongdian[3].gameObject.SetActive(false);
				
				day05[0].gameObject.SetActiveRecursively(false);
				day05[1].gameObject.SetActiveRecursively(true);
				hongdian[4].gameObject.SetActive(false);
				
				day06[0].gameObject.SetActiveRecursively(false);
				day06[1].gameObject.SetActiveRecursively(true);
				hongdian[5].gameObject.SetActive(false);
				
				day07[0].gameObject.SetActiveRecursively(true);
				day07[1].gameObject.SetActiveRecursively(false);
				hongdian[6].gameObject.SetActive(true);
				break;
			default:
				break;
			}//switch
		}//whetherContinuousLanding
		else
		{
			// Without a streak the panel falls back to the day 1 layout, whatever
			// GameDate.showWhichDay holds.
			enableColliderAnimator(0);
			day01[0].gameObject.SetActiveRecursively(true);
			day01[1].gameObject.SetActiveRecursively(false);
			hongdian[0].gameObject.SetActive(true);
			
			day02[0].gameObject.SetActiveRecursively(true);
			day02[1].gameObject.SetActiveRecursively(false);
			hongdian[1].gameObject.SetActive(false);
			
			day03[0].gameObject.SetActiveRecursively(true);
			day03[1].gameObject.SetActiveRecursively(false);
			hongdian[2].gameObject.SetActive(false);
			
			day04[0].gameObject.SetActiveRecursively(true);
			day04[1].gameObject.SetActiveRecursively(false);
			hongdian[3].gameObject.SetActive(false);
			
			day05[0].gameObject.SetActiveRecursively(true);
			day05[1].gameObject.SetActiveRecursively(false);
			hongdian[4].gameObject.SetActive(false);
			
			day06[0].gameObject.SetActiveRecursively(true);
			day06[1].gameObject.SetActiveRecursively(false);
			hongdian[5].gameObject.SetActive(false);
			
			day07[0].gameObject.SetActiveRecursively(true);
			day07[1].gameObject.SetActiveRecursively(false);
			hongdian[6].gameObject.SetActive(false);
		}//not continuous landing
	}//showDaily

	/// <summary>
	/// Coroutine started by name from showDaily. It waits 0.35 s of scaled time before showing the
	/// black backdrop.
	/// </summary>
	IEnumerator delayShowBlack()
	{
		yield return new WaitForSeconds(0.35f);
		daily_blackbg.gameObject.SetActive(true);
	}//delayShowBlack
	
	/// <summary>
	/// 除选择物体不能选择
	/// </summary>
	/// <param name="num">Number num.</param>
	public void enableColliderAnimator(int num)
	{
		// Disables the collider and scale animator of every day except num, which is left as it
		// is. This method only ever disables, so a day disabled here stays off until something
		// else re-enables it. Example: num 2 leaves only the third day's button usable.
		for (int i = 0; i < 7; i++) {
			if(i!=num)
			{
				btn[i].GetComponent<BoxCollider>().enabled = false;
				ScaleChange[i].GetComponent<Animator>().enabled=false;
			}
		}
	}//enableColliderAnimator
	
	/// <summary>
	/// 关闭每日签到界面按键
	/// </summary>
	public void colseDailyBtnClick ()
	{
		// Close button: claims the day's gold (unless already claimed by the day button) and then
		// plays the panel exit.
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		colseDaily (GameDate.showWhichDay);
		hideDaily ();
	}//colseDailyBtnClick
	
	/// <summary>
	/// Pays 100 gold times the day number for days 1 to 7, marks that day as taken and clears its
	/// marker. Example: goldCount 1000 on day 4 saves 1400. It also saves the next day as num+1, so
	/// day 7 stores 8. It does nothing when the day button has already paid.
	/// </summary>
	public void colseDaily(int num)
	{
		if(!whetherLvBtnClicked)
		{
			AudioCtroller.instance.playClip(AudioName._audiodailyCoins);
			GameDate.saveEveryDayFirstStart(false);
			GameDate.saveLastDayLanding();
			// These three saves happen before the switch, so they run even for a num outside 1 to
			// 7, which then adds no gold.
			GameDate.saveShowWhichDay(num+1);
			
			switch (num) {
			case 1:
				GameDate.saveGoldCount((GameDate.goldCount+100));
				day01[0].gameObject.SetActiveRecursively(false);
				day01[1].gameObject.SetActiveRecursively(true);
				hongdian[0].gameObject.SetActive(false);
				break;
			case 2:
				GameDate.saveGoldCount((GameDate.goldCount+200));
				day02[0].gameObject.SetActiveRecursively(false);
				day02[1].gameObject.SetActiveRecursively(true);
				hongdian[1].gameObject.SetActive(false);
				break;
			case 3:
				GameDate.saveGoldCount((GameDate.goldCount+300));
				day03[0].gameObject.SetActiveRecursively(false);
				day03[1].gameObject.SetActiveRecursively(true);
				hongdian[2].gameObject.SetActive(false);
				break;
			case 4:
				GameDate.saveGoldCount((GameDate.goldCount+400));
				day04[0].gameObject.SetActiveRecursively(false);
				day04[1].gameObject.SetActiveRecursively(true);
				hongdian[3].gameObject.SetActive(false);
				break;
			case 5:
				GameDate.saveGoldCount((GameDate.goldCount+500));
				day05[0].gameObject.SetActiveRecursively(false);
				day05[1].gameObject.SetActiveRecursively(true);
				hongdian[4].gameObject.SetActive(false);
				break;
			case 6:
				GameDate.saveGoldCount((GameDate.goldCount+600));
				day06[0].gameObject.SetActiveRecursively(false);
				day06[1].gameObject.SetActiveRecursively(true);
				hongdian[5].gameObject.SetActive(false);
				break;
			case 7:
				GameDate.saveGoldCount((GameDate.goldCount+700));
				day07[0].gameObject.SetActiveRecursively(false);
				day07[1].gameObject.SetActiveRecursively(true);
				hongdian[6].gameObject.SetActive(false);
				break;
			default:
				break;
			}//switch
			
			GameDate.readGoldCount();
		}//!whetherLvBtnClicked
	}//colseDaily
	
	/// <summary>
	/// 隐藏每日登陆
	/// </summary>
	public void hideDaily()
	{
		// Sets the CrossOut parameter without clearing CrossIn; the panel's animator controller
		// decides how the two interact.
		daily_blackbg.gameObject.SetActive(false);
		daily_colliderBg.gameObject.SetActive(false);
		dailyAnimator.SetBool("CrossOut",true);
		// Clearing the flag hands Escape back to the gold warning and panel handling.
		flag_showDailyLoad = false;
	}//hideDaily

	/// <summary>
	/// Day button handler. It sets the guard first, pays the same 100-times-day reward as
	/// colseDaily, saves the next day, and closes the panel. Because the guard is set, a later
	/// Escape or close button pays nothing more.
	/// </summary>
	public void dailyLaingLvBtnClick(int num)
	{
		whetherLvBtnClicked = true;
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		AudioCtroller.instance.playClip(AudioName._audiodailyCoins);
		GameDate.saveEveryDayFirstStart(false);
		GameDate.saveLastDayLanding();
		GameDate.saveShowWhichDay(num+1);
		switch (num) {
		case 1:
			GameDate.saveGoldCount((GameDate.goldCount+100));
			day01[0].gameObject.SetActiveRecursively(false);
			day01[1].gameObject.SetActiveRecursively(true);
			hongdian[0].gameObject.SetActive(false);
			break;
		case 2:
			GameDate.saveGoldCount((GameDate.goldCount+200));
			day02[0].gameObject.SetActiveRecursively(false);
			day02[1].gameObject.SetActiveRecursively(true);
			hongdian[1].gameObject.SetActive(false);
			break;
		case 3:
			GameDate.saveGoldCount((GameDate.goldCount+300));
			day03[0].gameObject.SetActiveRecursively(false);
			day03[1].gameObject.SetActiveRecursively(true);
			hongdian[2].gameObject.SetActive(false);
			break;
		case 4:
			GameDate.saveGoldCount((GameDate.goldCount+400));
			day04[0].gameObject.SetActiveRecursively(false);
			day04[1].gameObject.SetActiveRecursively(true);
			hongdian[3].gameObject.SetActive(false);
			break;
		case 5:
			GameDate.saveGoldCount((GameDate.goldCount+500));
			day05[0].gameObject.SetActiveRecursively(false);
			day05[1].gameObject.SetActiveRecursively(true);
			hongdian[4].gameObject.SetActive(false);
			break;
		case 6:
			GameDate.saveGoldCount((GameDate.goldCount+600));
			day06[0].gameObject.SetActiveRecursively(false);
			day06[1].gameObject.SetActiveRecursively(true);
			hongdian[5].gameObject.SetActive(false);
			break;
		case 7:
			GameDate.saveGoldCount((GameDate.goldCount+700));
			day07[0].gameObject.SetActiveRecursively(false);
			day07[1].gameObject.SetActiveRecursively(true);
			hongdian[6].gameObject.SetActive(false);
			break;
		default:
			break;
		}//switch
		GameDate.readGoldCount();
		hideDaily();
	}//dailyLaingLvBtnClick
	
	/// <summary>
	/// Escape path of the daily panel: the same claim and close as the close button, without the
	/// click sound.
	/// </summary>
	public void escapeDaily(int num)
	{
		colseDaily(GameDate.showWhichDay);
		hideDaily();
	}//escapeDaily
	#endregion
	
	#region MainScene
	
	/// <summary>
	/// 模式选择界面
	/// </summary>
	public void main_NormalBtnClick()
	{
		// Leaves the main menu for the map chooser. It hides the main groups, shows the shared
		// chrome with the current gold, and rebuilds the map page for GameDate.showWhichScene.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Main_offset1.SetActiveRecursively(false);
		Main_offset2.SetActiveRecursively(false);
		Main_offset3.SetActiveRecursively(false);
		
		Choose_fanhuiBtn.gameObject.SetActive(true);
		Choose_shopBtn.gameObject.SetActive(true);
		Choose_jinbi.gameObject.SetActive(true);
		Choose_jinbi_label.gameObject.SetActive(true);
			Choose_jinbi_label.text = GameDate.goldCount.ToString();
		
		Choose_shanglandi.gameObject.SetActive(true);
		Choose_heidi.gameObject.SetActive(true);
		Choose_bg.gameObject.SetActive(true);

		// Hidden before rebuilding; judge_SceneLock turns it back on only when the selected map is
		// locked.
		Choose_sceneLock.gameObject.SetActive(false);
		
		Choose_centerObj.gameObject.SetActiveRecursively(true);
		Choose_scence_tex.mainTexture=Choose_sceneTex[GameDate.showWhichScene];
		change_LabelText();
		judge_SceneLock();
		changeLiangdian_Andian();
		
		showWhichSceneLabel = "choose_scene";
	}//main_NormalBtnClick

	/// <summary>
	///  选项界面
	/// </summary>
	public void main_OptionBtnClick()
	{
		// Activating the options group recursively turns on both objects of each pair. The object
		// that does not match the stored setting is then turned off, leaving one of each visible.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Option_offset.SetActiveRecursively(true);

		if(GameDate.soundOn)
		{
			Option_soundOff.SetActiveRecursively(false);
		}
		else
		{
			Option_soundOn.SetActiveRecursively(false);
		}
		if(GameDate.musicOn)
		{
			Option_musicOff.SetActiveRecursively(false);
		}
		else
		{
			Option_musicOn.SetActiveRecursively(false);
		}
		
		showWhichSceneLabel = "option_scene";
	}//main_OptionBtnClick
	
	/// <summary>
	/// 更多游戏
	/// </summary>
	public void main_MoregamesBtnClick()
	{
	}//main_MoregamesBtnClick
	
	/// <summary>
	/// 挑战模式
	/// </summary>
	public void main_ChallengeBtnClick()
	{
		// Opens challenge mode directly from the main menu; challenge_show does the panel switch
		// and sets the label.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		challenge_show();
	}//main_ChallengeBtnClick
	
	/// <summary>
	/// 五星好评（AppStore或者GooglePlay）
	/// </summary>
	public void main_RateBtnClick()
	{	
		AudioCtroller.instance.playClip(AudioName._audiobutton);

		// Only asks the advertisement service to show its rate prompt; no panel state changes.
		Advertisement.Instance.ShowRateApp ();
	}//五星好评

	/// <summary>
	/// 帮助界面（教学）
	/// </summary>
	public void main_HelpBtnClick()
	{
		// Starts the tutorial: it flags tutorial mode, saves map index 0, picks level 1 and loads,
		// so loadScene opens Scene1. The menu music is stopped before the load.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		AudioCtroller.instance.stopClip(AudioName._audiomainMenuBgMusic);
		GameDate.is_Tutorial=true;
		GameDate.saveShowWhichScene(0);
		GameDate.whichLevel=1;
		
		// The overlay is shown and sceneToload set before the coroutine starts, so the bar is
		// drawn from the first frame.
		showLoading();
		sceneToload=true;
		StartCoroutine(loadScene());

		//隐藏广告条
		Advertisement.Instance.HideAdmobBar ();
	}//main_HelpBtnClick

	public void main_ShopBtnClick()
	{
		// Hides the main menu, then showShop records main_scene as the panel to return to.
		Main_offset1.SetActiveRecursively(false);
		Main_offset2.SetActiveRecursively(false);
		Main_offset3.SetActiveRecursively(false);
		
		showShop();
	}//main_ShopBtnClick
	
	#endregion
	
	#region OptionScene
	
	/// <summary>
	/// 关闭选项界面 
	/// </summary>
	void option_closeEsacpe ()
	{
		// Escape version of the options close button, without the click sound.
		Option_offset.SetActiveRecursively (false);
		
		showWhichSceneLabel = "main_scene";
	}//option_closeEsacpe

	
	/// <summary>
	/// 关闭选项界面  
	/// </summary>
	public void option_closeBtnClick ()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		Option_offset.SetActiveRecursively (false);
		showWhichSceneLabel = "main_scene";
	}//option_closeBtnClick
	
	/// <summary>
	/// Handler of the on object: switches music off. It swaps the visible object, saves false and
	/// stops the menu music.
	/// </summary>
	public void option_MusicOnClick()
	{		
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Option_musicOn.SetActiveRecursively(false);
		Option_musicOff.SetActiveRecursively(true);
		GameDate.saveMusic(false);
		AudioCtroller.instance.stopClip(AudioName._audiomainMenuBgMusic);
	}//option_MusicOnClick
	
	/// <summary>
	/// Handler of the off object: switches music on. It saves true and starts the menu music again.
	/// </summary>
	public void option_MusicOffClick()
	{	
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Option_musicOff.SetActiveRecursively(false);
		Option_musicOn.SetActiveRecursively(true);
		GameDate.saveMusic(true);
		AudioCtroller.instance.playClip(AudioName._audiomainMenuBgMusic);
	}//option_MusicOffClick
	
	/// <summary>
	/// SoundOn按键
	/// </summary>
	public void option_SoundOnClick()
	{
		// Handler of the on object: switches sound effects off, saving false before the click clip
		// is requested.
		Option_soundOn.SetActiveRecursively(false);
		Option_soundOff.SetActiveRecursively(true);
		GameDate.saveSound(false);
		AudioCtroller.instance.playClip(AudioName._audiobutton);
	}//option_SoundOnClick
	
	/// <summary>
	/// SoundOff按键 
	/// </summary>
	public void option_SoundOffClick()
	{
		// Handler of the off object: switches sound effects on. It plays no click sound.
		Option_soundOff.SetActiveRecursively(false);
		Option_soundOn.SetActiveRecursively(true);
		GameDate.saveSound(true);
	}//option_SoundOffClick
	#endregion	
	
	#region  ChallengeScene
	
	/// <summary>
	/// 显示挑战模式
	/// </summary>
	public void challenge_show()
	{
		// Hides the main menu, shows the shared chrome and challenge group, and starts the enemy
		// entry animation. The enemy picture and difficulty text come from
		// GameDate.ChallengeModeLevel.
		Main_offset1.SetActiveRecursively(false);
		Main_offset2.SetActiveRecursively(false);
		Main_offset3.SetActiveRecursively(false);
		
		Choose_fanhuiBtn.gameObject.SetActive(true);
		Choose_shopBtn.gameObject.SetActive(true);
		Choose_jinbi.gameObject.SetActive(true);
		Choose_jinbi_label.gameObject.SetActive(true);
			Choose_jinbi_label.text = GameDate.goldCount.ToString();
		
		Choose_shanglandi.gameObject.SetActive(true);
		Choose_heidi.gameObject.SetActive(true);
		Choose_bg.gameObject.SetActive(true);
		
		showWhichSceneLabel="challenge";
		
		challgengeModeOffset.SetActiveRecursively(true);
		// Stored here so challenge_hide can reset the animator's parameters later; challenge_hide
		// therefore follows a challenge_show.
		enemyAnimator=enemyOffset.GetComponent<Animator> ();
		enemyAnimator.SetBool("enemyCrossIn",true);
		
		// The level indexes showWhichEnemyTex directly, so it must lie within that array.
		showWhichEnemy.mainTexture = showWhichEnemyTex[GameDate.ChallengeModeLevel];
		
		challenge_levelTextChange();
	}//challenge_show
	
	
	
	/// <summary>
	/// 隐藏挑战模式 
	/// </summary>
	public void challenge_hide()
	{
		// Reverses challenge_show: it hides the challenge group and shared chrome, sets the
		// animator flags false and brings back the main menu groups. It does not change
		// showWhichSceneLabel; its callers do that.
		challgengeModeOffset.SetActiveRecursively(false);
		enemyAnimator.SetBool("EnemyCrossIn",false);
		enemyAnimator.SetBool("EnemyChange",false);
		
		Choose_fanhuiBtn.gameObject.SetActive(false);
		Choose_shopBtn.gameObject.SetActive(false);
		Choose_jinbi.gameObject.SetActive(false);
		Choose_jinbi_label.gameObject.SetActive(false);
		Choose_shanglandi.gameObject.SetActive(false);
		Choose_heidi.gameObject.SetActive(false);
		Choose_bg.gameObject.SetActive(false);
		
		Main_offset1.SetActiveRecursively(true);
		Main_offset2.SetActiveRecursively(true);
		Main_offset3.SetActiveRecursively(true);
	}//challenge_hide
	
	/// <summary>
	/// Steps the difficulty down by one through GameDate and redraws. The enemy group is switched
	/// off and on to restart its animation. The saved value then indexes showWhichEnemyTex, so it
	/// must remain within that array's range.
	/// </summary>
	public void challenge_leftBtnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiochallengeLevelChange);
		enemyOffset.SetActiveRecursively(false);
		enemyOffset.SetActiveRecursively(true);
		GameDate.saveChallengeModeLevel(GameDate.ChallengeModeLevel-1);
		showWhichEnemy.mainTexture = showWhichEnemyTex[GameDate.ChallengeModeLevel];
		
		challenge_levelTextChange();
	}//challenge_leftBtnClick
	
	/// <summary>
	/// Steps the difficulty up by one; otherwise the same as the left button.
	/// </summary>
	public void challenge_rightBtnClick()
	{
		AudioCtroller.instance.playClip(AudioName._audiochallengeLevelChange);
		enemyOffset.SetActiveRecursively(false);
		enemyOffset.SetActiveRecursively(true);
		GameDate.saveChallengeModeLevel(GameDate.ChallengeModeLevel+1);
		showWhichEnemy.mainTexture = showWhichEnemyTex[GameDate.ChallengeModeLevel];
		
		challenge_levelTextChange();
	}//challenge_rightBtnClick
	
	/// <summary>
	/// Challenges the play button click.
	/// </summary>
	public void challenge_playBtnClick()
	{
		// Starts a challenge run at level 1 on the map in GameDate.showWhichScene. The challenge
		// flag on GameController stays set for the loaded scene.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		AudioCtroller.instance.stopClip(AudioName._audiomainMenuBgMusic);
		GameDate.whichLevel = 1;
		GameController.whetherChallengeModeOn = true;
		
		showLoading();
		sceneToload=true;
		StartCoroutine(loadScene());

		//隐藏广告条
		Advertisement.Instance.HideAdmobBar ();
	}//challenge_playBtnClick
	
	/// <summary>
	/// Maps difficulty 0 to 4 to its text; any other value keeps the previous text. It then leaves
	/// only the matching difficulty image active; for example, level 2 shows "Medium" and only
	/// levelTex03.
	/// </summary>
	public void challenge_levelTextChange()
	{
		switch(GameDate.ChallengeModeLevel)
		{
		case 0:
			challengeLevel.text = "Very Easy";
			break;
		case 1:
			challengeLevel.text="Easy";
			break;
		case 2:
			challengeLevel.text="Medium";
			break;
		case 3:
			challengeLevel.text="Hard";
			break;
		case 4:
			challengeLevel.text="Very Hard";
			break;
		default:
			break;
		}//Switch
		
		
		for (int i = 0; i < challengeLevelTex.Length; i++) {
			if(i!=GameDate.ChallengeModeLevel)
			{
				challengeLevelTex[i].gameObject.SetActiveRecursively(false);
			}
			else
			{
				challengeLevelTex[i].gameObject.SetActiveRecursively(true);
			}//if
		}//for
	}//challenge_levelTextChange
	
	#endregion
	
	#region   退出界面
	/// <summary>
	/// Plays the click and asks the application to quit. On platforms where Application.Quit is
	/// ignored, such as the editor, the prompt stays open.
	/// </summary>
	public void quit_yesBtnClick()
	{
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Application.Quit();
	}//quit_yesBtnClick
	
	public void quit_noBtnClick()
	{
		// Closes the quit prompt and returns the label to the main menu, which stayed visible
		// underneath.
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		Quit_offset.SetActiveRecursively(false);
		showWhichSceneLabel = "main_scene";
	}//quit_noBtnClick
	
	/// <summary>
	/// Escape version of the quit prompt's No button, without the click sound.
	/// </summary>
	public void quit_escape()
	{
		Quit_offset.SetActiveRecursively(false);
		showWhichSceneLabel = "main_scene";
	}//quit_escape

	#endregion
	
	#region ChooseScene
	/// <summary>
	/// 回到mian_scene界面
	/// </summary>
	public void choose_escapse()
	{
		// Back navigation shared by the Escape key. It makes the same transitions as
		// choose_fanhuiBtnClick apart from the click sound, so a change to one needs the same
		// change in the other. Chooser goes to main menu, level choose to chooser, shop to the
		// panel it came from, and challenge to main menu.
		if(showWhichSceneLabel.CompareTo("choose_scene")==0)
		{
			Choose_centerObj.SetActiveRecursively(false);
			Choose_sceneLock.gameObject.SetActive(false);
			
			Choose_fanhuiBtn.gameObject.SetActive(false);
			Choose_shopBtn.gameObject.SetActive(false);
			Choose_jinbi.gameObject.SetActive(false);
			Choose_jinbi_label.gameObject.SetActive(false);
			Choose_shanglandi.gameObject.SetActive(false);
			Choose_heidi.gameObject.SetActive(false);
			Choose_bg.gameObject.SetActive(false);
			
			Main_offset1.SetActiveRecursively(true);
			Main_offset2.SetActiveRecursively(true);
			Main_offset3.SetActiveRecursively(true);
			
			showWhichSceneLabel = "main_scene";
		}//choose_scene
		else if(showWhichSceneLabel.CompareTo("level_choose")==0)
		{
			// Turns the view camera object off and rebuilds the map page for the map whose levels
			// were being shown, then shows the ad bar again.
			cam_ViewUI.SetActive(false);
			
			Choose_centerObj.SetActiveRecursively(true);
			Choose_scence_tex.mainTexture=Choose_sceneTex[GameDate.showWhichScene];
			change_LabelText();
			judge_SceneLock();
			changeLiangdian_Andian();
			
			showWhichSceneLabel="choose_scene";

			//显示广告条
			Advertisement.Instance.ShowAdmobBar();
		}//level_choose
		else if(showWhichSceneLabel.CompareTo("shop_scene")==0)
		{
			// Leaving the shop rebuilds whatever pre_showWhichSceneLabel names; a value matching
			// none of the four branches leaves only the shop hidden with the label unchanged.
			shopScene_Offset.gameObject.SetActiveRecursively(false);
			
			if(pre_showWhichSceneLabel.CompareTo("main_scene")==0)
			{
				// From the main menu: the shared chrome is hidden again and the main groups
				// return.
				Choose_fanhuiBtn.gameObject.SetActive(false);
				Choose_shopBtn.gameObject.SetActive(false);
				Choose_jinbi.gameObject.SetActive(false);
				Choose_jinbi_label.gameObject.SetActive(false);
				Choose_shanglandi.gameObject.SetActive(false);
				Choose_heidi.gameObject.SetActive(false);
				Choose_bg.gameObject.SetActive(false);
				
				Main_offset1.SetActiveRecursively(true);
				Main_offset2.SetActiveRecursively(true);
				Main_offset3.SetActiveRecursively(true);
				showWhichSceneLabel="main_scene";
			}//main_scene
			else if(pre_showWhichSceneLabel.CompareTo("choose_scene")==0)
			{
				// The chrome was left active while the shop was open, because showShop hid only
				// the map page, so these calls restate it before the map page is rebuilt.
				Choose_fanhuiBtn.gameObject.SetActive(true);
				Choose_shopBtn.gameObject.SetActive(true);
				Choose_jinbi.gameObject.SetActive(true);

				Choose_shanglandi.gameObject.SetActive(true);
				Choose_heidi.gameObject.SetActive(true);
				Choose_bg.gameObject.SetActive(true);
				
				Choose_sceneLock.gameObject.SetActive(false);
				
				Choose_centerObj.gameObject.SetActiveRecursively(true);
				Choose_scence_tex.mainTexture=Choose_sceneTex[GameDate.showWhichScene];
				change_LabelText();
				judge_SceneLock();
				changeLiangdian_Andian();
				showWhichSceneLabel="choose_scene";
			}//choose_scene
			else if(pre_showWhichSceneLabel.CompareTo("level_choose")==0)
			{
				// Back to level choose: the lock and star data are reloaded and the view camera
				// object returns to (0, -30, 0), with the ad bar hidden as on first entry.
				Choose_centerObj.SetActiveRecursively(false);
				Choose_sceneLock.gameObject.SetActive(false);
				
				GameDate.readLevel_Locks();
				GameDate.readLevel_StarCount();
				
				cam_ViewUI.SetActive(true);
				cam_ViewUI.transform.localPosition=new Vector3(0, -30, 0);

				//隐藏广告条
				Advertisement.Instance.HideAdmobBar();
				showWhichSceneLabel="level_choose";
			}//level_choose
			else if(pre_showWhichSceneLabel.CompareTo("challenge")==0)
			{
				// challenge_show sets the label itself; the extra assignment keeps the same value.
				challenge_show();
				showWhichSceneLabel="challenge";
			}//challenge
		}//shop_scene
		else if(showWhichSceneLabel.CompareTo("challenge")==0)
		{
			// Leaving challenge mode clears the GameController flag so a later normal level does
			// not start in challenge mode.
			GameController.whetherChallengeModeOn = false;
			challenge_hide();
				showWhichSceneLabel = "main_scene";
		}//challenge
	}//choose_escapse
	
	/// <summary>
	/// 回到mian_scene界面 
	/// </summary>
	public void choose_fanhuiBtnClick()
	{
		// On-screen back button; same transitions as choose_escapse plus the click sound.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		
		if(showWhichSceneLabel.CompareTo("choose_scene")==0)
		{
			Choose_centerObj.SetActiveRecursively(false);
			Choose_sceneLock.gameObject.SetActive(false);
			
			Choose_fanhuiBtn.gameObject.SetActive(false);
			Choose_shopBtn.gameObject.SetActive(false);
			Choose_jinbi.gameObject.SetActive(false);
			Choose_jinbi_label.gameObject.SetActive(false);
			Choose_shanglandi.gameObject.SetActive(false);
			Choose_heidi.gameObject.SetActive(false);
			Choose_bg.gameObject.SetActive(false);
			
			Main_offset1.SetActiveRecursively(true);
			Main_offset2.SetActiveRecursively(true);
			Main_offset3.SetActiveRecursively(true);
			
			showWhichSceneLabel = "main_scene";
		}//choose_secne
		
		else if(showWhichSceneLabel.CompareTo("level_choose")==0)
		{
			cam_ViewUI.SetActive(false);
			
			Choose_centerObj.SetActiveRecursively(true);
			Choose_scence_tex.mainTexture=Choose_sceneTex[GameDate.showWhichScene];
			change_LabelText();
			judge_SceneLock();
			changeLiangdian_Andian();
			
			showWhichSceneLabel="choose_scene";

			//显示广告条
			Advertisement.Instance.ShowAdmobBar();
		}//level_choose
		
		else if(showWhichSceneLabel.CompareTo("shop_scene")==0)
		{
			shopScene_Offset.gameObject.SetActiveRecursively(false);
			
			if(pre_showWhichSceneLabel.CompareTo("main_scene")==0)
			{
				Choose_fanhuiBtn.gameObject.SetActive(false);
				Choose_shopBtn.gameObject.SetActive(false);
				Choose_jinbi.gameObject.SetActive(false);
				Choose_jinbi_label.gameObject.SetActive(false);
				Choose_shanglandi.gameObject.SetActive(false);
				Choose_heidi.gameObject.SetActive(false);
				Choose_bg.gameObject.SetActive(false);
				
				Main_offset1.SetActiveRecursively(true);
				Main_offset2.SetActiveRecursively(true);
				Main_offset3.SetActiveRecursively(true);
				showWhichSceneLabel="main_scene";
			}//main_scene
			else if(pre_showWhichSceneLabel.CompareTo("choose_scene")==0)
			{
				Choose_fanhuiBtn.gameObject.SetActive(true);
				Choose_shopBtn.gameObject.SetActive(true);
				Choose_jinbi.gameObject.SetActive(true);
				
				Choose_shanglandi.gameObject.SetActive(true);
				Choose_heidi.gameObject.SetActive(true);
				Choose_bg.gameObject.SetActive(true);
				
				Choose_sceneLock.gameObject.SetActive(false);

				Choose_centerObj.gameObject.SetActiveRecursively(true);
				Choose_scence_tex.mainTexture=Choose_sceneTex[GameDate.showWhichScene];
				change_LabelText();
				judge_SceneLock();
				changeLiangdian_Andian();
				showWhichSceneLabel="choose_scene";
			}//choose_scene
			else if(pre_showWhichSceneLabel.CompareTo("level_choose")==0)
			{
				Choose_centerObj.SetActiveRecursively(false);
				Choose_sceneLock.gameObject.SetActive(false);
				
				GameDate.readLevel_Locks();
				GameDate.readLevel_StarCount();
				
				cam_ViewUI.SetActive(true);
				cam_ViewUI.transform.localPosition=new Vector3(0, -30, 0);

				//隐藏广告条
				Advertisement.Instance.HideAdmobBar();
				showWhichSceneLabel="level_choose";
			}//level_choose
			else if(pre_showWhichSceneLabel.CompareTo("challenge")==0)
			{
				challenge_show();
				showWhichSceneLabel="challenge";
			}//challenge
		}//shop_scene
		else if(showWhichSceneLabel.CompareTo("challenge")==0)
		{
			GameController.whetherChallengeModeOn = false;
			challenge_hide();
				showWhichSceneLabel = "main_scene";
		}//challenge
		
	}//choose_fanhuiBtnClick
	
	/// <summary>
	/// 金币按键
	/// </summary>
	public void choose_jinbiBtnClick()
	{
		// Asks the advertisement service for a rewarded video; no gold is added here.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Advertisement.Instance.ShowRewardedVideo();
	}//choose_jinbiBtnClick

	/// <summary>
	/// Adds a gold amount passed as text, for example "50" adds 50, then refreshes the label. A
	/// non-numeric string makes int.Parse throw before anything is saved.
	/// </summary>
	public void choose_jinbiBtnClicks(string countAdd)
	{
		GameDate.saveGoldCount((GameDate.goldCount+int.Parse(countAdd)));
		GameDate.readGoldCount();
		Choose_jinbi_label.text=GameDate.goldCount.ToString();
	}
	
	/// <summary>
	/// 下一场景按键
	/// </summary>
	public void choose_NextBtnClick()
	{
		// The next button behaves the same as tapping the map picture.
		choose_SceneTexClick();
	}//choose_NextBtnClick
	/// <summary>
	/// Enters level choose for the current map. It hides the map page, saves the current map index
	/// again, reads the record data and turns on the view camera object at (0, -30, 0). The ad bar
	/// is hidden while the level view is up.
	/// </summary>
	public void choose_SceneTexClick()
	{
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		Choose_centerObj.SetActiveRecursively(false);
		Choose_sceneLock.gameObject.SetActive(false);
		GameDate.saveShowWhichScene(GameDate.showWhichScene);
		GameDate.readRecord();
		showWhichSceneLabel = "level_choose";
		cam_ViewUI.SetActive(true);
		cam_ViewUI.transform.localPosition=new Vector3(0, -30, 0);

		Advertisement.Instance.HideAdmobBar();
	}//choose_SceneTexClick
	
	/// <summary>
	/// 左侧按键
	/// </summary>
	public void choose_leftBtnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiochallengeLevelChange);
		// Steps the map index down through GameDate, reloads that map's locks, stars and medal
		// scores, and redraws the page. The new index reads Choose_sceneTex and the lock table
		// directly, so it must stay between 0 and 3.
		GameDate.saveShowWhichScene(GameDate.showWhichScene -1);
		GameDate.readLevel_Locks();
		GameDate.readLevel_StarCount();
		GameDate.readMedalScore();
		Choose_scence_tex.mainTexture=Choose_sceneTex[GameDate.showWhichScene];
		changeLiangdian_Andian();
		change_LabelText();
		judge_SceneLock();
	}//choose_leftBtnClick
	
	/// <summary>
	/// 右侧按键
	/// </summary>
	public void choose_rightBtnClick()
	{
		AudioCtroller.instance.playClip(AudioName._audiochallengeLevelChange);
		// Steps the map index up; same refresh as the left button.
		GameDate.saveShowWhichScene(GameDate.showWhichScene + 1);
		GameDate.readLevel_Locks();
		GameDate.readLevel_StarCount();
		GameDate.readMedalScore();
		Choose_scence_tex.mainTexture=Choose_sceneTex[GameDate.showWhichScene];
		changeLiangdian_Andian();
		change_LabelText();
		judge_SceneLock();
	}//choose_rightBtnClick
	
	/// <summary>
	/// 解锁按键
	/// </summary>
	public void choose_unLockBtnClick()
	{
		// Unlocks the selected map when the previous map has enough stars: map 1 needs 55 from map
		// 0, map 2 needs 60 from map 1 and map 3 needs 65 from map 2. For example, 58 stars on map
		// 0 unlocks map 1. The page is switched to the unlocked look with 0 levels and 0 stars.
		// Map 0, or too few stars, changes nothing.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		switch(GameDate.showWhichScene)
		{
		case 1:
			if(GameDate.readStarCount(0)>=55)
			{
				GameDate.unlockScene(1);
				// Also saves the new map's first level entry as unlocked, so its level list opens
				// with a playable level.
				GameDate.saveLevel_Locks(1,1);
				Choose_sceneLock.gameObject.SetActive(false);
				
				Choose_Star_tex_unlock.gameObject.SetActive(true);
				Choose_Star_tex_lock.gameObject.SetActive(false);
				Choose_sceneLock.gameObject.SetActive(false);
				
				Choose_levelPassed.gameObject.SetActive(true);
				Choose_nextBtn.gameObject.SetActive(true);
				
				
				Choose_levelPassed.gameObject.SetActive(true);
				Choose_levelPassed.text="0/30";
				Choose_starGet.text="0/75";
			}//if
			break;
		case 2:
			if(GameDate.readStarCount(1)>=60)
			{
				GameDate.unlockScene(2);
				GameDate.saveLevel_Locks(2,1);
				Choose_sceneLock.gameObject.SetActive(false);
				
				Choose_Star_tex_unlock.gameObject.SetActive(true);
				Choose_Star_tex_lock.gameObject.SetActive(false);
				Choose_sceneLock.gameObject.SetActive(false);
				
				Choose_levelPassed.gameObject.SetActive(true);
				Choose_nextBtn.gameObject.SetActive(true);
				
				Choose_levelPassed.gameObject.SetActive(true);
				Choose_levelPassed.text="0/30";
				Choose_starGet.text="0/75";
			}//if
			break;
		case 3:
			if(GameDate.readStarCount(2)>=65)
			{
				GameDate.unlockScene(3);
				GameDate.saveLevel_Locks(3,1);
				Choose_sceneLock.gameObject.SetActive(false);
				
				Choose_Star_tex_unlock.gameObject.SetActive(true);
				Choose_Star_tex_lock.gameObject.SetActive(false);
				Choose_sceneLock.gameObject.SetActive(false);
				
				Choose_levelPassed.gameObject.SetActive(true);
				Choose_nextBtn.gameObject.SetActive(true);
				
				Choose_levelPassed.gameObject.SetActive(true);
				Choose_levelPassed.text="0/30";
				Choose_starGet.text="0/75";
			}//if
			break;
		default:
			break;
		}//switch
	}//choose_unLockBtnClick
	
	public void changeLiangdian_Andian()
	{
		// Lights the indicator of the selected map: the first loop leaves only that entry on, the
		// second turns that entry off and all others on.
		for (int i = 0; i < Choose_scene_liangdian.Length; i++) {
			if(i!=GameDate.showWhichScene)
			{
				Choose_scene_liangdian[i].gameObject.SetActive(false);
			}
			else
			{
				Choose_scene_liangdian[i].gameObject.SetActive(true);
			}//if
		}//for
		
		for (int j = 0; j < Choose_scene_andian.Length; j++) {
			if(j==GameDate.showWhichScene)
			{
				Choose_scene_andian[j].gameObject.SetActive(false);
			}
			else
			{
				Choose_scene_andian[j].gameObject.SetActive(true);
			}//if
		}//for
		
	}//changeLiangdian_Andian
	
	/// <summary>
	/// Writes the map name for indices 0 to 3, then the progress texts against fixed totals of 30
	/// levels and 75 stars. Example: 12 levels passed and 31 stars give "12/30" and "31/75". The
	/// leading "" makes the first expression a string concatenation.
	/// </summary>
	public void change_LabelText()
	{
		switch(GameDate.showWhichScene)
		{
		case 0:
			Choose_scene_name.text="GRASS LAND";
			break;
		case 1:
			Choose_scene_name.text="PINE FOREST";
			break;
		case 2:
			Choose_scene_name.text="SNOW LAND";
			break;
		case 3:
			Choose_scene_name.text="DESERT LAND";
			break;
		default:
			break;
		}
		
		Choose_levelPassed.text = ""+GameDate.readLevelPassed(GameDate.showWhichScene)+"/30";
		Choose_starGet.text=GameDate.readStarCount(GameDate.showWhichScene)+"/75";
	}//change_LabelText
	
	/// <summary>
	/// Switches the map page between locked and unlocked. Locked maps show the lock, hide the level
	/// count and Next button, and replace the star text with the unlock threshold used by
	/// choose_unLockBtnClick. Unlocked maps show the counts and Next button.
	/// </summary>
	public void judge_SceneLock()
	{
		if(GameDate.sceneLock[GameDate.showWhichScene])
		{
			Choose_Star_tex_unlock.gameObject.SetActive(false);
			Choose_Star_tex_lock.gameObject.SetActive(true);
			Choose_sceneLock.gameObject.SetActive(true);
			Choose_levelPassed.gameObject.SetActive(false);

			if(GameDate.showWhichScene==1)
			{
				Choose_starGet.text="55 to unlock";
				Choose_nextBtn.gameObject.SetActive(false);
			}//scene02Lock
			else if(GameDate.showWhichScene==2)
			{
				Choose_starGet.text="60 to unlock";
				Choose_nextBtn.gameObject.SetActive(false);
			}//scene03Lock
			else if(GameDate.showWhichScene==3)
			{
				Choose_starGet.text="65 to unlock";
				Choose_nextBtn.gameObject.SetActive(false);
			}//scene04Lock
		}//if
		else
		{
			Choose_Star_tex_unlock.gameObject.SetActive(true);
			Choose_Star_tex_lock.gameObject.SetActive(false);
			Choose_sceneLock.gameObject.SetActive(false);
			
			Choose_levelPassed.gameObject.SetActive(true);
			Choose_nextBtn.gameObject.SetActive(true);
		}//else
	}//judge_SceneLock
	#endregion
	
	#region ChooseScene_center
	/// <summary>
	/// 关卡选择按键
	/// </summary>
	/// <param name="level">Level.</param>
	public void choose_LevelChooseBtnClick(int level)
	{
		// Level button handler; the button passes its level number. It loads that level on the map
		// in GameDate.showWhichScene with challenge mode off, hiding the view camera object and
		// the ad bar during the load.
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		AudioCtroller.instance.stopClip(AudioName._audiomainMenuBgMusic);
		//选择关卡
		GameDate.whichLevel=level;
		
		cam_ViewUI.SetActive(false);
		GameController.whetherChallengeModeOn = false;
		
		showLoading();
		sceneToload=true;
		StartCoroutine(loadScene());

		//隐藏广告条
		Advertisement.Instance.HideAdmobBar();
	}//choose_LevelChooseBtnClick
	#endregion
	
	#region regionloadScene
	/// <summary>
	/// Loads the map scene for GameDate.showWhichScene: 0 to 3 map to Scene1 to Scene4, anything
	/// else to Scene1. Activation is held back, which makes Unity stop progress at 0.9. The
	/// displayed percentage climbs one step per frame to the real value, then to 100, and only then
	/// is the scene activated.
	/// </summary>
	IEnumerator loadScene()
	{
		switch(GameDate.showWhichScene)
		{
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
		}//switch
		//等待资源加载到progress达到0.9时即90%完毕。不激活  
		async.allowSceneActivation=false;
		while (async.progress < 0.9f) {
			//进度 0.1 - 0.9
			flag_jindu=(int)(async.progress*100);
			
			// Catch-up at one percent per frame: with progress 0.5, flag_jindu is 50, and a
			// display at 30 takes 20 frames to reach it. The whole bar therefore takes at least
			// 100 frames.
			while(flag_displayjindu<flag_jindu)
			{
				flag_displayjindu++;
				Debug.Log(flag_displayjindu);
				yield return new WaitForEndOfFrame();
			}
			yield return new WaitForEndOfFrame();
		}//while
		// Once loading reaches 0.9 the target jumps to 100, so the last stretch of the bar is a
		// timed fill and not real progress.
		flag_jindu = 100;
		while (flag_displayjindu < flag_jindu) {
			flag_displayjindu++;
			yield return new WaitForEndOfFrame();
		}
		
		//激活
		async.allowSceneActivation=true;
		
		// Waits for the activated scene to finish loading; the new scene then replaces this one.
		yield return async;
	}//loadScene
	
	/// <summary>
	/// Shows the loading overlay by moving both groups to the local origin; their active state is
	/// left as it was.
	/// </summary>
	public void showLoading()
	{
		loading_offset1.transform.localPosition=new Vector3(0,0,0);
		loading_offset2.transform.localPosition=new Vector3(0,0,0);
	}//showLoading
	
	/// <summary>
	/// Hides the overlay by moving both groups up to y 3000, out of the camera's view.
	/// </summary>
	public void hideLoading()
	{
		loading_offset1.transform.localPosition=new Vector3(0,3000,0);
		loading_offset2.transform.localPosition=new Vector3(0,3000,0);
	}//hideLoading
	#endregion
	
	#region ShopScene
	/// <summary>
	/// Opens the shop over whichever panel is current. The previous panel is recorded only when the
	/// shop is not already open. Without that check, a second press would store shop_scene as the
	/// previous panel, and leaving the shop would match no branch.
	/// </summary>
	public void showShop()
	{
		AudioCtroller.instance.playClip(AudioName._audiobutton);
		shopScene_Offset.SetActive(true);
		
		if(showWhichSceneLabel.CompareTo("shop_scene")!=0)
		{
			pre_showWhichSceneLabel = showWhichSceneLabel;
			
			// From the main menu the chrome must be shown first, since the main menu does not use
			// it; the other panels already have it.
			if(pre_showWhichSceneLabel.CompareTo("main_scene")==0)
			{
				Choose_fanhuiBtn.gameObject.SetActive(true);
				Choose_shopBtn.gameObject.SetActive(true);
				Choose_jinbi.gameObject.SetActive(true);
				Choose_jinbi_label.gameObject.SetActive(true);
					Choose_jinbi_label.text = GameDate.goldCount.ToString();
				
				Choose_shanglandi.gameObject.SetActive(true);
				Choose_heidi.gameObject.SetActive(true);
				Choose_bg.gameObject.SetActive(true);
			}//main_scene
			else if(pre_showWhichSceneLabel.CompareTo("choose_scene")==0)
			{
				Choose_centerObj.SetActiveRecursively(false);
				Choose_sceneLock.gameObject.SetActive(false);
			}//choose_scene
			else if(pre_showWhichSceneLabel.CompareTo("level_choose")==0)
			{
				// From level choose the view camera object is turned off and the ad bar comes back
				// while the shop is open.
				cam_ViewUI.SetActive(false);

				Advertisement.Instance.ShowAdmobBar();
			}//level_chhoose
			else if(pre_showWhichSceneLabel.CompareTo("challenge")==0)
			{
				challgengeModeOffset.SetActiveRecursively(false);
			}//challenge
			
			// The fixed shop parts and the information button are turned on, and the saved tab is
			// redrawn.
			showWhichSceneLabel="shop_scene";
			shop_notChangeObj.SetActiveRecursively(true);
			
			shop_InformationBtn.SetActive(true);
			shop_showWhichShopParts();
		}//tag
	}//showShop
	
	/// <summary>
	/// Toggles information mode for the current tab. The flag is also read by the per-tab display
	/// methods, so the mode persists while browsing items until shop_showWhichShopParts clears it.
	/// </summary>
	public void shop_InformationBtnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		if(!showInformation)
		{
			showInformation = true;
			shop_showInformation();
		}
		else
		{
			showInformation = false;
			shop_hideInformation();
		}
	}//shop_InformationBtnClick
	
	/// <summary>
	/// Information mode for the current GameDate.shopParts tab. It hides every item model of the
	/// tab and shows only the selected item's introduction; all models and introductions of the
	/// other three tabs are hidden. For bows and characters the hidden models are the tab entries
	/// themselves, because the center arrays share those objects.
	/// </summary>
	public void shop_showInformation()
	{
		switch (GameDate.shopParts) {
		case 0:
			for (int i = 0; i < gong_Information.Length; i++) {
				if(i!=GameDate.gongShowWhich)
				{
					gong_center[i].SetActiveRecursively(false);
					gong_Information[i].SetActiveRecursively(false);
				}
				else
				{
					gong_center[i].SetActiveRecursively(false);
					gong_Information[i].SetActiveRecursively(true);
				}//if
			}//for
			
			for (int i = 0; i < jian_center.Length; i++) {
				jian_center[i].SetActiveRecursively(false);
				jian_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < daoju_center.Length; i++) {
				daoju_center[i].SetActiveRecursively(false);
				daoju_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < juese_center.Length; i++) {
				juese_center[i].SetActiveRecursively(false);
				juese_Information[i].SetActiveRecursively(false);
			}//for
			break;
		case 1:
			for (int i = 0; i < jian_Information.Length; i++) {
				if(i!=GameDate.arrowShowWhich)
				{
					jian_center[i].SetActiveRecursively(false);
					jian_Information[i].SetActiveRecursively(false);
				}
				else
				{
					jian_center[i].SetActiveRecursively(false);
					jian_Information[i].SetActiveRecursively(true);
				}//if
			}//for
			
			for (int i = 0; i < gong_Information.Length; i++) {
				gong_center[i].SetActiveRecursively(false);
				gong_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < daoju_center.Length; i++) {
				daoju_center[i].SetActiveRecursively(false);
				daoju_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < juese_center.Length; i++) {
				juese_center[i].SetActiveRecursively(false);
				juese_Information[i].SetActiveRecursively(false);
			}//for
			break;
		case 2:
			for (int i = 0; i < daoju_Information.Length; i++) {
				if(i!=GameDate.daoJuShowWhich)
				{
					daoju_center[i].SetActiveRecursively(false);
					daoju_Information[i].SetActiveRecursively(false);
				}
				else
				{
					daoju_center[i].SetActiveRecursively(false);
					daoju_Information[i].SetActiveRecursively(true);
				}//if
			}//for
			
			for (int i = 0; i < gong_Information.Length; i++) {
				gong_center[i].SetActiveRecursively(false);
				gong_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < jian_center.Length; i++) {
				jian_center[i].SetActiveRecursively(false);
				jian_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < juese_center.Length; i++) {
				juese_center[i].SetActiveRecursively(false);
				juese_Information[i].SetActiveRecursively(false);
			}//for
			break;
		case 3:
			for (int i = 0; i < juese_Information.Length; i++) {
				if(i!=GameDate.jueseShowWhich)
				{
					juese_center[i].SetActiveRecursively(false);
					juese_Information[i].SetActiveRecursively(false);
				}
				else
				{
					juese_center[i].SetActiveRecursively(false);
					juese_Information[i].SetActiveRecursively(true);
				}//if
			}//for
			
			for (int i = 0; i < gong_Information.Length; i++) {
				gong_center[i].SetActiveRecursively(false);
				gong_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < jian_center.Length; i++) {
				jian_center[i].SetActiveRecursively(false);
				jian_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < daoju_center.Length; i++) {
				daoju_center[i].SetActiveRecursively(false);
				daoju_Information[i].SetActiveRecursively(false);
			}//for
			break;
		default:
			break;
		}//switch
	}//shop_showInformation
	
	/// <summary>
	/// Reverse of shop_showInformation. The selected item's model is shown and every introduction
	/// hidden. For the character tab, showing the model also starts the one-shot zhanshiposs clip
	/// and sets flag_checkRoleAnimation so Update switches to the idle loop afterwards.
	/// </summary>
	public void shop_hideInformation()
	{
		switch (GameDate.shopParts) {
		case 0:
			for (int i = 0; i < gong_Information.Length; i++) {
				if(i!=GameDate.gongShowWhich)
				{
					gong_center[i].SetActiveRecursively(false);
					gong_Information[i].SetActiveRecursively(false);
				}
				else
				{
					gong_center[i].SetActiveRecursively(true);
					gong_Information[i].SetActiveRecursively(false);
				}//if
			}//for
			
			for (int i = 0; i < jian_center.Length; i++) {
				jian_center[i].SetActiveRecursively(false);
				jian_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < daoju_center.Length; i++) {
				daoju_center[i].SetActiveRecursively(false);
				daoju_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < juese_center.Length; i++) {
				juese_center[i].SetActiveRecursively(false);
				juese_Information[i].SetActiveRecursively(false);
			}//for
			break;
		case 1:
			for (int i = 0; i < jian_Information.Length; i++) {
				if(i!=GameDate.arrowShowWhich)
				{
					jian_center[i].SetActiveRecursively(false);
					jian_Information[i].SetActiveRecursively(false);
				}
				else
				{
					jian_center[i].SetActiveRecursively(true);
					jian_Information[i].SetActiveRecursively(false);
				}//if
			}//for
			
			for (int i = 0; i < gong_Information.Length; i++) {
				gong_center[i].SetActiveRecursively(false);
				gong_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < daoju_center.Length; i++) {
				daoju_center[i].SetActiveRecursively(false);
				daoju_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < juese_center.Length; i++) {
				juese_center[i].SetActiveRecursively(false);
				juese_Information[i].SetActiveRecursively(false);
			}//for
			break;
		case 2:
			for (int i = 0; i < daoju_Information.Length; i++) {
				if(i!=GameDate.daoJuShowWhich)
				{
					daoju_center[i].SetActiveRecursively(false);
					daoju_Information[i].SetActiveRecursively(false);
				}
				else
				{
					daoju_center[i].SetActiveRecursively(true);
					daoju_Information[i].SetActiveRecursively(false);
				}//if
			}//for
			
			for (int i = 0; i < gong_Information.Length; i++) {
				gong_center[i].SetActiveRecursively(false);
				gong_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < jian_center.Length; i++) {
				jian_center[i].SetActiveRecursively(false);
				jian_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < juese_center.Length; i++) {
				juese_center[i].SetActiveRecursively(false);
				juese_Information[i].SetActiveRecursively(false);
			}//for
			break;
		case 3:
			for (int i = 0; i < juese_Information.Length; i++) {
				if(i!=GameDate.jueseShowWhich)
				{
					juese_center[i].SetActiveRecursively(false);
					juese_Information[i].SetActiveRecursively(false);
				}
				else
				{
					juese_center[i].SetActiveRecursively(true);
					juese_center[i].transform.Find("Player").GetComponent<Animation>().Play("zhanshiposs");
					flag_checkRoleAnimation=true;
					juese_Information[i].SetActiveRecursively(false);
				}//if
			}//for
			
			for (int i = 0; i < gong_Information.Length; i++) {
				gong_center[i].SetActiveRecursively(false);
				gong_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < jian_center.Length; i++) {
				jian_center[i].SetActiveRecursively(false);
				jian_Information[i].SetActiveRecursively(false);
			}//for
			for (int i = 0; i < daoju_center.Length; i++) {
				daoju_center[i].SetActiveRecursively(false);
				daoju_Information[i].SetActiveRecursively(false);
			}//for
			break;
		default:
			break;
		}//switch
	}//shop_hideInformation
	
	/// <summary>
	/// Hides only the introduction panels of all four tabs; models are left as they are. Used when
	/// switching tabs.
	/// </summary>
	public void hide_Information()
	{
		for (int i = 0; i < gong_Information.Length; i++) {
			gong_Information[i].SetActiveRecursively(false);
		}
		for (int i = 0; i < jian_Information.Length; i++) {
			jian_Information[i].SetActiveRecursively(false);
		}
		for (int i = 0; i < daoju_Information.Length; i++) {
			daoju_Information[i].SetActiveRecursively(false);
		}
		for (int i = 0; i < juese_Information.Length; i++) {
			juese_Information[i].SetActiveRecursively(false);
		}
	}//hide_Information
	
	/// <summary>
	/// Buys the selected item of the current tab when GameDate.goldCount covers its price;
	/// otherwise it shows the gold warning. Prices are fixed here and match the price texts set by
	/// the display methods. The gold label is rewritten at the end of every attempt, including
	/// failed ones.
	/// </summary>
	public void shop_buyBtnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		int cost=0;
		switch (GameDate.shopParts) {
		case 0:
			// Bows 1 to 5 cost 2000 to 6000 in steps of 1000. Index 0 has no price, so cost stays
			// 0 and the purchase check passes. Example: bow 3 costs 4000, so 4500 gold leaves 500
			// after buying.
			if(GameDate.gongShowWhich==1)
			{
				cost = 2000;
			}//gongAraya
			else if(GameDate.gongShowWhich==2)
			{
				cost = 3000;
			}//gongAishuweiya
			else if(GameDate.gongShowWhich==3)
			{
				cost = 4000;
			}//gongDaichunCha
			else if(GameDate.gongShowWhich==4)
			{
				cost = 5000;
			}//gongKigol
			else if(GameDate.gongShowWhich==5)
			{
				cost = 6000;
			}//gongKoge
			
			if(GameDate.goldCount>=cost)
			{
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(true);
				
				GameDate.unLockGong(GameDate.gongShowWhich);
				GameDate.saveGoldCount (GameDate.goldCount-cost);
			}//if
			else
			{
				showWarningGoldIsNotEnough();
			}//if
			break;
		case 1:
			
			// Arrows 1 to 7 cost 200, 300, 500, 600, 700, 900 and 1000. Index 0 again leaves cost
			// at 0.
			if(GameDate.arrowShowWhich==1)
			{
				cost = 200;
			}//1
			else if(GameDate.arrowShowWhich==2)
			{
				cost = 300;
			}//2
			else if(GameDate.arrowShowWhich==3)
			{
				cost = 500;
			}//3
			else if(GameDate.arrowShowWhich==4)
			{
				cost = 600;
			}//4
			else if(GameDate.arrowShowWhich==5)
			{
				cost = 700;
			}//5
			else if(GameDate.arrowShowWhich==6)
			{
				cost = 900;
			}//6
			else if(GameDate.arrowShowWhich==7)
			{
				cost = 1000;
			}//7
			
			if(GameDate.goldCount>=cost)
			{
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(true);
				
				// Buying an arrow also sets the matching wind buff count for the same index to 1,
				// before the arrow is marked bought and unlocked.
				switch (GameDate.arrowShowWhich) {
				case 1:
					GameDate.saveDaoju_windBuff01Count(1);
					break;
				case 2:
					GameDate.saveDaoju_windBuff02Count(1);
					break;
				case 3:
					GameDate.saveDaoju_windBuff03Count(1);
					break;
				case 4:
					GameDate.saveDaoju_windBuff04Count(1);
					break;
				case 5:
					GameDate.saveDaoju_windBuff05Count(1);
					break;
				case 6:
					GameDate.saveDaoju_windBuff06Count(1);
					break;
				case 7:
					GameDate.saveDaoju_windBuff07Count(1);
					break;
				default:
					break;
				}//swith
				
				GameDate.saveArrowHasBought(GameDate.arrowShowWhich,1);
				GameDate.saveArrowLock(GameDate.arrowShowWhich,false);
				GameDate.saveGoldCount (GameDate.goldCount-cost);
			}//if
			else
			{
				showWarningGoldIsNotEnough();
			}//if
			break;
		case 2:
			// Quiver purchase and upgrades through the buy button. Level 0 costs 3000 and reaches
			// level 1. Levels 1 to 4 cost 4000 to 7000, and each success writes the next step's
			// price to the label; for example, level 1 to 2 costs 4000 and then shows "5000".
			// Reaching level 5 hides the buy button and price.
			if(GameDate.daoJuShowWhich==0)
			{
				switch (GameDate.daoju_quiverLevel) {
				case 0:
					cost = 3000;
					if(GameDate.goldCount>=cost)
					{
						shop_quiver.mainTexture = shop_quiverTex[0];
						shop_buyBtn.gameObject.SetActive(false);
						shop_priceLabel.gameObject.SetActive(false);
						shop_Upgrade.gameObject.SetActive(true);
						
						GameDate.saveDaoju_QuiverLevel(1);
						GameDate.saveGoldCount(GameDate.goldCount-cost);
						shop_quiver_level.text="Level1";
					}//if
					else
					{
						showWarningGoldIsNotEnough();
					}//if
					break;
				case 1:
					cost = 4000;
					if(GameDate.goldCount>=cost)
					{
						shop_quiver.mainTexture = shop_quiverTex[1];
						shop_priceLabel.text="5000";
						
						GameDate.saveDaoju_QuiverLevel(2);
						GameDate.saveGoldCount(GameDate.goldCount-cost);
						shop_quiver_level.text="Level2";
					}//if
					else
					{
						showWarningGoldIsNotEnough();
					}//if
					break;
				case 2:
					cost = 5000;
					if(GameDate.goldCount>=cost)
					{
						shop_quiver.mainTexture = shop_quiverTex[2];
						shop_priceLabel.text="6000";
						
						GameDate.saveDaoju_QuiverLevel(3);
						GameDate.saveGoldCount(GameDate.goldCount-cost);
						shop_quiver_level.text="Level3";
					}//if
					else
					{
						showWarningGoldIsNotEnough();
					}//if
					break;
				case 3:
					cost = 6000;
					if(GameDate.goldCount>=cost)
					{
						shop_quiver.mainTexture = shop_quiverTex[3];
						shop_priceLabel.text="7000";
						
						GameDate.saveDaoju_QuiverLevel(4);
						GameDate.saveGoldCount(GameDate.goldCount-cost);
						shop_quiver_level.text="Level4";
					}//if
					else
					{
						showWarningGoldIsNotEnough();
					}//if
					break;
				case 4:
					cost = 7000;
					if(GameDate.goldCount>=cost)
					{
						shop_quiver.mainTexture = shop_quiverTex[4];
						shop_priceLabel.gameObject.SetActive(false);
						shop_buyBtn.gameObject.SetActive(false);
						
						GameDate.saveDaoju_QuiverLevel(5);
						GameDate.saveGoldCount(GameDate.goldCount-cost);
						shop_quiver_level.text="Level5";
					}//if
					else
					{
						showWarningGoldIsNotEnough();
					}//if
					break;
				default:
					break;
				}//switch
					
			}//quiver
			// Separate if statements, each testing a different item index; only the block for the
			// selected item buys anything.
			if(GameDate.daoJuShowWhich==1)
			{
				// The bow sight costs 1000 and is equipped as soon as it is bought, so the
				// Equipped marker appears with no Equip step.
				cost = 1000;
				if(GameDate.goldCount>=cost)
				{
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_Equipped.gameObject.SetActive(true);
					
					GameDate.saveDaoju_BowSightCount(1);
					GameDate.saveDaoju_BowSightEquipped(true);
					GameDate.saveGoldCount(GameDate.goldCount-cost);
				}//if
				else
				{
					showWarningGoldIsNotEnough();
				}//if
			}//Bow sight
			if(GameDate.daoJuShowWhich==2)
			{
				// The stabilisers cost 500 and are also equipped on purchase.
				cost = 500;
				if(GameDate.goldCount>=cost)
				{
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_Equipped.gameObject.SetActive(true);
					
					GameDate.saveDaoju_StabilisersCount(1);
					GameDate.saveDaoju_StabilisersEquipped(true);
					GameDate.saveGoldCount(GameDate.goldCount-cost);
				}//if
				else
				{
					showWarningGoldIsNotEnough();
				}//if
			}//Stabilisers
			if(GameDate.daoJuShowWhich==3)
			{
				// Items 3 to 5 are effects costing 3000, 4000 and 5000. Buying one only unlocks it
				// and shows the Equip button; equipping is a separate click.
				cost = 3000;
				if(GameDate.goldCount>=cost)
				{
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
					
					GameDate.saveDaoju_FlameStrikeLock(false);
					GameDate.saveGoldCount(GameDate.goldCount-cost);
				}//if
				else
				{
					showWarningGoldIsNotEnough();
				}//if
			}//flame strike
			if(GameDate.daoJuShowWhich==4)
			{
				cost = 4000;
				if(GameDate.goldCount>=cost)
				{
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
					
					GameDate.saveDaoju_skyLightingLock(false);
					GameDate.saveGoldCount(GameDate.goldCount-cost);
				}//if
				else
				{
					showWarningGoldIsNotEnough();
				}//if
			}//sky lighting
			if(GameDate.daoJuShowWhich==5)
			{
				cost = 5000;
				if(GameDate.goldCount>=cost)
				{
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
					
					GameDate.saveDaoju_LightingOfWoodLock(false);
					GameDate.saveGoldCount(GameDate.goldCount-cost);
				}//if
				else
				{
					showWarningGoldIsNotEnough();
				}//if
			}//lighting of woods
			break;
		case 3:
			// Character 1 costs 20000; any other index leaves cost at 0.
			if(GameDate.jueseShowWhich==1)
			{
				cost = 20000;
			}//1
			
			if(GameDate.goldCount>=cost)
			{
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(true);
				
				GameDate.unLockJueSe(GameDate.jueseShowWhich);
				GameDate.saveGoldCount(GameDate.goldCount-cost);
			}//if
			else
			{
				showWarningGoldIsNotEnough();
			}//if
			
			break;
		default:
			break;
		}
		Choose_jinbi_label.text = GameDate.goldCount.ToString ();
	}//shop_buyBtnClick
	
	/// <summary>
	/// Marks the selected item of the current tab as equipped and swaps the Equip button for the
	/// Equipped marker. Equipping an arrow also equips the wind buff with the same index. Effects
	/// 3, 4 and 5 are stored as 1, 2 and 3 in one shared slot, so equipping one replaces another.
	/// Other items save nothing here, although the buttons still change.
	/// </summary>
	public void shop_equipBtnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audioEquip);
		shop_EquipBtn.gameObject.SetActive(false);
		shop_Equipped.gameObject.SetActive(true);
		switch (GameDate.shopParts) {
		case 0:
			GameDate.saveGongEquipped(GameDate.gongShowWhich);
			break;
		case 1:
			GameDate.saveArrowEquipped(GameDate.arrowShowWhich);
			GameDate.saveDaoju_windBuffEquipped(GameDate.arrowShowWhich);
			break;
		case 2:
			if(GameDate.daoJuShowWhich==3)
			{
				GameDate.saveDaoju_TexiaoEquipped(1);
			}
			else if(GameDate.daoJuShowWhich==4)
			{
				GameDate.saveDaoju_TexiaoEquipped(2);
			}
			else if(GameDate.daoJuShowWhich==5)
			{
				GameDate.saveDaoju_TexiaoEquipped(3);
			}
			break;
		case 3:
			GameDate.saveJueSeEquipped(GameDate.jueseShowWhich);
			break;
		default:
			break;
		}//switch
	}//shop_equipBtnClick
	
	/// <summary>
	/// Opens the quiver upgrade dialog priced for the next level. Level 1 shows 4000, the cost of
	/// going from 1 to 2, up to 7000 at level 4. Levels 0 and 5 keep whatever the price text held
	/// before.
	/// </summary>
	public void shop_upgradeBtnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		shop_Upgrade_dialoge.SetActiveRecursively(true);
		switch (GameDate.daoju_quiverLevel) {
		case 0:
			break;
		case 1:
			shop_Upgrade_price.text="4000";
			break;
		case 2:
			shop_Upgrade_price.text="5000";
			break;
		case 3:
			shop_Upgrade_price.text="6000";
			break;
		case 4:
			shop_Upgrade_price.text="7000";
			break;
		case 5:
			break;
		default:
			break;
		}
	}//shop_upgradeBtnClick
	
	/// <summary>
	/// Confirms an upgrade using the same price table as the buy button. When gold is short it
	/// changes nothing and shows no warning; the dialog still closes. The final step to level 5
	/// also hides the upgrade, buy and price widgets.
	/// </summary>
	public void shop_upgrade_OkBtnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		int cost=0;
		switch (GameDate.daoju_quiverLevel) {
		case 0:
			cost = 3000;
			if(GameDate.goldCount>=cost)
			{
				shop_quiver.mainTexture = shop_quiverTex[0];
				shop_Upgrade.gameObject.SetActive(true);
				
				GameDate.saveDaoju_QuiverLevel(1);
				GameDate.saveGoldCount(GameDate.goldCount-cost);
				shop_quiver_level.text="Level1";
			}//if
			break;
		case 1:
			cost = 4000;
			if(GameDate.goldCount>=cost)
			{
				shop_quiver.mainTexture = shop_quiverTex[1];
				
				GameDate.saveDaoju_QuiverLevel(2);
				GameDate.saveGoldCount(GameDate.goldCount-cost);
				shop_quiver_level.text="Level2";
			}//if
			break;
		case 2:
			cost = 5000;
			if(GameDate.goldCount>=cost)
			{
				shop_quiver.mainTexture = shop_quiverTex[2];
				
				GameDate.saveDaoju_QuiverLevel(3);
				GameDate.saveGoldCount(GameDate.goldCount-cost);
				shop_quiver_level.text="Level3";
			}//if
			break;
		case 3:
			cost = 6000;
			if(GameDate.goldCount>=cost)
			{
				shop_quiver.mainTexture = shop_quiverTex[3];
				
				GameDate.saveDaoju_QuiverLevel(4);
				GameDate.saveGoldCount(GameDate.goldCount-cost);
				shop_quiver_level.text="Level4";
			}//if
			break;
		case 4:
			cost = 7000;
			if(GameDate.goldCount>=cost)
			{
				shop_quiver.mainTexture = shop_quiverTex[4];
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_Upgrade.gameObject.SetActive(false);
				
				GameDate.saveDaoju_QuiverLevel(5);
				GameDate.saveGoldCount(GameDate.goldCount-cost);
				shop_quiver_level.text="Level5";
			}//if
			break;
		default:
			break;
		}//switch
		
		shop_Upgrade_dialoge.SetActiveRecursively(false);
		Choose_jinbi_label.text = GameDate.goldCount.ToString ();
	}//shop_upgrade_OkBtnClick
	
	/// <summary>
	/// Closes the upgrade dialog without spending gold.
	/// </summary>
	public void shop_upgrade_CloseBtnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		shop_Upgrade_dialoge.SetActiveRecursively(false);
	}//shop_upgrade_CloseBtnClick
	
	/// <summary>
	/// Moves the selection of the current tab one item back through GameDate, then redraws that
	/// tab. The redraw indexes the tab's arrays and lock tables with the new value, so it must stay
	/// within the tab's item count: 6 bows, 8 arrows, 6 items or 2 characters.
	/// </summary>
	public void shop_leftBtnClick()
	{
		AudioCtroller.instance.playClip(AudioName._audiochallengeLevelChange);
		switch (GameDate.shopParts) {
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
		default:
			break;
		}//switch
	}//shop_leftBtnClick
	
	/// <summary>
	/// Moves the selection one item forward; otherwise the same as the left button.
	/// </summary>
	public void shop_rightBtnClick()
	{
		AudioCtroller.instance.playClip(AudioName._audiochallengeLevelChange);
		switch (GameDate.shopParts) {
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
		default:
			break;
		}//switch
	}//shop_rightBtnClick
	
	/// <summary>
	/// Tab buttons: each saves its tab number (0 bows, 1 arrows, 2 items, 3 characters) and redraws
	/// the shop.
	/// </summary>
	public void shop_gongAnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		GameDate.saveShopParts(0);
		shop_showWhichShopParts();
	}//shop_gongAnClick
	public void shop_jianAnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		GameDate.saveShopParts(1);
		shop_showWhichShopParts();
	}//shop_jianAnClick
	public void shop_daojuAnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		GameDate.saveShopParts(2);
		shop_showWhichShopParts();
	}//shop_daojuAnClick
	public void shop_jueseAnClick()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		GameDate.saveShopParts(3);
		shop_showWhichShopParts();
	}//shop_jueseAnClick
	
	/// <summary>
	/// Redraws the shop for the tab in GameDate.shopParts. It leaves information mode and hides all
	/// introductions, lights the chosen tab image, hides the other tabs' item entries, and shows
	/// the chosen tab's current item.
	/// </summary>
	public void shop_showWhichShopParts()
	{
		showInformation = false;
		hide_Information();
		switch (GameDate.shopParts) {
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
		default:
			break;
		}//switch
	}//shop_showWhichShopParts
	
	/// <summary>
	/// Hides all six bow entries.
	/// </summary>
	public void shop_hideGong()
	{
		for (int i = 0; i < shop_gongObj.Length; i++) {
			shop_gongObj[i].SetActiveRecursively(false);
		}//for
	}//shop_hideGong
	
	/// <summary>
	/// Shows only the selected bow, applies the current information mode, then sets the action
	/// widgets. A locked bow shows buy and price; an unlocked one shows Equipped if it is the
	/// equipped bow and Equip otherwise.
	/// </summary>
	public void shop_showWhichGong()
	{
		for (int i = 0; i < shop_gongObj.Length; i++) {
			if(i==GameDate.gongShowWhich)
			{
				shop_gongObj[i].SetActiveRecursively(true);
			}
			else
			{
				shop_gongObj[i].SetActiveRecursively(false);
			}//if
		}//for
		
		// This must follow the activation loop. In information mode shop_showInformation turns the
		// selected entry off again, because gong_center holds the same objects.
		if(!showInformation)
		{
			shop_hideInformation();
		}
		else
		{
			shop_showInformation();
		}
		
		if(GameDate.gongLock[GameDate.gongShowWhich])
		{
			shop_Equipped.gameObject.SetActive(false);
			shop_EquipBtn.gameObject.SetActive(false);
			shop_buyBtn.gameObject.SetActive(true);
			shop_priceLabel.gameObject.SetActive(true);
			
			// Price texts for bows 1 to 5, matching the costs in shop_buyBtnClick; index 0 leaves
			// the previous text.
			switch (GameDate.gongShowWhich) {
			case 1:
				shop_priceLabel.text="2000";
				break;
			case 2:
				shop_priceLabel.text="3000";
				break;
			case 3:
				shop_priceLabel.text="4000";
				break;
			case 4:
				shop_priceLabel.text="5000";
				break;
			case 5:
				shop_priceLabel.text="6000";
				break;
			default:
				break;
			}//switch
		}//if
		else
		{
			if(GameDate.gongEquipped==GameDate.gongShowWhich)
			{
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_Equipped.gameObject.SetActive(true);
			}//if
			else
			{
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(true);
			}//else
		}//else
	}//shop_showWhichGong
	
	/// <summary>
	/// Hides all eight arrow entries.
	/// </summary>
	public void shop_hideJian()
	{
		for (int i = 0; i < shop_jianObj.Length; i++) {
			shop_jianObj[i].SetActiveRecursively(false);
		}//for
	}//shop_hideJian
	
	/// <summary>
	/// Same structure as shop_showWhichGong for arrows, using arrowLock, arrowEquipped and the
	/// arrow prices 200 to 1000.
	/// </summary>
	public void shop_showWhichJian()
	{
		for (int i = 0; i < shop_jianObj.Length; i++) {
			if(i==GameDate.arrowShowWhich)
			{
				shop_jianObj[i].SetActiveRecursively(true);
			}
			else
			{
				shop_jianObj[i].SetActiveRecursively(false);
			}//if
		}//for
		
		if(!showInformation)
		{
			shop_hideInformation();
		}
		else
		{
			shop_showInformation();
		}
		
		if(GameDate.arrowLock[GameDate.arrowShowWhich])
		{
			shop_Equipped.gameObject.SetActive(false);
			shop_EquipBtn.gameObject.SetActive(false);
			shop_buyBtn.gameObject.SetActive(true);
			shop_priceLabel.gameObject.SetActive(true);
			switch (GameDate.arrowShowWhich) {
			case 1:
				shop_priceLabel.text="200";
				break;
			case 2:
				shop_priceLabel.text="300";
				break;
			case 3:
				shop_priceLabel.text="500";
				break;
			case 4:
				shop_priceLabel.text="600";
				break;
			case 5:
				shop_priceLabel.text="700";
				break;
			case 6:
				shop_priceLabel.text="900";
				break;
			case 7:
				shop_priceLabel.text="1000";
				break;
			default:
				break;
			}//switch
		}//if
		else
		{
			if(GameDate.arrowEquipped==GameDate.arrowShowWhich)
			{
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_Equipped.gameObject.SetActive(true);
			}//if
			else
			{
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(true);
			}//else
		}//else
	}//shop_showWhichJian
	
	/// <summary>
	/// Hides all six item entries.
	/// </summary>
	public void shop_hideDaoju()
	{
		for (int i = 0; i < shop_daojuObj.Length; i++) {
			shop_daojuObj[i].SetActiveRecursively(false);
		}//for
	}//shop_hideDaoju
	
	/// <summary>
	/// Shows only the selected item and applies the information mode, then sets the widgets by
	/// item. The quiver follows its level. The bow sight and stabilisers are marked equipped as
	/// soon as they are owned, even by just viewing them. The three effects show Equipped only when
	/// the shared slot holds their number 1, 2 or 3.
	/// </summary>
	public void shop_showWhichDaoju()
	{
		for (int i = 0; i < shop_daojuObj.Length; i++) {
			if(i==GameDate.daoJuShowWhich)
			{
				shop_daojuObj[i].SetActiveRecursively(true);
			}
			else
			{
				shop_daojuObj[i].SetActiveRecursively(false);
			}//if
		}//for
		
		if(!showInformation)
		{
			shop_hideInformation();
		}
		else
		{
			shop_showInformation();
		}
		
		switch (GameDate.daoJuShowWhich) {
		case 0:
			// Quiver level L picks texture L-1 (0 for level 0) and the text LevelL. Example: level
			// 3 shows shop_quiverTex[2] and "Level3". Level 0 shows the buy price of 3000 instead.
			if(GameDate.daoju_quiverLevel==0)
			{
				shop_quiver.mainTexture = shop_quiverTex[0];
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(true);
				shop_priceLabel.gameObject.SetActive(true);
				shop_priceLabel.text="3000";
				shop_quiver_level.text=string.Empty;
			}//if
			else if(GameDate.daoju_quiverLevel==1)
			{
				shop_quiver.mainTexture = shop_quiverTex[0];
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_priceLabel.gameObject.SetActive(false);
				shop_Upgrade.gameObject.SetActive(true);
				shop_quiver_level.text="Level1";
			}//else if
			else if(GameDate.daoju_quiverLevel==2)
			{
				shop_quiver.mainTexture = shop_quiverTex[1];
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_priceLabel.gameObject.SetActive(false);
				shop_Upgrade.gameObject.SetActive(true);
				shop_quiver_level.text="Level2";
			}//else if
			else if(GameDate.daoju_quiverLevel==3)
			{
				shop_quiver.mainTexture = shop_quiverTex[2];
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_priceLabel.gameObject.SetActive(false);
				shop_Upgrade.gameObject.SetActive(true);
				shop_quiver_level.text="Level3";
			}//else if
			else if(GameDate.daoju_quiverLevel==4)
			{
				shop_quiver.mainTexture = shop_quiverTex[3];
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_priceLabel.gameObject.SetActive(false);
				shop_Upgrade.gameObject.SetActive(true);
				shop_quiver_level.text="Level4";
			}//else if
			else if(GameDate.daoju_quiverLevel==5)
			{
				shop_quiver.mainTexture = shop_quiverTex[4];
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_priceLabel.gameObject.SetActive(false);
				shop_quiver_level.text="Level5";
			}//else if
			break;
		case 1:
			// A nonzero count means owned; the equipped flag is saved as true each time this item
			// is displayed.
			if(GameDate.daoju_bowSightCount!=0)
			{
				GameDate.saveDaoju_BowSightEquipped(true);
				
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_Equipped.gameObject.SetActive(true);
			}//if
			else
			{
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(true);
				shop_priceLabel.gameObject.SetActive(true);
				shop_priceLabel.text="1000";
			}//else
			break;
		case 2:
			if(GameDate.daoju_stabilisersCount!=0)
			{
				GameDate.saveDaoju_StabilisersEquipped(true);
				
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_Equipped.gameObject.SetActive(true);
			}//if
			else
			{
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(true);
				shop_priceLabel.gameObject.SetActive(true);
				shop_priceLabel.text="500";
			}//else
			break;
		case 3:
			// A cleared lock means bought. The effect then shows Equipped if the shared slot holds
			// 1, and the Equip button otherwise.
			if(!GameDate.daoju_flameStrikeLock)
			{
				if(GameDate.daoju_TexiaoEquipped==1)
				{
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(false);
					shop_Equipped.gameObject.SetActive(true);
				}//if
				else
				{
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
				}//false
			}//if
			else
			{
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(true);
				shop_priceLabel.gameObject.SetActive(true);
				shop_priceLabel.text="3000";
			}//else
			break;
		case 4:
			if(!GameDate.daoju_skyLightingLock)
			{
				if(GameDate.daoju_TexiaoEquipped==2)
				{
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(false);
					shop_Equipped.gameObject.SetActive(true);
				}//if
				else
				{
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
				}//false
			}//if
			else
			{
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(true);
				shop_priceLabel.gameObject.SetActive(true);
				shop_priceLabel.text="4000";
			}//else
			break;
		case 5:
			if(!GameDate.daoju_lightingOfWoodLock)
			{
				if(GameDate.daoju_TexiaoEquipped==3)
				{
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(false);
					shop_Equipped.gameObject.SetActive(true);
				}//if
				else
				{
					shop_priceLabel.gameObject.SetActive(false);
					shop_buyBtn.gameObject.SetActive(false);
					shop_EquipBtn.gameObject.SetActive(true);
					shop_Equipped.gameObject.SetActive(false);
				}//false
			}//if
			else
			{
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(true);
				shop_priceLabel.gameObject.SetActive(true);
				shop_priceLabel.text="5000";
			}//else
			break;
		default:
			break;
		}//switch
	}//shop_showWhichDaoju
	
	/// <summary>
	/// Hides both character entries and sets flag_checkRoleAnimation. On a later frame Update
	/// switches the selected character's Player animation to the looping idle clip once zhanshiposs
	/// is not playing.
	/// </summary>
	public void shop_hideJueSe()
	{
		for (int i = 0; i < shop_jueseObj.Length; i++) {
			shop_jueseObj[i].SetActiveRecursively(false);
		}//for
		
		flag_checkRoleAnimation=true;
	}//shop_hideJueSe
	
	/// <summary>
	/// Same structure as shop_showWhichGong for characters, using JueSeLock and jueSeEquipped; only
	/// character 1 has a price text.
	/// </summary>
	public void shop_showWhichJueSe()
	{
		for (int i = 0; i < shop_jueseObj.Length; i++) {
			if(i==GameDate.jueseShowWhich)
			{
				shop_jueseObj[i].SetActiveRecursively(true);
			}
			else
			{
				shop_jueseObj[i].SetActiveRecursively(false);
			}//if
		}//for
		
		if(!showInformation)
		{
			shop_hideInformation();
		}
		else
		{
			shop_showInformation();
		}
		
		if(GameDate.JueSeLock[GameDate.jueseShowWhich])
		{
			shop_Equipped.gameObject.SetActive(false);
			shop_EquipBtn.gameObject.SetActive(false);
			shop_buyBtn.gameObject.SetActive(true);
			shop_priceLabel.gameObject.SetActive(true);
			switch (GameDate.jueseShowWhich) {
			case 1:
				shop_priceLabel.text="20000";
				break;
			default:
				break;
			}//switch
		}//if
		else
		{
			if(GameDate.jueSeEquipped==GameDate.jueseShowWhich)
			{
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(false);
				shop_Equipped.gameObject.SetActive(true);
			}//if
			else
			{
				shop_priceLabel.gameObject.SetActive(false);
				shop_buyBtn.gameObject.SetActive(false);
				shop_Equipped.gameObject.SetActive(false);
				shop_EquipBtn.gameObject.SetActive(true);
			}//else
		}//else
	}//shop_showWhichJueSe
	#endregion
	
	#region WaringGoldIsNotEnough
	/// <summary>
	/// Shows the warning by moving its group to (0, 0, -300), in front of the shop, and sets the
	/// flag so Escape dismisses it first.
	/// </summary>
	public void showWarningGoldIsNotEnough()
	{
		goldWarning_offset.transform.localPosition=new Vector3(0,0,-300);
		flag_goldWarning = true;
	}//showWarningGoldIsNotEnough
	
	/// <summary>
	/// OK button of the warning: plays the click and moves the group up to y 1000, out of view.
	/// </summary>
	public void hideWarningGoldIsNotEnough()
	{
		AudioCtroller.instance.playClip (AudioName._audiobutton);
		goldWarning_offset.transform.localPosition=new Vector3(0,1000,-300);
		flag_goldWarning = false;
	}//hideWarningGoldIsNotEnough
	
	/// <summary>
	/// Escape version of the warning dismissal, without the click sound.
	/// </summary>
	public void hideWaringGoldIsNotEnoughEscape()
	{
		goldWarning_offset.transform.localPosition=new Vector3(0,1000,-300);
		flag_goldWarning = false;
	}
	#endregion
	
}//UI_playingInnerFind
