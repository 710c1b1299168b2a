using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The menu (Scene_UI) driven through the player's Session as a user would: options, daily reward,
// venue and level choice, shop, coins and rating.
public class MenuTests : Drive
{
	static bool MenuMusicPlaying()
	{
		GameObject m = Host.AllObjects().First(g => g.name == "Menu_bgMusic" && g.transform.parent.name == "AudioCtroller");
		return m.GetComponent<AudioSource>().isPlaying;
	}

	static Vector3 Position(string name)
	{
		return Host.AllObjects().First(g => g.name == name && g.activeInHierarchy).transform.localPosition;
	}

	// Issue 10: music off is saved, stops the menu music and survives a restart; Back closes the
	// options, opens the quit dialog, and its yes button ends the player with prefs saved.
	[Fact]
	public void OptionsSaveMusicAndBackLeadsToTheQuitDialog()
	{
		ReturningPlayer();
		using (Session s = Start())
		{
			Assert.True(MenuMusicPlaying());
			s.Do("click Main_optionBtn");
			s.Do("click Music_on");
			s.Do("click Sound_on");
			Assert.Equal("Archery_music=1", s.Do("prefs Archery_music"));
			Assert.Equal("Archery_sound=1", s.Do("prefs Archery_sound"));
			Assert.False(MenuMusicPlaying());
			s.Do("key escape");
			Assert.Equal("OptionScene active=False", s.Do("show OptionScene"));
			s.Do("key escape");
			Assert.Equal("QuitScene active=True", s.Do("show QuitScene"));
			s.Do("click QuitScene_noBtn");
			Assert.Equal("QuitScene active=False", s.Do("show QuitScene"));
			s.Do("key escape");
			s.Do("click QuitScene_yesBtn");
			Assert.True(s.Ended);
		}
		using (Session s = Start())
		{
			s.Do("click Main_optionBtn");
			Assert.Equal("Music_off active=True", s.Do("show Music_off"));
			Assert.False(MenuMusicPlaying());
			Assert.Empty(Host.Exceptions);
		}
	}

	// Issue 11: the first start opens the panel and day 1 pays 100; the same day opens no panel;
	// a landing yesterday on day 2 pays 200 and moves on to day 3; a landing a month ago opens it.
	[Fact]
	public void DailyRewardPaysOncePerDayAndFollowsTheDays()
	{
		using (Session s = Start())
		{
			Assert.Equal("Collider active=True", s.Do("show Collider"));
			s.Do("click btn1");
			s.Do("wait 1");
			Assert.Equal("Archery_goldcount=100", s.Do("prefs Archery_goldcount"));
			s.Do("click Main_normalBtn");
			Assert.Equal("jinbiCount_label active=True text=\"100\"", s.Do("show jinbiCount_label"));
		}
		using (Session s = Start())
			Assert.Equal("Collider active=False", s.Do("show Collider"));

		DateTime yesterday = DateTime.Now.AddDays(-1);
		string[] lines = File.ReadAllLines(file).Where(l => !l.StartsWith("Archery_LastDayLanding") && !l.StartsWith("Archery_everyDayFirstStart")).ToArray();
		File.WriteAllLines(file, lines.Concat(new[] { "Archery_LastDayLanding\ts\t" + yesterday.ToString("yyyyMMdd"),
			"Archery_everyDayFirstStart" + yesterday.Day + "\ti\t0" }));
		using (Session s = Start())
		{
			Assert.Equal("Collider active=True", s.Do("show Collider"));
			Assert.StartsWith("error", s.Do("click btn1"));
			s.Do("click btn2");
			Assert.Equal("Archery_goldcount=300", s.Do("prefs Archery_goldcount"));
			Assert.Equal("Archery_ShowWhichDay=3", s.Do("prefs Archery_ShowWhichDay"));
			Assert.Empty(Host.Exceptions);
		}

		// a month ago on this day number the reward was claimed: the panel opens all the same
		ReturningPlayer("Archery_LastDayLanding\ts\t" + DateTime.Now.AddMonths(-1).ToString("yyyyMMdd"));
		using (Session s = Start())
			Assert.Equal("Collider active=True", s.Do("show Collider"));
	}

	// Issue 12: the locked forest stays shut to a tap, level 2 stays shut, level 1 of the stadium
	// shows the loading bar and loads Scene1.
	[Fact]
	public void VenueAndLevelChoiceOpensOnlyUnlockedOnesAndLoadsTheLevel()
	{
		ReturningPlayer();
		using (Session s = Start())
		{
			s.Do("click Main_normalBtn");
			Assert.Equal("Scene_name_label active=True text=\"STADIUM\"", s.Do("show Scene_name_label"));
			s.Do("click Choose_RightBtn");
			Assert.Equal("Archery_showWhichScene=1", s.Do("prefs Archery_showWhichScene"));
			Assert.Equal("StartGet_count active=True text=\"45 to unlock\"", s.Do("show StartGet_count"));
			s.Do("touch 640 360");
			s.Do("release");
			Assert.Equal("LevelsPnl active=False", s.Do("show LevelsPnl"));
			s.Do("click Choose_LeftBtn");
			s.Do("click Choose_NextBtn");
			s.Do("click LevelBtn (2)");
			Assert.Equal("LevelsPnl active=True", s.Do("show LevelsPnl"));
			s.Do("click LevelBtn (1)");
			Assert.Equal(0f, Position("offset1").y);
			s.Do("wait 6");
			Assert.Equal("Scene1", s.Do("scene"));
			Assert.Empty(Host.Exceptions);
		}
	}

	// Issue 13: a bow and an arrow are bought and paid for, a third item without the gold opens
	// the warning and changes nothing, and the equipped bow is the one the level's player holds.
	[Fact]
	public void ShopBuysWithGoldWarnsWithoutAndTheEquippedBowIsUsed()
	{
		ReturningPlayer("Archery_goldcount\ti\t2300");
		using (Session s = Start())
		{
			s.Do("click Main_shopBtn");
			s.Do("click Shop_rightBtn");
			s.Do("click shop_buyBtn");
			s.Do("click shop_equipBtn");
			Assert.Equal("Archery_gonglock1=0", s.Do("prefs Archery_gonglock1"));
			Assert.Equal("Archery_gongequipped=1", s.Do("prefs Archery_gongequipped"));
			s.Do("click shop_jian_an");
			s.Do("click Shop_rightBtn");
			s.Do("click shop_buyBtn");
			Assert.Equal("Archery_arrowHasBought1=1", s.Do("prefs Archery_arrowHasBought1"));
			Assert.Equal("jinbiCount_label active=True text=\"100\"", s.Do("show jinbiCount_label"));
			s.Do("click Shop_rightBtn");
			s.Do("click shop_buyBtn");
			Assert.Equal(0f, Position("goldWarningoffset").y);
			Assert.Equal("Archery_arrowHasBought2 not set", s.Do("prefs Archery_arrowHasBought2"));
			Assert.Equal("Archery_goldcount=100", s.Do("prefs Archery_goldcount"));
			s.Do("click hideGoldWarning");
			s.Do("click Choose_fanhuiBtn");
			ToLevel(s, "LevelBtn (1)");
			Assert.Equal("gong2 active=True", s.Do("show gong2"));
			Assert.Equal("gong1 active=False", s.Do("show gong1"));
			Assert.Empty(Host.Exceptions);
		}
	}

	// Issue 14: each video pays 200 to label and prefs; the third tap shows the rate panel
	// instead; rate asks the store.
	[Fact]
	public void CoinsButtonPaysPerVideoAndTheThirdTapAsksForARating()
	{
		ReturningPlayer("Archery_goldcount\ti\t100");
		var log = new List<string>();
		using (Session s = Start(log.Add))
		{
			s.Do("click Main_normalBtn");
			s.Do("click jinbi");
			Assert.Equal("jinbiCount_label active=True text=\"300\"", s.Do("show jinbiCount_label"));
			Assert.Equal("Archery_goldcount=300", s.Do("prefs Archery_goldcount"));
			s.Do("click jinbi");
			s.Do("click jinbi");
			Assert.Equal("RatePanel active=True", s.Do("show RatePanel"));
			Assert.Equal("Archery_goldcount=500", s.Do("prefs Archery_goldcount"));
			s.Do("click RateCancelBtn");
			Assert.Equal("RatePanel active=False", s.Do("show RatePanel"));
			s.Do("click Choose_fanhuiBtn");
			log.Clear();
			s.Do("click Main_rateBtn");
			Assert.Contains("AndroidJava: ShowRateApp()", log);
			Assert.Empty(Host.Exceptions);
		}
	}

	// Issue 23: buying the Light of Woods leaves the five power-ups after it locked on the next
	// menu load; equipping it leaves the equipped arrow as it was.
	[Fact]
	public void BuyingOnePowerUpLeavesTheOthersLocked()
	{
		ReturningPlayer("Archery_goldcount\ti\t5000");
		using (Session s = Start())
		{
			s.Do("click Main_shopBtn");
			s.Do("click shop_daoju_an");
			s.Do("click Shop_rightBtn");
			s.Do("click Shop_rightBtn");
			s.Do("click shop_buyBtn");
			Assert.Equal("Archery_goldcount=1000", s.Do("prefs Archery_goldcount"));
			s.Do("click shop_equipBtn");
			Assert.Equal("Archery_texiaoEquipped=3", s.Do("prefs Archery_texiaoEquipped"));
			Assert.Equal("Archery_arrowEquipped=0", s.Do("prefs Archery_arrowEquipped"));
		}
		using (Session s = Start())
		{
			s.Do("click Main_shopBtn");
			Assert.Equal("Daoju_06 active=True", s.Do("show Daoju_06"));
			Assert.Equal("shop_buyBtn active=False", s.Do("show shop_buyBtn"));
			for (int n = 7; n <= 11; n++)
			{
				s.Do("click Shop_rightBtn");
				Assert.Equal("shop_buyBtn active=True", s.Do("show shop_buyBtn"));
			}
			Assert.Empty(Host.Exceptions);
		}
	}

	// Issue 24: the 2000 for rating are still there after a level and the pause menu's way back.
	[Fact]
	public void RateRewardSurvivesAReturnToTheMenu()
	{
		ReturningPlayer("Archery_goldcount\ti\t500", "CoinBtnClickTimes\ti\t2");
		using (Session s = Start())
		{
			s.Do("click Main_normalBtn");
			s.Do("click jinbi");
			s.Do("click RateBtn");
			Assert.Equal("HadRated=1", s.Do("prefs HadRated"));
			s.Do("click Choose_fanhuiBtn");
			ToLevel(s, "LevelBtn (1)");
			s.Do("key escape");
			s.Do("wait 1");
			s.Do("key escape");
			s.Do("click pause_menuBtn_normalLevel");
			s.Do("wait 6");
			Assert.Equal("Scene_UI", s.Do("scene"));
			Assert.Equal("jinbiCount_label active=True text=\"2500\"", s.Do("show jinbiCount_label"));
			Assert.Equal("Archery_goldcount=2500", s.Do("prefs Archery_goldcount"));
			Assert.Empty(Host.Exceptions);
		}
	}
}
