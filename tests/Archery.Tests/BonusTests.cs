using System.Linq;
using UnityEngine;
using Xunit;

// The tutorial and the bonus (gold) levels, played from the player as a user would.
public class BonusTests : Drive
{
	// Draw, hold the aim `up` frames with the finger 250 px above the touch point, let go.
	static void Shoot(Session s, int up)
	{
		Draw(s, 640, 610, up);
		s.Do("wait 5");
	}

	[Fact]
	public void TutorialShowsEachStepThenTheEndDialogAndReturnsToTheMenu()
	{
		using (Session s = Start())
		{
			s.Do("click Main_helpBtn");
			s.Do("wait 3");
			Assert.Equal("Scene1", s.Do("scene"));
			// each overlay in turn: shown ones on, the others off
			Assert.Equal("step_01 active=True text=\"\"", s.Do("show step_01"));
			Assert.Equal("step_02 active=False text=\"\"", s.Do("show step_02"));
			Assert.Equal("Archery_firstPlay not set", s.Do("prefs Archery_firstPlay"));
			Assert.Equal("tutorialOverDialoge_offset active=False", s.Do("show tutorialOverDialoge_offset"));
			FirstTap(s);
			Assert.Equal("step_01 active=False text=\"\"", s.Do("show step_01"));
			Assert.Equal("step_02 active=True text=\"\"", s.Do("show step_02"));
			Assert.Equal("step_03 active=False text=\"\"", s.Do("show step_03"));
			s.Do("touch 640 360");
			s.Do("drag 640 380");
			Assert.Equal("step_02 active=False text=\"\"", s.Do("show step_02"));
			Assert.Equal("step_03 active=True text=\"\"", s.Do("show step_03"));
			for (int i = 0; i < 5; i++)
				s.Do("drag 640 380");
			s.Do("release");
			s.Do("wait 5");
			Assert.Equal("step_03 active=False text=\"\"", s.Do("show step_03"));
			Assert.Equal("tutorialBlackBg active=False", s.Do("show tutorialBlackBg"));
			Assert.Equal("Archery_firstPlay=1", s.Do("prefs Archery_firstPlay"));
			Assert.Equal("tutorialOverDialoge_offset active=True", s.Do("show tutorialOverDialoge_offset"));
			s.Do("click tutorialOver_closeBtn");
			s.Do("wait 3");
			Assert.Equal("Scene_UI", s.Do("scene"));
			Assert.Equal("Main_normalBtn active=True", s.Do("show Main_normalBtn"));
			// now a returning player: level 1 starts without the overlays
			ToLevel(s, "LevelBtn (1)");
			s.Do("click mission_okBtn");
			s.Do("wait 3");
			foreach (string overlay in new[] { "step_01", "step_02", "tutorialBlackBg", "finger" })
				Assert.Contains("active=False", s.Do("show " + overlay));
		}
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void BalloonLevelPaysGoldPerHitAndSavesItOnTheResultPanel()
	{
		ReturningPlayer("GoldLevel_0_4_Unlock\ti\t1");
		using (Session s = Start())
		{
			ToLevel(s, "LevelBtn (104)");   // scene 0, bonus 4: balloons
			FirstTap(s);
			// every layout (O, X, grid) has a balloon on the centre line about 2.3 high at z 1
			Shoot(s, 15);
			string paid = s.Do("show goldGet_label");
			Assert.Matches("text=\"(20|30|40)\"", paid);
			string gold = paid.Substring(paid.IndexOf('"') + 1).TrimEnd('"');
			// the same line again: that balloon is gone, the other arrows miss
			for (int i = 0; i < 3; i++)
				Shoot(s, 15);
			Assert.Equal("goldLevelOver_coinsGet active=True text=\"" + gold + "\"", s.Do("show goldLevelOver_coinsGet"));
			Assert.Equal("Archery_goldcount=" + gold, s.Do("prefs Archery_goldcount"));
			Assert.Equal("Archery_FirstLevelBonusGet0_4_IsPassed=1", s.Do("prefs Archery_FirstLevelBonusGet0_4_IsPassed"));
			// bonus 4 leads to level 16 (zero-based key 15)
			Assert.Equal("Archery_level_Lock0_15=0", s.Do("prefs Archery_level_Lock0_15"));
			s.Do("click goldLevel_menuBtn");
			s.Do("wait 3");
			Assert.Equal("Scene_UI", s.Do("scene"));
		}
		Assert.Empty(Host.Exceptions);
	}

	// A stag (walking sideways) and an attacking bear, each shot as it comes by: the arrow sits
	// 0.9 behind the hit part along the part's own forward axis; the shot bear stays where it fell
	// through a pause and a resume.
	[Fact]
	public void AnimalsShotKeepTheArrowOnThePartAndStayDownThroughAPause()
	{
		ReturningPlayer("GoldLevel_0_1_Unlock\ti\t1", "GoldLevel_0_7_Unlock\ti\t1");
		using (Session s = Start())
		{
			ToLevel(s, "LevelBtn (101)");   // scene 0, bonus 1: real stags
			FirstTap(s);
			Draw(s, 1000, 200, 20);
			s.Do("wait 1");
			Transform arrow = Host.AllObjects().Single(g => g.GetComponent<Arrow>() != null && g.activeInHierarchy).transform;
			Assert.Equal("AnimalBody", arrow.parent.tag);
			Assert.Equal(-0.9f, arrow.localPosition.z, 3);
			Assert.InRange(arrow.localPosition.x, -0.35f, 0.35f);
		}
		using (Session s = Start())
		{
			ToLevel(s, "LevelBtn (107)");   // scene 0, bonus 7: attacking bears
			FirstTap(s);
			s.Do("wait 7");
			AttackingBearAnimation bear = Host.AllObjects().Select(g => g.GetComponent<AttackingBearAnimation>()).Single(b => b != null && b.gameObject.activeInHierarchy);
			Draw(s, 1280, 300, 40);
			s.Do("wait 4");
			Assert.Equal(1, GameDate.alreadyKilledAttackingBearNum);
			Vector3 fell = bear.transform.position;
			s.Do("key escape");
			Assert.Equal(GameState.State.Pause, GameState.state);
			s.Do("key escape");
			s.Do("wait 2");
			Assert.Equal(fell, bear.transform.position);
		}
		Assert.Empty(Host.Exceptions);
	}
}
