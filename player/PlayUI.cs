/*
 * Builds one hidden copy of the play UI under uiRoot: each child is created with its scripts, and
 * every object or component the controller must reach is stored in the dictionary f under a
 * UIController field name. Only after all children exist is f handed to AddWired to add the
 * UIController, and only once that controller exists can challengeNextBtn's click be wired to it,
 * so these three steps must keep that order. Panel, Button and FadeLabel all build on Node and
 * differ only in the components they add.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static PlayBuild;

// One language copy of the play scenes' UI (SCENES.md §4.3, §7 play part): an inactive object with
// UIController, the `Camera` child, the panels that hold buttons, the self-hiding labels, the mission
// banner, the rate panel, the hidden backgrounds and the tutorial's overlays. Every other UIController
// field is left to the engine's placeholders.
internal static class PlayUI
{
	/// <summary>
	/// Takes the scene's already built controllers and returns the new UIController; name becomes
	/// the copy's object name, so several copies can sit under the same uiRoot.
	/// </summary>
	public static UIController Copy(string name, GameObject uiRoot, PlayerAnimationCtroller pac, GameController gc,
		CameraController cc, ChallengeModeController cmc, ChallengeScoreModeController csc, TwoPlayerChallengeModeController tpc)
	{
		// Built with false as the last argument, like the other inactive objects here, so its
		// scripts stay dormant until the copy is activated.
		GameObject copy = Node(name, uiRoot, Vector3.zero, false);
		// Keys are UIController field names, and each value has the type its field expects, so
		// some entries hold a component (UITexture, UILabel) and others a GameObject or an array.
		Dictionary<string, object> f = new Dictionary<string, object>();
		f["playerCtrl"] = pac;
		f["gameCtrl"] = gc;
		f["camCtrl"] = cc;
		f["challengeModeCtrl"] = cmc;
		f["challengeScoreModeCtrl"] = csc;
		f["twoPlayerModeCtrl"] = tpc;

		// the UI camera (no collider within 256 u of it: the root stands at y 1000)
		Node("Camera", copy).AddComponent<Camera>();

		// mission banner with its In/Out clips and end events
		GameObject banner = Node("MissionBanner", copy);
		Animation bannerAnim = banner.AddComponent<Animation>();
		Clip(bannerAnim, "MissionCompleteWarningIn", 1f, WrapMode.Once, 1f, "hideSelfWhenFinish");
		Clip(bannerAnim, "MissionCompleteWarningOut", 0.5f, WrapMode.Once, 0.5f, "hideSelfWhenFinishChangeState");
		banner.AddComponent<flag_MissionAnimationOver>();

		// self-hiding labels (inactive; their scripts start the fades in OnEnable)
		f["score_Get"] = FadeLabel("score_Get", copy, typeof(hideScore), true);
		// Only the score label gets a TweenPosition; these three get the alpha fade alone.
		f["miss"] = FadeLabel("miss", copy, typeof(hideMiss), false);
		f["arrows_Add"] = FadeLabel("arrows_Add", copy, typeof(hideArrow), false);
		f["goldGet_label"] = FadeLabel("goldGet_label", copy, typeof(hidegoldGetlabel), false);

		// in-game buttons
		f["pauseBtn"] = Button("pauseBtn", copy, typeof(PauseBtnClick));
		f["daoju_wind_decreaseBtn"] = Button("daoju_wind_decreaseBtn", copy, typeof(Wind_DecreastBtn));
		f["daoju_bowsight_Btn"] = Button("daoju_bowsight_Btn", copy, typeof(SightBtn));
		f["daoju_stability_Btn"] = Button("daoju_stability_Btn", copy, typeof(StabilityBtn));
		// The button script stays on this object, but the field stores the UITexture added next;
		// the object is hidden only after its components are in place.
		GameObject blackBg = Button("daoju_black_bg", copy, typeof(blackbgBtn));
		f["daoju_black_bg"] = blackBg.AddComponent<UITexture>();
		blackBg.SetActive(false);
		f["daoju_Offset"] = Node("daoju_Offset", copy);

		// The dialog's backgrounds, OK and close buttons and the extra-arrow node are its
		// children, so hiding this node hides them all.
		GameObject dialog = Node("daoju_dialogeOffset", copy);
		f["daoju_dialogeOffset"] = dialog;
		f["daoju_bluebg"] = Node("daoju_bluebg", dialog);
		f["daoju_heidibg"] = Node("daoju_heidibg", dialog);
		f["daoju_okBtn"] = Button("daoju_okBtn", dialog, typeof(DaoJu_okBtn));
		f["daoju_closeBtn"] = Button("daoju_closeBtn", dialog, typeof(Daoju_closeBtn));
		f["daoju_oneMoreArrow"] = Node("daoju_oneMoreArrow", dialog);

		// Each buy dialog starts inactive and gets its own OK and close buttons named after it,
		// e.g. daoju_wind03_okBtn, so every button name stays distinct.
		string[] buyDialogs = { "daoju_buy_bowSight", "daoju_buy_stability", "daoju_wind01", "daoju_wind02", "daoju_wind03",
			"daoju_wind04", "daoju_wind05", "daoju_wind06", "daoju_wind07" };
		foreach (string d in buyDialogs)
		{
			GameObject g = Node(d, copy, Vector3.zero, false);
			Button(d + "_okBtn", g, typeof(DaoJu_okBtn));
			Button(d + "_closeBtn", g, typeof(Daoju_closeBtn));
			f[d] = g;
		}

		GameObject winds = Node("daojuWinds_offset", copy, new Vector3(2000f, 0f, 0f));
		f["daojuWinds_offset"] = winds;
		Type[] windBtns = { typeof(wind_01Btn), typeof(wind_02Btn), typeof(wind_03Btn), typeof(wind_04Btn),
			typeof(wind_05Btn), typeof(wind_06Btn), typeof(wind_07Btn) };
		// Names follow the index: i 0 gives wind_01Btn and i 6 gives wind_07Btn; the single
		// leading zero fits only while there are at most nine scripts.
		for (int i = 0; i < windBtns.Length; i++)
			Button("wind_0" + (i + 1) + "Btn", winds, windBtns[i]);

		// the black backgrounds of the pause, result, mission and challenge panels and the tutorial's
		// overlays start hidden in the scene: only the game's code shows them
		foreach (string bg in new[] { "pause_blackbg", "passLevel_blackbg", "failed_blackbg", "mission_blackbg", "goldLevelOver_blackbg",
			"challengeMode_blackbg", "challengeScoreMode_blackbg", "twoPlayerMode_blackbg", "twoPlayerModeChangePlayer_blackbg" })
			f[bg] = Node(bg, copy, Vector3.zero, false);
		// The tutorial overlays are stored as their UITexture, not their object.
		foreach (string t in new[] { "tutorialBlackBg", "aimPoint", "finger", "black" })
			f[t] = Node(t, copy, Vector3.zero, false).AddComponent<UITexture>();
		// The step texts are stored as UILabel components, also inactive.
		foreach (string step in new[] { "step_01", "step_02", "step_03" })
			f[step] = Node(step, copy, Vector3.zero, false).AddComponent<UILabel>();

		// pause panels
		foreach (string[] p in new[] { new[] { "pause_offset_normalLevel", "normalLevel" }, new[] { "pause_offset_goldlevel", "goldLevel" } })
		{
			// Each pair is the panel's name and the suffix for its buttons: normalLevel yields
			// pause_resumeBtn_normalLevel and so on, so both pause panels get the same button set
			// under distinct names.
			GameObject pause = Panel(p[0], copy);
			f[p[0]] = pause;
			Button("pause_resumeBtn_" + p[1], pause, typeof(Pause_resumeBtn));
			Button("pause_retryBtn_" + p[1], pause, typeof(Pause_retryBtn));
			Button("pause_menuBtn_" + p[1], pause, typeof(Pause_menuBtn));
			// Only the music and sound toggles are stored; resume, retry and menu are built but
			// get no field.
			f["pause_musicOn_" + p[1]] = Button("pause_musicOn_" + p[1], pause, typeof(Pause_MusicOn));
			f["pause_musicOff_" + p[1]] = Button("pause_musicOff_" + p[1], pause, typeof(Pause_MusicOff));
			f["pause_soundOn_" + p[1]] = Button("pause_soundOn_" + p[1], pause, typeof(Pause_SoundOn));
			f["pause_soundOff_" + p[1]] = Button("pause_soundOff_" + p[1], pause, typeof(Pause_SoundOff));
		}

		// mission panel
		GameObject mission = Panel("mission_offset", copy);
		f["mission_offset"] = mission;
		Button("mission_okBtn", mission, typeof(misson_OkBtnClick));

		// Unlike the panels, this dialog gets no Animation and starts inactive.
		GameObject tutorialOver = Node("tutorialOverDialoge_offset", copy, Vector3.zero, false);
		f["tutorialOverDialoge_offset"] = tutorialOver;
		Button("tutorialOver_closeBtn", tutorialOver, typeof(Closedialoge));

		// level end panels
		GameObject pass = Panel("passLevel_offset", copy);
		f["passLevel_offset"] = pass;
		// The next-level buttons of both result panels are stored; the other buttons are only
		// built.
		f["passlevel_nextLevelBtn"] = Button("passlevel_nextLevelBtn", pass, typeof(PassLevel_nextLevelBtn));
		Button("passLevel_retryBtn", pass, typeof(PassLevel_retryBtn));
		Button("passLevel_menuBtn", pass, typeof(PassLevel_menuBtn));
		Button("passLevel_shopBtn", pass, typeof(PassLevel_shopBtn));
		Button("passLevel_coinsBtn", pass, typeof(PassLevel_coinsBtn));

		GameObject failed = Panel("failed_offset", copy);
		f["failed_offset"] = failed;
		Button("failed_retryBtn", failed, typeof(Failed_retryBtn));
		Button("failed_menuBtn", failed, typeof(Failed_menuBtn));
		Button("failed_shopBtn", failed, typeof(Failed_shopBtn));

		GameObject goldOver = Panel("goldLevelOver_offset", copy);
		f["goldLevelOver_offset"] = goldOver;
		f["goldlevel_nextLevelBtn"] = Button("goldlevel_nextLevelBtn", goldOver, typeof(GoldLevel_nextLevelBtn));
		Button("goldLevel_retryBtn", goldOver, typeof(GoldLevel_retryBtn));
		Button("goldLevel_menuBtn", goldOver, typeof(GoldLevel_menuBtn));
		Button("goldLevel_shopBtn", goldOver, typeof(GoldLevel_shopBtn));

		// challenge game over: Panel_ChallengeMode/gameOver/{goldCount, retryBtn, menuBtn}, also the panel fields
		GameObject challengePanel = Node("Panel_ChallengeMode", copy);
		// The game-over panel sits one level down, inside Panel_ChallengeMode, yet is stored under
		// challengeModeGameOver_offset.
		GameObject gameOver = Panel("gameOver", challengePanel);
		f["challengeModeGameOver_offset"] = gameOver;
		Node("goldCount", gameOver).AddComponent<UILabel>();
		f["challengeRetryBtn"] = Button("retryBtn", gameOver, typeof(Challenge_RetyBtn));
		f["challengeMenuBtn"] = Button("menuBtn", gameOver, typeof(Challenge_MenuBtn));
		// This button gets no script: its click is wired to the controller's
		// challengemodeNextBtnClick once the UIController exists.
		GameObject next = Node("challengeNextBtn", gameOver);
		f["challengeNextBtn"] = next;
		Button("challenge_shopBtn", gameOver, typeof(Challenge_ShopBtn));

		GameObject scoreMode = Panel("challengeScoreMode_offset", copy);
		f["challengeScoreMode_offset"] = scoreMode;
		Button("challengeScoreMode_okBtn", scoreMode, typeof(ChallengeScoreModeNextRound_OkBtn));

		GameObject two = Panel("twoPlayerMode_offset", copy);
		f["twoPlayerMode_offset"] = two;
		// The two-player panel reuses the challenge retry and menu scripts.
		Button("twoPlayerMode_retryBtn", two, typeof(Challenge_RetyBtn));
		Button("twoPlayerMode_menuBtn", two, typeof(Challenge_MenuBtn));

		GameObject change = Panel("twoPlayerModeChangePlayer_offset", copy);
		// This panel, and the gold warning at y 3000, are moved along y instead of being made
		// inactive.
		change.transform.localPosition = new Vector3(0f, 1000f, 0f);
		f["twoPlayerModeChangePlayer_offset"] = change;
		Button("twoPlayerModeChangePlayer_okBtn", change, typeof(TwoPlayerMode_OkBtnClick));

		GameObject buyBow = Panel("buyBowDialoge_offset", copy);
		// The buy-bow dialog is the one Panel that starts inactive; its Animation is added before
		// it is hidden.
		buyBow.SetActive(false);
		f["buyBowDialoge_offset"] = buyBow;
		Button("buyBow_okBtn", buyBow, typeof(BuyBow_okBtn));
		Button("buyBow_cancelBtn", buyBow, typeof(BuyBow_cancelBtn));

		GameObject goldWarning = Panel("goldWarning_offset", copy);
		goldWarning.transform.localPosition = new Vector3(0f, 3000f, 0f);
		f["goldWarning_offset"] = goldWarning;
		Button("goldWarning_hideBtn", goldWarning, typeof(hideGoldWarningGameScene));

		// rate panel, inactive; both buttons point at it
		GameObject rate = Node("RatePanel", copy, Vector3.zero, false);
		f["RatePanel"] = rate;
		// Button returns the object, so GetComponent fetches the script just added to point its
		// RatePanel at the parent.
		Button("RatePanel_rateBtn", rate, typeof(ChallengeModeRateBtn)).GetComponent<ChallengeModeRateBtn>().RatePanel = rate;
		Button("RatePanel_cancelBtn", rate, typeof(ChallngeModeCancelRateBtn)).GetComponent<ChallngeModeCancelRateBtn>().RatePanel = rate;

		Texture[] windTex = new Texture[3];
		for (int i = 0; i < windTex.Length; i++)
			windTex[i] = new Texture2D(1, 1);
		f["strength_wind_tex"] = windTex;

		// Added last, so every object in f already exists when the component is created with them.
		UIController ui = AddWired<UIController>(copy, f);

		// challengeNextBtn: an NGUI onClick delegate in the scene (SCENES.md §6)
		MenuScenes.Wire(next, ui, "challengemodeNextBtnClick");
		return ui;
	}

	// A panel shown and hidden through GameEnterShow / GameEnterHide (no clip needed: Play of a missing
	// clip does nothing).
	static GameObject Panel(string name, GameObject parent)
	{
		GameObject p = Node(name, parent);
		p.AddComponent<Animation>();
		return p;
	}

	// An active, uniquely named object with its NGUI button script.
	static GameObject Button(string name, GameObject parent, Type script)
	{
		GameObject b = Node(name, parent);
		AddScript(b, script);
		return b;
	}

	// UILabel + hide script + TweenAlpha (+ TweenPosition for the score), built inactive.
	static UILabel FadeLabel(string name, GameObject parent, Type hideScript, bool withPosition)
	{
		GameObject go = Node(name, parent, Vector3.zero, false);
		UILabel label = go.AddComponent<UILabel>();
		TweenAlpha ta = go.AddComponent<TweenAlpha>();
		// Both tweens last half a second and are left disabled, so nothing fades at build time.
		ta.duration = 0.5f;
		ta.enabled = false;
		if (withPosition)
		{
			TweenPosition tp = go.AddComponent<TweenPosition>();
			tp.duration = 0.5f;
			tp.enabled = false;
		}
		AddScript(go, hideScript);
		// Returning the label rather than the object is what puts a UILabel into each fade field.
		return label;
	}
}
