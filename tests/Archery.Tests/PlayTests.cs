using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// A normal level (Scene1..Scene4) played from the player as a user would: the shot, the round's
// result, gravity on a bow out of range, pause and the power-ups.
public class PlayTests : Drive
{
	// From the main menu into level 1 of the venue the prefs file names, mission closed, intro over.
	Session Level1()
	{
		Session s = Start();
		ToLevel(s, "LevelBtn (1)");
		Begin(s);
		return s;
	}

	// Closes the mission panel and gives the first tap that ends the intro.
	static void Begin(Session s)
	{
		s.Do("click mission_okBtn");
		s.Do("wait 3");
		FirstTap(s);
	}

	static void Draw(Session s, int x, int frames)
	{
		Draw(s, x, 360, frames);
	}

	// Waits up to 5 s after a shot; true when the "miss" label came up meanwhile.
	static bool WaitSawMiss(Session s)
	{
		bool miss = false;
		for (int i = 0; i < 20; i++)
		{
			s.Do("wait 0.25");
			miss |= s.Do("show miss").Contains("active=True");
		}
		return miss;
	}

	static void Shot(Session s, int x, int frames)
	{
		Draw(s, x, frames);
		s.Do("wait 5");
	}

	static string Score(Session s)
	{
		return s.Do("show score");
	}

	// pitch in degrees, below the horizon positive
	static float Pitch(Arrow a)
	{
		float x = a.transform.eulerAngles.x;
		return x > 180f ? x - 360f : x;
	}

	static Arrow[] ShotArrows()
	{
		return Host.AllObjects().Select(g => g.GetComponent<Arrow>()).Where(a => a != null && a.gameObject.activeInHierarchy).ToArray();
	}

	// The arrow just let go, once it is out (a frame at a time).
	static Arrow Released(Session s)
	{
		for (int i = 0; i < 100 && ShotArrows().Length == 0; i++)
			s.Do("wait 0");
		return ShotArrows().Single();
	}

	// Issue 9: the released arrow flies on its rigidbody, sticks in the board, and the ring follows
	// the aim: a small drag scores 9 or 10, a long one misses.
	[Fact]
	public void ShotFliesSticksInTheBoardAndScoresByTheAim()
	{
		ReturningPlayer();
		using (Session s = Level1())
		{
			Draw(s, 700, 7);
			Arrow flying = Released(s);
			Assert.True(flying.isAlive);
			s.Do("wait 5");
			Assert.False(flying.isAlive);
			Assert.True(flying.GetComponent<Rigidbody>() == null);
			GameObject board = GameController.instance.currentLevel_BahuanModel;
			Assert.Same(board.transform, flying.transform.parent);
			Vector3 centre = GameController.instance.Model_centerObj.transform.position;
			Vector3 at = flying.transform.position;
			Assert.True(Mathf.Abs(at.z - centre.z) < 1f && Mathf.Abs(at.x - centre.x) < 0.65f && Mathf.Abs(at.y - centre.y) < 0.65f, "arrow at " + at + ", centre " + centre);
			int first = int.Parse(Score(s).Split('"')[1]);
			Assert.InRange(first, 9, 10);

			Draw(s, 900, 20);
			Assert.True(WaitSawMiss(s));
			Assert.Equal("score active=True text=\"" + first + "\"", Score(s));
		}
		Assert.Empty(Host.Exceptions);
	}

	// Issue 15: five misses fail level 1 (the one-more-arrow offer declined): fail panel, nothing
	// unlocked; retry plays it again; (issue 29) the offer taken, Back pauses and resumes, and the
	// round fails only after the extra arrow; five 9s pass it: pass panel, stars, coins, record and
	// level 2's lock saved; the menu button leads to the level panel, where level 2 now opens.
	[Fact]
	public void Level1FailsOnMissesAndPassesOnHitsThenLevel2Opens()
	{
		ReturningPlayer();
		using (Session s = Level1())
		{
			for (int i = 0; i < 5; i++)
				Shot(s, 900, 20);
			Assert.Equal("score active=True text=\"0\"", Score(s));
			Assert.Equal("daoju_oneMoreArrow active=True", s.Do("show daoju_oneMoreArrow"));
			s.Do("click daoju_closeBtn");
			s.Do("wait 2");
			Assert.Equal("failed_blackbg active=True", s.Do("show failed_blackbg"));
			Assert.Equal("passLevel_blackbg active=False", s.Do("show passLevel_blackbg"));
			Assert.Equal("Archery_level_Lock0_1 not set", s.Do("prefs Archery_level_Lock0_1"));
			Assert.Equal("Archery_level_StarCount0_0 not set", s.Do("prefs Archery_level_StarCount0_0"));

			s.Do("click failed_retryBtn");
			s.Do("wait 3");
			Assert.Equal("failed_blackbg active=False", s.Do("show failed_blackbg"));
			Begin(s);
			for (int i = 0; i < 5; i++)
				Shot(s, 900, 20);
			s.Do("click daoju_okBtn");
			s.Do("wait 1");
			Assert.Equal("arrow_CanUse active=True text=\"1\"", s.Do("show arrow_CanUse"));
			s.Do("key escape");
			Assert.Equal("pause_blackbg active=True", s.Do("show pause_blackbg"));
			s.Do("key escape");
			Assert.Equal("failed_blackbg active=False", s.Do("show failed_blackbg"));
			Shot(s, 900, 20);
			s.Do("wait 2");
			Assert.Equal("arrow_CanUse active=True text=\"0\"", s.Do("show arrow_CanUse"));
			Assert.Equal("failed_blackbg active=True", s.Do("show failed_blackbg"));

			s.Do("click failed_retryBtn");
			s.Do("wait 3");
			Begin(s);
			for (int i = 0; i < 5; i++)
				Shot(s, 700, 7);
			s.Do("wait 6");
			Assert.Equal("passLevel_blackbg active=True", s.Do("show passLevel_blackbg"));
			// Five 9s, each giving an arrow back, end on the shot cap of 5: 45 points plus 10 for
			// each of the 5 arrows left = 95; three stars and the medal (80); coins
			// 10 + 2*5 + (95 - 10)/5 = 37.
			Assert.Equal("passLevel_scoreGet active=True text=\"95\"", s.Do("show passLevel_scoreGet"));
			Assert.Equal("Archery_level_StarCount0_0=3", s.Do("prefs Archery_level_StarCount0_0"));
			Assert.Equal("Archery_MedalScore0_0=1", s.Do("prefs Archery_MedalScore0_0"));
			Assert.Equal("Archery_Record0_0=95", s.Do("prefs Archery_Record0_0"));
			Assert.Equal("Archery_levelPassed0_0=1", s.Do("prefs Archery_levelPassed0_0"));
			Assert.Equal("Archery_level_Lock0_1=0", s.Do("prefs Archery_level_Lock0_1"));
			Assert.Equal("passLevel_coinsGet active=True text=\"37\"", s.Do("show passLevel_coinsGet"));
			Assert.Equal("Archery_goldcount=37", s.Do("prefs Archery_goldcount"));

			s.Do("click passLevel_menuBtn");
			s.Do("wait 3");
			Assert.Equal("Scene_UI", s.Do("scene"));
			Assert.Equal("LevelsPnl active=True", s.Do("show LevelsPnl"));
			s.Do("click LevelBtn (2)");
			s.Do("wait 3");
			Assert.Equal("Scene1", s.Do("scene"));
			Assert.Equal(2, GameDate.whichLevel);
		}
		Assert.Empty(Host.Exceptions);
	}

	// Issue 16: venue 2 (distance 12) with the first bow (range 10): the wind shown is the wind
	// judged; the arrow, shot raised, drops short onto Ground, pitched as a throw from its height that
	// lands at the bow's range (the arc tangent of its speeds there), counts as a miss and the
	// buy-bow dialog opens;
	// cancel closes it and play goes on; after a retry its OK button opens the shop's bow tab.
	[Fact]
	public void OutOfRangeShotDropsOntoGroundAndOffersABow()
	{
		ReturningPlayer("Archery_sceneLock1\ti\t0", "Archery_showWhichScene\ti\t1", "Archery_level_Lock1_0\ti\t0");
		using (Session s = Level1())
		{
			Assert.Equal("Scene2", s.Do("scene"));
			PlayerAnimationCtroller pac = PlayerAnimationCtroller.instance;
			Assert.NotEqual(0f, pac.windRange);
			Assert.Equal("wind_forceRangelabel active=True text=\"" + Mathf.Abs(pac.windRange) + "\"", s.Do("show wind_forceRangelabel"));
			Assert.Equal(pac.windRange / 20f, pac.finalWindRange, 5);
			// (issue 22) the wind arrow 1, got through the video, takes 1 off the wind used (0.1..0.9 here)
			s.Do("click wind_01Btn");
			s.Do("click daoju_wind01_okBtn");
			Assert.Equal("Archery_arrowEquipped=1", s.Do("prefs Archery_arrowEquipped"));
			Assert.Equal(0f, pac.finalWindRange);

			Draw(s, 640, 610, 40);
			Arrow arrow = Released(s);
			double up = -Pitch(arrow), height = arrow.transform.position.y;
			// the pitch turns evenly with the distance flown: from two frames in flight, the pitch it
			// reaches at the bow's range
			s.Do("wait 0.1");
			float pitch1 = Pitch(arrow), z1 = arrow.transform.position.z;
			s.Do("wait 0");
			double perMetre = (Pitch(arrow) - pitch1) / (arrow.transform.position.z - z1);
			double range = GameController.instance.gravityValueDistance;
			double landing = Math.Atan(Math.Tan(up * Math.PI / 180) + 2 * height / range) * 180 / Math.PI;
			Assert.Equal(landing, perMetre * range - up, 0.5);
			Assert.True(WaitSawMiss(s));
			Vector3 at = arrow.transform.position;
			float boardZ = GameController.instance.Model_centerObj.transform.position.z;
			Assert.False(arrow.isAlive);
			Assert.True(Mathf.Abs(at.y) < 0.5f && at.z < boardZ - 0.5f, "arrow at " + at + ", board z " + boardZ);
			Assert.Equal("score active=True text=\"0\"", Score(s));
			Assert.Equal("buyBowDialoge_offset active=True", s.Do("show buyBowDialoge_offset"));
			s.Do("click buyBow_cancelBtn");
			Assert.Equal("buyBowDialoge_offset active=False", s.Do("show buyBowDialoge_offset"));
			s.Do("wait 3");
			Assert.Equal("arrow_CanUse active=True text=\"4\"", s.Do("show arrow_CanUse"));
			Draw(s, 700, 7);
			Assert.True(WaitSawMiss(s));
			Assert.Equal("arrow_CanUse active=True text=\"3\"", s.Do("show arrow_CanUse"));

			s.Do("click pauseBtn");
			s.Do("click pause_retryBtn_normalLevel");
			s.Do("wait 3");
			Begin(s);
			Shot(s, 700, 7);
			Assert.Equal("buyBowDialoge_offset active=True", s.Do("show buyBowDialoge_offset"));
			s.Do("click buyBow_okBtn");
			s.Do("wait 3");
			Assert.Equal("Scene_UI", s.Do("scene"));
			Assert.Equal("Archery_shopParts=0", s.Do("prefs Archery_shopParts"));
			Assert.Equal("shop_gong_liang active=True", s.Do("show shop_gong_liang"));
		}
		Assert.Empty(Host.Exceptions);
	}

	// Issue 22: the pause button and Back pause and resume; the pause music/sound buttons save;
	// a sight bought through the video scores the centre from an aim that would miss; retry
	// starts the level again; the pause menu button leads to the level panel.
	[Fact]
	public void PauseResumesRetriesAndASightShotScoresTheCentre()
	{
		ReturningPlayer();
		using (Session s = Level1())
		{
			s.Do("click pauseBtn");
			Assert.Equal("pause_blackbg active=True", s.Do("show pause_blackbg"));
			Assert.Equal(GameState.State.Pause, GameState.state);
			Assert.Equal("pause_musicOn_normalLevel active=True", s.Do("show pause_musicOn_normalLevel"));
			s.Do("click pause_musicOn_normalLevel");
			Assert.Equal("pause_musicOff_normalLevel active=True", s.Do("show pause_musicOff_normalLevel"));
			Assert.False(GameDate.musicOn);
			Assert.Equal("Archery_music=1", s.Do("prefs Archery_music"));
			s.Do("click pause_soundOn_normalLevel");
			Assert.False(GameDate.soundOn);
			Assert.Equal("Archery_sound=1", s.Do("prefs Archery_sound"));
			s.Do("click pause_resumeBtn_normalLevel");
			Assert.Equal("pause_blackbg active=False", s.Do("show pause_blackbg"));
			Assert.Equal(GameState.State.NormalLevel, GameState.state);
			s.Do("key escape");
			Assert.Equal("pause_blackbg active=True", s.Do("show pause_blackbg"));
			s.Do("key escape");
			Assert.Equal("pause_blackbg active=False", s.Do("show pause_blackbg"));

			s.Do("click daoju_bowsight_Btn");
			Assert.Equal("daoju_buy_bowSight active=True", s.Do("show daoju_buy_bowSight"));
			s.Do("click daoju_buy_bowSight_okBtn");
			Assert.Equal("daoju_buy_bowSight active=False", s.Do("show daoju_buy_bowSight"));
			Shot(s, 900, 20);
			Assert.Equal("score active=True text=\"10\"", Score(s));
			// the bull's eye is followed in slow motion; the next arrow uses the sight up
			s.Do("wait 4");
			Assert.Equal("Archery_bowsight=0", s.Do("prefs Archery_bowsight"));

			s.Do("click pauseBtn");
			s.Do("click pause_retryBtn_normalLevel");
			s.Do("wait 3");
			Assert.Equal("score active=True text=\"0\"", Score(s));
			Assert.Equal("arrow_CanUse active=True text=\"5\"", s.Do("show arrow_CanUse"));
			Begin(s);
			s.Do("click pauseBtn");
			s.Do("click pause_menuBtn_normalLevel");
			s.Do("wait 3");
			Assert.Equal("Scene_UI", s.Do("scene"));
			Assert.Equal("LevelsPnl active=True", s.Do("show LevelsPnl"));
		}
		Assert.Empty(Host.Exceptions);
	}
}
