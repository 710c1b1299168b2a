using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using static PlayBuild;

// Builders for the play scenes Scene1..Scene4 (SCENES.md §4): all four build the same objects; venue,
// distance and wind come from GameDate. The game's components are first made on inactive objects and
// wired (as the inspector would), then woken in the order of §4.6, GameController last.
public static class PlayScenes
{
	/// <summary>
	/// Registers one builder under all four scene names, so loading any of Scene1..Scene4 runs the
	/// same Build.
	/// </summary>
	public static void Register()
	{
		PlayPrefabs.Register();
		for (int i = 1; i <= 4; i++)
			Host.RegisterScene("Scene" + i, Build);
	}

	static void Build()
	{
		// 2. world objects (§4.1, §8.4)
		GameObject ground = Node("Ground", null, Vector3.zero);
		// top face at y 0, 0.5 thick, z -12..78, |x| <= 50
		Box(ground, new Vector3(100f, 0.5f, 90f), new Vector3(0f, -0.25f, 33f), true);

		// The box is centred on the node, so the trigger spans y -3.9..-0.7, wholly under the
		// ground's top face at y 0.
		GameObject balloonTrigger = Node("BalloonTrigger", null, new Vector3(0f, -2.3f, 0f));
		balloonTrigger.tag = "BalloonTrigger";
		Box(balloonTrigger, new Vector3(5f, 3.2f, 0.6f), Vector3.zero, true);

		GameObject target = Node("AimTarget", null, new Vector3(-0.17f, 0f, -8f));
		target.tag = "Target";

		GameObject cam = Node("Main Camera", null, new Vector3(2f, 1.5f, -13f));
		cam.tag = "MainCamera";
		// Yaw 335 (-25°) turns the camera toward AimTarget. From (2, -13) to (-0.17, -8) the
		// heading is atan(-2.17/5), about -23.5°.
		cam.transform.eulerAngles = new Vector3(0f, 335f, 0f);
		cam.AddComponent<Camera>();
		cam.AddComponent<MotionBlur>();

		GameObject camFuzhu = Node("cam_fuzhu", null, new Vector3(2f, 1.5f, -13f));
		camFuzhu.AddComponent<Camera>();

		GameObject currentArrowPos = Node("currentArrowPos", null, Vector3.zero);

		GameObject killed = Node("KilledDisplayImg", null, Vector3.zero);
		killed.tag = "KilledDisplayImg";
		killed.AddComponent<Image>();

		// the game's components, asleep until their objects are activated
		GameObject gcGo = Node("GameController", null, Vector3.zero, false);
		GameObject pacGo = Node("PlayerAnimationCtroller", null, Vector3.zero, false);
		GameObject rigGo = Node("CameraRig", null, Vector3.zero, false);
		GameObject storeGo = Node("ArrowStorage", null, Vector3.zero, false);
		GameObject balloonGo = Node("BalloonCreator", null, Vector3.zero, false);
		GameObject targetGo = Node("TargetCreator", null, Vector3.zero, false);
		GameObject challengeGo = Node("ChallengeModeController", null, Vector3.zero, false);
		GameObject scoreGo = Node("ChallengeScoreModeController", null, Vector3.zero, false);
		GameObject twoGo = Node("TwoPlayerChallengeModeController", null, Vector3.zero, false);

		// These objects are inactive, so adding components runs no Awake. Every field below is set
		// before the SetActive calls at the end.
		GameController gc = Host.Add<GameController>(gcGo, "currentLevel_BahuanModel", "Model_centerObj", "audioCtrl", "birdMove_Obj");
		PlayerAnimationCtroller pac = Host.Add<PlayerAnimationCtroller>(pacGo, "player", "arrowStorage", "gongXian");
		CameraController cc = Host.Add<CameraController>(rigGo, "cam", "cam_fuzhu", "currentArrowPos");
		ArrowStorageController store = Host.Add<ArrowStorageController>(storeGo);
		BalloonCreator bc = Host.Add<BalloonCreator>(balloonGo, "balloonStorage", "balloonHitEffect");
		TargetCreator tc = Host.Add<TargetCreator>(targetGo, "paperStag", "realStag", "albinoStag", "walkingBear",
			"walkingCheetah", "firstWalkingCheetah", "attackingBear", "secondAttackingBear");
		ChallengeModeController cmc = Host.Add<ChallengeModeController>(challengeGo);
		ChallengeScoreModeController csc = Host.Add<ChallengeScoreModeController>(scoreGo);
		TwoPlayerChallengeModeController tpc = Host.Add<TwoPlayerChallengeModeController>(twoGo);

		// camera rig clips (§4.4): shake_cam drives shake_Range, "timeScaleToHigh 1" raises smoothFollow_TimeScale
		Animation rigAnim = rigGo.AddComponent<Animation>();
		// The shake swings ±0.03 and returns to 0 at 0.3 s, the clip's length, so with
		// WrapMode.Once the rig ends unshaken.
		AnimationClip shake = Clip(rigAnim, "shake_cam", 0.3f, WrapMode.Once);
		shake.SetCurve("", typeof(CameraController), "shake_Range", new AnimationCurve(
			new Keyframe(0f, 0f), new Keyframe(0.05f, 0.03f), new Keyframe(0.1f, -0.03f), new Keyframe(0.15f, 0.02f),
			new Keyframe(0.2f, -0.01f), new Keyframe(0.3f, 0f)));
		// smoothFollow_TimeScale climbs from 0.1 to 1 over 0.5 s. The clip is looked up by this
		// exact name, space included.
		AnimationClip high = Clip(rigAnim, "timeScaleToHigh 1", 0.5f, WrapMode.Once);
		high.SetCurve("", typeof(CameraController), "smoothFollow_TimeScale", new AnimationCurve(
			new Keyframe(0f, 0.1f), new Keyframe(0.5f, 1f)));

		// wiring (§4.2)
		gc.camCtrl = cc;
		gc.playerCtrl = pac;
		gc.arrowStorageCtrl = store;
		gc.balloonCreatorCtrl = bc;
		gc.challengeModeCtrl = cmc;
		gc.challengeScoreModeCtrl = csc;
		gc.twoPlayerModeCtrl = tpc;
		gc.bahuan_Model = new GameObject[] { Host.Prefab(PlayPrefabs.BoardStatic), Host.Prefab(PlayPrefabs.BoardMoving) };
		gc.audioCtrl = Host.Prefab("Perfab/AudioCtroller");
		gc.birdMove_Obj = Host.Prefab(PlayPrefabs.BirdMove);
		gc.flag_endPointGoldLevel = 20f;
		gc.isGravityOn = false;
		gc.currentLevel_BahuanModel = null;

		pac.camCtrl = cc;
		pac.gameCtrl = gc;
		pac.challengeModeCtrl = cmc;
		pac.twoPlayerModeCtrl = tpc;
		pac.playerPrefab = new GameObject[] { Host.Prefab(PlayPrefabs.PlayerPrefix + 0), Host.Prefab(PlayPrefabs.PlayerPrefix + 1) };
		// The array lengths set how many prefabs are fetched: ArrowPrefix + 0..7 here,
		// BalloonPrefix + 0..8 below.
		GameObject[] arrows = new GameObject[8];
		for (int i = 0; i < arrows.Length; i++)
			arrows[i] = Host.Prefab(PlayPrefabs.ArrowPrefix + i);
		pac.arrowObj = arrows;
		pac.arrowStorage = storeGo.transform;
		pac.player = null;
		pac.aimTargetSpeed = 1f;
		pac.velocityMax = 40f;
		pac.aimTouchScale = 250f;

		cc.playerCtrl = pac;
		cc.gameCtrl = gc;
		cc.challengeModeCtrl = cmc;
		cc.twoPlayerModeCtrl = tpc;
		cc.cam = cam;
		cc.cam_fuzhu = camFuzhu;
		cc.currentArrowPos = currentArrowPos;

		tpc.gameCtrl = gc;

		bc.balloonStorage = balloonGo.transform;
		GameObject[] balloons = new GameObject[9];
		for (int i = 0; i < balloons.Length; i++)
			balloons[i] = Host.Prefab(PlayPrefabs.BalloonPrefix + i);
		bc.balloonPerfab = balloons;

		tc.paperStag = Host.Prefab(PlayPrefabs.PaperStag);
		tc.realStag = Host.Prefab(PlayPrefabs.RealStag);
		tc.albinoStag = Host.Prefab(PlayPrefabs.AlbinoStag);
		tc.walkingBear = Host.Prefab(PlayPrefabs.WalkingBear);
		tc.walkingCheetah = Host.Prefab(PlayPrefabs.WalkingCheetah);
		tc.firstWalkingCheetah = Host.Prefab(PlayPrefabs.FirstWalkingCheetah);
		tc.attackingBear = Host.Prefab(PlayPrefabs.AttackingBear);
		tc.secondAttackingBear = Host.Prefab(PlayPrefabs.SecondAttackingBear);

		// 3. UI root: ShowWhichUI wakes one copy and its UIController
		GameObject uiRoot = Node("ShowWhichUI", null, new Vector3(0f, 1000f, 0f));
		PlayUI.Copy("UIEnglish", uiRoot, pac, gc, cc, cmc, csc, tpc);
		PlayUI.Copy("UIChinese", uiRoot, pac, gc, cc, cmc, csc, tpc);
		// uiRoot is active, so ShowWhichUI wakes as soon as it is added. Both copies must already
		// exist by then.
		uiRoot.AddComponent<ShowWhichUI>();

		// 4. the other components, then 5. GameController last
		pacGo.SetActive(true);
		rigGo.SetActive(true);
		storeGo.SetActive(true);
		balloonGo.SetActive(true);
		targetGo.SetActive(true);
		challengeGo.SetActive(true);
		scoreGo.SetActive(true);
		twoGo.SetActive(true);
		gcGo.SetActive(true);
	}
}
