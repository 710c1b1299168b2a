using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The challenge modes of Scene1 played from the player as a user would: against the computer,
// the score mode with its rounds, and two players taking turns. Shots land where the game's
// random parts put the targets and the opponent's arrows, so the tests check the rules the
// results must follow, not the values.
public class ModeTests : Drive
{
	// Text of a label as `show` prints it.
	static string Text(Session s, string name)
	{
		Match m = Regex.Match(s.Do("show " + name), "text=\"(.*)\"");
		Assert.True(m.Success, name + " has no label");
		return m.Groups[1].Value;
	}

	static int Number(Session s, string name)
	{
		string t = Text(s, name);
		Match m = Regex.Match(t, "-?\\d+$");
		Assert.True(m.Success, name + " shows '" + t + "'");
		return int.Parse(m.Value);
	}

	static int Pref(Session s, string key)
	{
		string line = s.Do("prefs " + key);
		return line.EndsWith(" not set") ? 0 : int.Parse(line.Substring(key.Length + 1));
	}

	// Draw, hold the finger six frames at x,y (the aim drifts that way while held), let go and let
	// the arrow fly, land and the camera come back.
	static void Shot(Session s, int x, int y)
	{
		Draw(s, x, y, 6);
		s.Do("wait 10");
	}

	[Fact]
	public void ChallengeAgainstTheComputerRunsToTheResultAndTheNextLevel()
	{
		ReturningPlayer();
		using var s = Start();
		// Back leaves the challenge screen with its camera off
		s.Do("click Main_challengeBtn");
		s.Do("key escape");
		Assert.Equal("Camera_ChallengeLevelChoose active=False", s.Do("show Camera_ChallengeLevelChoose"));
		s.Do("click Main_challengeBtn");
		Assert.Equal("", s.Do("click ChallengeLevel1"));
		s.Do("wait 2");
		Assert.Equal("Scene1", s.Do("scene"));
		Assert.Equal(1, Pref(s, "Archery_challengeModeLevel"));
		Assert.Contains("active=False", s.Do("show challengeMode_blackbg"));
		FirstTap(s);

		// five arrows for the player
		for (int left = 4; left >= 0; left--)
		{
			Shot(s, 700, 360);
			Assert.Equal(left, Number(s, "arrow_CanUse"));
		}
		int mine = Number(s, "challengeModeScoreGet_label");

		// declining the extra arrow gives the turn to the opponent with five arrows
		Assert.Equal("", s.Do("click daoju_closeBtn"));
		s.Do("wait 1");
		Assert.Equal("Opponent's Turn!", Text(s, "enemyTurn_label"));
		Assert.Equal(5, Number(s, "arrow_CanUse"));
		// its first arrow, aimed by enemyAIAim and flown, hits the board
		for (int i = 0; i < 60 && !s.Do("show score_Get").Contains("active=True"); i++)
			s.Do("wait 0.25");
		Assert.Equal(4, Number(s, "arrow_CanUse"));
		Assert.True(Number(s, "score_Get") > 0);
		for (int i = 0; i < 60 && Text(s, "challengeMode_title") == ""; i++)
			s.Do("wait 1");

		Assert.Contains("active=True", s.Do("show challengeMode_blackbg"));
		string title = Text(s, "challengeMode_title");
		int you = Number(s, "challengeMode_yourScore");
		int enemy = Number(s, "challengeMode_enemyScore");
		Assert.Equal(mine, you);
		Assert.Equal(0, Number(s, "arrow_CanUse"));
		// at level 1 every opponent arrow lands within ring 5 (offsets under 0.22 on each axis)
		Assert.True(enemy >= 25, "opponent scored " + enemy);
		int coins = Number(s, "challengemode_coinsGet");
		Assert.Equal(coins, Pref(s, "Archery_goldcount"));
		if (you > enemy)
		{
			Assert.Equal("YOU WIN!", title);
			Assert.Equal(you + 5 + 1, coins);
			Assert.Equal(1, Pref(s, "Archery_challengeModeLock2"));
			Assert.Equal("", s.Do("click challengeNextBtn"));
			s.Do("wait 2");
			Assert.Equal(2, Pref(s, "Archery_challengeModeLevel"));
		}
		else
		{
			Assert.Equal(you == enemy ? "DEUCE!" : "FAILED!", title);
			Assert.Equal(you / 2, coins);
			Assert.Equal(0, Pref(s, "Archery_challengeModeLock2"));
			Assert.Equal("", s.Do("click retryBtn"));
			s.Do("wait 2");
			Assert.Equal(1, Pref(s, "Archery_challengeModeLevel"));
		}
		// a fresh match: the player's turn, five arrows, no score
		Assert.Equal("Scene1", s.Do("scene"));
		Assert.Equal(5, Number(s, "arrow_CanUse"));
		Assert.Equal(0, Number(s, "challengeModeScoreGet_label"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ChallengeScoreModeCountsArrowsByRingAndKeepsTheScoreAcrossRounds()
	{
		using var s = Start();
		s.Do("click Main_challengeScoreMode");
		s.Do("wait 2");
		Assert.Equal("R1-1A", Text(s, "arrow_CanUse"));
		Assert.Equal(10, Number(s, "arrow_Max"));
		FirstTap(s);

		// round 1: rings 10, 9, 8, 4 and then 10s (the aim for each is found by trying)
		var aims = new List<int[]> { new[] { 1000, 360 }, new[] { 740, 360 }, new[] { 700, 360 }, new[] { 300, 100 } };
		while (aims.Count < 10)
			aims.Add(new[] { 1000, 360 });
		int score = 0, arrows = 10;
		for (int n = 0; n < 10; n++)
		{
			Shot(s, aims[n][0], aims[n][1]);
			int ring = Number(s, "score") - score, left = Number(s, "arrow_Max");
			score += ring;
			// one arrow used; a bull's-eye gives two back, a 9 or 10 one; a ring under 5 or a
			// miss costs one more (a 5 is left out: see the issue notes)
			if (ring == 10)
				Assert.True(left == arrows || left == arrows + 1, "after a 10: " + left);
			else if (ring == 9)
				Assert.Equal(arrows, left);
			else if (ring >= 6)
				Assert.Equal(arrows - 1, left);
			else if (ring < 5)
				Assert.Equal(arrows - 2, left);
			arrows = left;
		}
		Assert.True(arrows > 0);

		// the tenth arrow brings the round-2 banner; OK goes on with the score kept
		Assert.Equal("Round 2", Text(s, "challengeScoreModeRoundLabel"));
		Assert.Contains("active=True", s.Do("show challengeScoreMode_blackbg"));
		Assert.Equal("", s.Do("click challengeScoreMode_okBtn"));
		s.Do("wait 3");
		Assert.Contains("active=False", s.Do("show challengeScoreMode_blackbg"));
		Assert.Equal("R2-11A", Text(s, "arrow_CanUse"));
		Assert.Equal(score, Number(s, "score"));
		Assert.Equal(arrows, Number(s, "arrow_Max"));
		FirstTap(s);

		// round 2 (the target further off): shots wide of it until the arrows run out
		for (int i = 0; i < 12 && Text(s, "challengeMode_title") == ""; i++)
			Shot(s, 100, 100);
		Assert.Equal("GAME OVER!", Text(s, "challengeMode_title"));
		int final = Number(s, "challengeMode_yourScore");
		Assert.True(final >= score);
		Assert.Equal(final, Pref(s, "Archery_ChallengeScoreModeRecord"));
		Assert.Equal(final / 2, Number(s, "challengemode_coinsGet"));
		Assert.Equal(final / 2, Pref(s, "Archery_goldcount"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TwoPlayersShootInTurnAndTheEndPanelNamesTheWinner()
	{
		using var s = Start();
		s.Do("click Main_TwoplayerChallengeMode");
		s.Do("wait 2");
		Assert.Equal("Scene1", s.Do("scene"));
		FirstTap(s);

		// ten arrows, player 1 first; each ring goes only to the one who shot
		int p1 = 0, p2 = 0;
		for (int n = 0; n < 10; n++)
		{
			bool first = n % 2 == 0;
			Assert.Equal((first ? "Player1 - " : "Player2 - ") + (n / 2 + 1) + " shoot!", Text(s, "CurrentPlayerInfoLabel"));
			Shot(s, 700, 360);
			int n1 = Number(s, "player1"), n2 = Number(s, "player2");
			Assert.Equal(first ? p2 : p1, first ? n2 : n1);
			Assert.True((first ? n1 - p1 : n2 - p2) is >= 0 and <= 10);
			p1 = n1;
			p2 = n2;
		}

		s.Do("wait 2");
		string winner = p1 > p2 ? "PLAYER1 WIN!" : p1 < p2 ? "PLAYER2 WIN!" : "DEUCE!";
		Assert.Equal(winner, Text(s, "twoPlayerModeWinOrLostLabel"));
		Assert.Equal(p1, Number(s, "twoPlayerModePlayer1Score"));
		Assert.Equal(p2, Number(s, "twoPlayerModePlayer2Score"));
		Assert.Equal(2 * Math.Max(p1, p2), Number(s, "twoPlayerModeCoinsGet"));
		Assert.Equal(2 * Math.Max(p1, p2), Pref(s, "Archery_goldcount"));

		// retry starts a new game with player 1
		Assert.Equal("", s.Do("click twoPlayerMode_retryBtn"));
		s.Do("wait 2");
		Assert.Equal("Player1 - 1 shoot!", Text(s, "CurrentPlayerInfoLabel"));
		Assert.Equal(0, Number(s, "player1"));
		Assert.Equal(0, Number(s, "player2"));
		Assert.Empty(Host.Exceptions);
	}
}
