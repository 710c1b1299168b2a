using System;
using UnityEngine;
using UnityEngine.UI;
using static PlayBuild;

// Builders for the menu side (SCENES.md §1-§3, §6, §7): the first scene with the loading bar,
// Scene_UI, Scene_audio and the Resources prefabs Perfab/AudioCtroller, Perfab/Scene_UI/viewUI and
// Perfab/Scene_UI/UI Root (2D). Objects the code only Finds are left to the stand-in's placeholders;
// built here are the objects that carry the game's components, need a start state (inactive
// panels) or a component the code reads back.
public static class MenuScenes
{
	public const string AudioPrefab = "Perfab/AudioCtroller";
	public const string ViewUIPrefab = "Perfab/Scene_UI/viewUI";
	public const string UIRootPrefab = "Perfab/Scene_UI/UI Root (2D)";

	public static void Register()
	{
		Host.RegisterScene(Session.FirstScene, BuildLoadingScene);
		Host.RegisterScene("Scene_UI", BuildSceneUI);
		Host.RegisterScene("Scene_audio", BuildSceneAudio);
		Host.RegisterPrefab(AudioPrefab, BuildAudioPrefab);
		Host.RegisterPrefab(ViewUIPrefab, BuildViewUI);
		Host.RegisterPrefab(UIRootPrefab, BuildUIRoot);
	}

	// ---------------------------------------------------------------- helpers

	// The direct child of t with that name, built if missing.
	internal static GameObject Child(Transform t, string name)
	{
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild(i).name == name)
				return t.GetChild(i).gameObject;
		return Node(name, t.gameObject);
	}

	// The object at a '/' path under root, building the missing parts (active).
	internal static GameObject At(GameObject root, string path)
	{
		Transform t = root.transform;
		foreach (string part in path.Split('/'))
			t = Child(t, part).transform;
		return t.gameObject;
	}

	// A button: the object at path (built), with its NGUI texture and the button script.
	static GameObject Button<T>(GameObject copy, string path, bool active = true, bool texture = false) where T : Component
	{
		GameObject go = At(copy, path);
		if (texture)
			Host.Add<UITexture>(go);
		Host.Add<T>(go);
		if (!active)
			go.SetActive(false);
		return go;
	}

	// An inspector-wired click (uGUI Button / NGUI onClick delegate). A null target means the live
	// singleton that has the method, resolved by Session at click time.
	internal static ClickWiring Wire(GameObject go, Component target, string method, string argument = null)
	{
		ClickWiring w = Host.Add<ClickWiring>(go, "target");
		w.target = target;
		w.method = method;
		w.argument = argument;
		return w;
	}

	// ---------------------------------------------------------------- first scene (§1)

	// The loading bar path: ReadUserLanguageSet wakes first, then the persistent SceneFadeIn and
	// AudioCtroller, then ShowWhichUI (both copies inactive, only language switch here), then
	// `loading`, which loads Scene_UI asynchronously and draws the bar on jindu_liang.
	static void BuildLoadingScene()
	{
		Host.Add<ReadUserLanguageSet>(Node("ReadUserLanguageSet", null));
		Host.Add<SceneFadeIn>(Node("SceneFadeIn", null));
		SpawnAudio();

		GameObject show = Node("ShowWhichUI", null);
		Node("UIEnglish", show, Vector3.zero, false);
		Node("UIChinese", show, Vector3.zero, false);
		Host.Add<ShowWhichUI>(show);

		GameObject bar = Node("LoadingScene", null);
		Host.Add<loading>(bar); // jindu_liang: a placeholder UITexture child
	}

	// The persistent AudioCtroller object, a copy of the registered prefab.
	static void SpawnAudio()
	{
		GameObject a = (GameObject)UnityEngine.Object.Instantiate(Host.Prefab(AudioPrefab));
		a.name = "AudioCtroller";
	}

	// ---------------------------------------------------------------- Scene_audio, Perfab/AudioCtroller (§2)

	static void BuildSceneAudio()
	{
		SpawnAudio();
	}

	static readonly string[] AudioChildren = {
		"Menu_bgMusic", "ButtonClick", "dailyCoins", "ChallengeLevelChange", "GameScene_bgMusic_shejianchang",
		"GameScene_bgMusic_shulin", "GameScene_bgMusic_xuedi", "GameScene_bgMusic_shamo", "ArrowShoot",
		"ArrowShootSlow", "Arrow_hitBull", "Arrow_hitBullEye", "Arrow_hitBalloon", "lagong", "win", "fail",
		"bird1", "bird2", "bird3", "equip", "Penalty", "StagDeath", "BearDeath" };

	static GameObject BuildAudioPrefab()
	{
		GameObject root = Node("AudioCtroller", null, Vector3.zero, false);
		root.tag = "BackMusic";
		foreach (string n in AudioChildren)
			Host.Add<AudioSource>(Node(n, root));
		Host.Add<AudioCtroller>(root);
		Host.Add<DontDestroyThisOnLoad>(root);
		return root;
	}

	// ---------------------------------------------------------------- Scene_UI (§3.1)

	static void BuildSceneUI()
	{
		Host.Add<loadingUI>(Node("loadingUI", null));

		// Challenge level choice: 24 buttons wired to UI_playing.choose_ChallengeLevelBtnClick(0..23).
		// UI_playing lives in the UI Root (2D) copy made later, so the target is left null and
		// resolved to UI_playing.instance when clicked. Button ChallengeLevelN passes N; the game
		// runs 1, 2, ..., 23, then 0 (the hardest).
		GameObject choose = Node("ChallengeLevelChooseUI", null);
		GameObject cam = Node("Camera_ChallengeLevelChoose", choose, Vector3.zero, false);
		for (int i = 0; i < 24; i++)
			Wire(Node("ChallengeLevel" + i, cam), null, "choose_ChallengeLevelBtnClick", i.ToString());

		// Swipe / tap on the venue picture: an orthographic UI camera, one world unit per pixel,
		// centred on the screen; the picture's collider (Panel/ChooseScene_center/Scene_tex, in
		// the UI Root copy) sits in front of the other UI colliders.
		GameObject input = Node("Camera_ChooseSceneInput", null);
		input.transform.localPosition = new Vector3(0f, 0f, -100f);
		Camera uiCam = Host.Add<Camera>(input);
		uiCam.orthographic = true;
		uiCam.orthographicSize = Host.ScreenHeight / 2f;
		Choose_sceneTecClick swipe = Host.Add<Choose_sceneTecClick>(input, "uiCam");
		swipe.uiCam = uiCam;
	}

	// ---------------------------------------------------------------- Perfab/Scene_UI/viewUI (§3.2)

	// Root ViewCamSetUIplaying with child Camera_view; the old NGUI level grid: UI_LevelController
	// wakes before its 33 cards Level1..Level33 (UI_Level_Show), each with the optional legacy
	// Choose_levelchooseBtn on a child.
	static GameObject BuildViewUI()
	{
		GameObject root = Node("viewUI", null, Vector3.zero, false);
		Host.Add<ViewCamSetUIplaying>(root, "viewCam");
		Node("Camera_view", root);
		GameObject grid = Node("LevelGrid", root);
		Host.Add<UI_LevelController>(grid);
		for (int n = 1; n <= 33; n++)
		{
			GameObject card = Node("Level" + n, grid);
			Host.Add<UISlicedSprite>(Node("Sprite", card));
			Host.Add<UILabel>(Node("Label", card));
			foreach (string c in new[] { "lock", "star_01", "star_02", "star_03", "medalAn", "medalLiang" })
				Node(c, card);
			Host.Add<Choose_levelchooseBtn>(Node("LevelChooseBtn" + n, card));
			Host.Add<UI_Level_Show>(card);
		}
		return root;
	}

	// ---------------------------------------------------------------- Perfab/Scene_UI/UI Root (2D) (§3.3)

	static GameObject BuildUIRoot()
	{
		GameObject root = Node("UI Root (2D)", null, Vector3.zero, false);
		GameObject en = Node("UIEnglish", root, Vector3.zero, false);
		GameObject cn = Node("UIChinese", root, Vector3.zero, false);

		// The uGUI level panel with 40 LevelBtn: (1)..(33) and the bonus levels (101)..(107).
		GameObject panel = Node("LevelsPnl", root, Vector3.zero, false);
		Image panelImage = Host.Add<Image>(panel);
		for (int i = 0; i < 40; i++)
		{
			int n = i < 33 ? i + 1 : 101 + (i - 33);
			GameObject b = Node("LevelBtn (" + n + ")", panel);
			Host.Add<Image>(b);
			foreach (string c in new[] { "Lock", "LevelNum", "Star0", "Star1", "Star2", "BrightMedal", "DarkMedal" })
				Node(c, b);
			LevelBtn lb = Host.Add<LevelBtn>(b);
			Wire(b, lb, "OnLevelBtnClick");
		}

		BuildLanguageCopy(en, panel);
		BuildLanguageCopy(cn, panel);

		// Root components in this order: LevelsPnl wakes before ShowWhichUI wakes a copy's UI_playing.
		LevelsPnl lp = Host.Add<LevelsPnl>(root, "levelsPnl");
		lp.levelsPnl = panelImage;
		Host.Add<ShowWhichUI>(root);
		return root;
	}

	// One language copy: UI_playing on the copy object; every menu button script of SCENES §7 on
	// its path (or, where the code names no object, on a child named after the script).
	static void BuildLanguageCopy(GameObject copy, GameObject levelsPanel)
	{
		GameObject panel = At(copy, "Panel");

		// main screen: shown by UI_playing.Awake for the main_scene label
		GameObject m1 = Node("MainScene1", panel, Vector3.zero, false);
		GameObject m2 = Node("MainScene2", panel, Vector3.zero, false);
		GameObject m3 = Node("MainScene3", panel, Vector3.zero, false);
		Host.Add<Main_normalBtn>(Node("Main_normalBtn", m1));
		Host.Add<Main_challengeBtn>(Node("Main_challengeBtn", m1));
		Host.Add<Main_challengeScoreMode>(Node("Main_challengeScoreMode", m1));
		Host.Add<Main_TwoplayerChallengeMode>(Node("Main_TwoplayerChallengeMode", m2));
		Host.Add<Main_playerChallengeMode>(Node("Main_playerChallengeMode", m2));
		Host.Add<Main_shopBtn>(Node("Main_shopBtn", m2));
		Host.Add<Main_helpBtn>(Node("Main_helpBtn", m3));
		Host.Add<Main_optionBtn>(Node("Main_optionBtn", m3));
		Host.Add<Main_rateBtn>(Node("Main_rateBtn", m3));
		Host.Add<Main_moregamesBtn>(Node("Main_moregamesBtn", m3));

		// the upper bar of the choose / shop / challenge screens (hidden on the main screen)
		Button<Choose_fanhuiBtn>(copy, "Panel/ChooseScene2/Choose_fanhuiBtn", false, true);
		Button<ShowShopBtn>(copy, "Panel/ChooseScene1/Shop", false, true);
		Button<Choose_JinbiBtn>(copy, "Panel/ChooseScene1/jinbi", false, true);
		GameObject goldGo = At(copy, "Panel/ChooseScene1/jinbiCount_label");
		goldGo.tag = "goldCountLabel";
		UILabel gold = Host.Add<UILabel>(goldGo);
		goldGo.SetActive(false);
		Host.Add<UITexture>(At(copy, "Panel/ChooseScene3/shanglandi")).gameObject.SetActive(false);
		Host.Add<UITexture>(At(copy, "Panel/ChooseScene_bg/heidi")).gameObject.SetActive(false);
		Host.Add<UITexture>(At(copy, "Panel/ChooseScene_bg/bg")).gameObject.SetActive(false);
		Button<Choose_LockBtn>(copy, "Panel/ChooseScene_bg/lock", false, true);

		// venue choice (SetActiveRecursively(true) when shown)
		GameObject center = Node("ChooseScene_center", panel, Vector3.zero, false);
		GameObject sceneTex = Node("Scene_tex", center);
		sceneTex.transform.localPosition = new Vector3(0f, 0f, -1f);
		Host.Add<BoxCollider>(sceneTex).size = new Vector3(600f, 400f, 1f); // screen x 340..940, y 160..560
		Button<Choose_leftBtn>(copy, "Panel/ChooseScene_center/Choose_LeftBtn", true, true);
		Button<Choose_rightBtn>(copy, "Panel/ChooseScene_center/Choose_RightBtn", true, true);
		Button<Choose_NextBtn>(copy, "Panel/ChooseScene_center/Choose_NextBtn", true, true);

		// options (Music_on ends in a space in the scene)
		GameObject option = Node("OptionScene", panel, Vector3.zero, false);
		Host.Add<Sound_OnBtn>(Node("Sound_on", option));
		Host.Add<Sound_OffBtn>(Node("Sound_off", option));
		Host.Add<Music_OnBtn>(Node("Music_on ", option));
		Host.Add<Music_OffBtn>(Node("Music_off", option));
		Host.Add<Option_CloseBtn>(Node("Option_CloseBtn", option));

		// quit dialog
		GameObject quit = Node("QuitScene", panel, Vector3.zero, false);
		Host.Add<QuitScene_yesBtn>(Node("QuitScene_yesBtn", quit));
		Host.Add<QuitScene_noBtn>(Node("QuitScene_noBtn", quit));

		// shop: active in the scene, its content hidden; UI_playing.Awake opens a shop reached from a
		// play scene by showing shop_notChange alone
		GameObject shop = Node("ShopScene", panel);
		Node("shop_notChange", shop, Vector3.zero, false);
		Button<Shop_gongAnBtn>(copy, "Panel/ShopScene/shop_gong_an", true, true);
		Button<Shop_jianAnBtn>(copy, "Panel/ShopScene/shop_jian_an", true, true);
		Button<Shop_daojuAnBtn>(copy, "Panel/ShopScene/shop_daoju_an", true, true);
		Button<Shop_jueseAnBtn>(copy, "Panel/ShopScene/shop_juese_an", true, true);
		Button<shop_BuyBtn>(copy, "Panel/ShopScene/shop_buyBtn", true, true);
		Button<Shop_EquipBtn>(copy, "Panel/ShopScene/shop_equipBtn", true, true);
		Button<shop_UpgradeBtn>(copy, "Panel/ShopScene/shop_UpgradeBtn", true, true);
		Host.Add<Shop_leftBtn>(Node("Shop_leftBtn", shop));
		Host.Add<Shop_rightBtn>(Node("Shop_rightBtn", shop));
		Host.Add<shop_InformationBtn>(Node("shop_InformationBtn", shop));
		foreach (string role in new[] { "JueSe_01", "JueSe_02" })
		{
			GameObject player = At(shop, role + "/Player");
			ShopRoleClips(player);
		}

		// legacy challenge panel (never shown by the code: it is only ever hidden)
		GameObject challenge = Node("ChallengeMode", panel, Vector3.zero, false);
		Host.Add<Challenge_leftBtn>(Node("Challenge_leftBtn", challenge));
		Host.Add<Challenge_rightBtn>(Node("Challenge_rightBtn", challenge));
		Button<Challenge_playBtn>(copy, "Panel/ChallengeMode/playBtn", true, true);

		// daily reward: the panel slides in from y=1000 (TweenPosition set by showDaily)
		At(copy, "Panel_DailyLoad/blackbg/Texture").SetActive(false);
		At(copy, "Panel_DailyLoad/blackbg/Collider").SetActive(false);
		GameObject fade = At(copy, "Panel_DailyLoad/Daily/Animtion_Fade");
		fade.transform.localPosition = new Vector3(0f, 1000f, 0f);
		TweenPosition tp = Host.Add<TweenPosition>(fade);
		tp.enabled = false;
		for (int n = 1; n <= 7; n++)
		{
			GameObject day = Node("day_0" + n + "_weiling", fade);
			Node("day_0" + n + "_yiling", fade, Vector3.zero, false);
			Node("hongdian" + n, fade, Vector3.zero, false);
			GameObject scale = Node("ScaleChange" + n, day);
			GameObject btn = Node("btn" + n, scale);
			Host.Add<BoxCollider>(btn);
			Host.Add<Daily_BtnClick>(btn);
		}
		Host.Add<Daily_CloseBtn>(Node("Daily_CloseBtn", fade));

		// quiver upgrade dialog
		GameObject upgrade = At(copy, "Panel_dialog/shop_Upgrade_dialoge");
		Host.Add<UILabel>(Node("price", upgrade));
		Host.Add<shop_upgrade_okBtn>(Node("shop_upgrade_okBtn", upgrade));
		Host.Add<shop_upgrade_closeBtn>(Node("shop_upgrade_closeBtn", upgrade));
		upgrade.SetActive(false);

		// not-enough-gold warning: shown by moving it to y=0, hidden at y=1000
		GameObject warn = At(copy, "Panel_WarningGoldIsNotEnough/goldWarning/goldWarningoffset");
		warn.transform.localPosition = new Vector3(0f, 1000f, -300f);
		Host.Add<hideGoldWarning>(Node("hideGoldWarning", warn));

		// cameras the rate panel switches off and restores
		GameObject uiCam = Node("Camera_classicMode", copy);
		GameObject chCam = Node("Camera_challengeMode", copy);

		// UI_playing on the copy; its wired fields point inside the prefab, remapped on Instantiate
		UI_playing ui = Host.Add<UI_playing>(copy, "levelsPnl", "ratePanel", "goldLabel",
			"classicModeCamera", "challengeModeCamera", "ShopUiGameObject");

		// rate panel: RateBtn and a cancel button wired to UI_playing.OnCancelRateBtnClick
		GameObject rate = Node("RatePanel", copy, Vector3.zero, false);
		Host.Add<RateBtn>(Node("RateBtn", rate));
		Wire(Node("RateCancelBtn", rate), ui, "OnCancelRateBtnClick");

		ui.levelsPnl = levelsPanel;
		ui.ratePanel = rate;
		ui.goldLabel = gold;
		ui.classicModeCamera = uiCam;
		ui.challengeModeCamera = chCam;
		ui.ShopUiGameObject = shop;
	}

	// The shop Player model's clips: zhanshiposs (once, then stops) and zhanshihuxi (idle).
	static void ShopRoleClips(GameObject player)
	{
		Animation anim = Host.Add<Animation>(player);
		anim.playAutomatically = false;
		PlayBuild.Clip(anim, "zhanshiposs", 2f, WrapMode.Once);
		PlayBuild.Clip(anim, "zhanshihuxi", 2f, WrapMode.Loop);
	}
}
