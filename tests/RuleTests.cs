/*
 * Pins the edges behind the features. Each test builds a fresh Game, pushes values with set, loads
 * scenes by name and checks prefs, show lines and printed output after each step. Loops run the
 * same checks over every league, ladder or pause scene. Random draws are repeated a hundred times
 * so that a missed bound shows up.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and edges that the features rest on.
/// </summary>
public class RuleTests
{
	[Fact]
	public void MainMenuMusicFollowsSound()
	{
		var game = new Game();
		// SOUND 0 plays the menu music, 1 stops it and 2 does neither.
		Assert.Contains("audio MainMenu: play", game.Do("set SOUND 0", "load MainMenu"));
		Assert.Contains("audio MainMenu: stop", game.Do("set SOUND 1", "load MainMenu"));
		Assert.DoesNotContain(game.Do("set SOUND 2", "load MainMenu"), line => line.StartsWith("audio"));
	}

	[Fact]
	public void EscapeQuitsOnlyWhenPressedAgainAfterTheWait()
	{
		var game = new Game();
		// The two presses come in back-to-back frames; 0.5 s of frames later, a third press quits.
		game.Do("key Escape", "key Escape");
		Assert.False(Application.quitting);
		Assert.Contains("application: quit", game.Do("wait 0.5", "key Escape"));
	}

	[Fact]
	public void SettingsStayInTheirRangeAtBothEnds()
	{
		var game = new Game();
		game.Do("tap settings");
		foreach (var (next, prev, key, entries, top) in new[] { ("next1", "prev1", "TIME", "time", 2), ("next2", "prev2", "DIFF", "Diff", 2),
			("next3", "prev3", "SOUND", "sound", 1), ("next4", "prev4", "RADAR", "radar", 1) })
		{
			// Three taps from 0 go past each top (2 for time and difficulty, 1 for sound and
			// radar) and must stop on it.
			Assert.Contains(entries + "[" + top + "] active texture=none", game.Do("tap " + next, "tap " + next, "tap " + next, "show"));
			Assert.Equal(top, Game.Pref(key));
			Assert.Contains(entries + "[0] active texture=none", game.Do("tap " + prev, "tap " + prev, "tap " + prev, "show"));
			Assert.Equal(0, Game.Pref(key));
		}
		// A tap is also a mouse press: radar's left arrow must leave the sound as it is.
		game.Do("tap next3", "tap next4", "tap prev4");
		Assert.Equal(1, Game.Pref("SOUND"));
		Assert.Equal(0, Game.Pref("RADAR"));
	}

	[Fact]
	public void TeamPickersSkipTheOtherSideAndStayInRange()
	{
		var game = new Game();
		foreach (var (scene, top) in new[] { ("EngTeam", 7), ("SpaTeam", 7), ("IntTeam", 14) })
		{
			// The opponent can't skip the player at the bottom; the player passes it going up.
			game.Do("load " + scene, "tap op_down", "tap play");
			Assert.Equal(1, Game.Pref("Oponent"));
			game.Do("load " + scene);
			// Top + 2 up-taps, nine for EngTeam, push well past the top to test the clamp.
			game.Tap("P_up", top + 2);
			Assert.Contains("Player active text=teams_Name[" + top + "]", game.Do("show"));
			// The opponent can't skip the player at the top; each side passes the other going down.
			game.Tap("op_up", top + 2);
			Assert.Contains("Oponent active text=teams_Name[" + (top - 1) + "]", game.Do("show"));
			Assert.Contains("Player active text=teams_Name[" + (top - 2) + "]", game.Do("tap P_down", "show"));
			game.Tap("op_down", top + 2);
			Assert.Contains("Oponent active text=teams_Name[0]", game.Do("show"));
			// The player can't skip the opponent at the bottom, nor at the top.
			game.Tap("P_down", top + 2);
			Assert.Contains("Player active text=teams_Name[1]", game.Do("show"));
			game.Tap("op_up", top + 2);
			game.Tap("P_up", top + 2);
			game.Do("tap play");
			// The opponent holds the top, so the player's climb stops one below it.
			Assert.Equal(top - 1, Game.Pref("Player"));
			Assert.Equal(top, Game.Pref("Oponent"));
		}
	}

	[Fact]
	public void TournamentDrawStaysInTheLeagueAndLoadsItsLadder()
	{
		var game = new Game();
		foreach (var (league, keys, ladder, teams, top) in new[] { (1, "EngMatch", "EngTour", "ENG", 7), (4, "SpaMatch", "ChampTour", "SPA", 7), (3, "InterMatch", "InterTour", "INT", 14) })
		{
			game.Do("set League " + league, "load Tournament");
			Assert.Contains("Player active text=" + teams + "_teams_Name[0]", game.Do("tap P_down", "show"));
			game.Tap("P_up", top + 2);
			Assert.Contains("Player active text=" + teams + "_teams_Name[" + top + "]", game.Do("show"));
			game.Do("tap start");
			Assert.Equal(top, Game.Pref("Player"));
			var drawnAtAll = new System.Collections.Generic.HashSet<int>();
			// Each draw comes after one P_up from a fresh load, which puts the player on team 1,
			// the index the four drawn teams must avoid.
			for (int draw = 0; draw < 100; draw++)
			{
				Assert.Contains("scene " + ladder, game.Do("load Tournament", "tap P_up", "tap start"));
				int[] drawn = Enumerable.Range(1, 4).Select(n => Game.Pref(keys + n)).ToArray();
				Assert.Equal(4, drawn.Distinct().Count());
				Assert.DoesNotContain(1, drawn);
				Assert.All(drawn, team => Assert.InRange(team, 0, top));
				drawnAtAll.UnionWith(drawn);
			}
			// Over a hundred draws the top index must appear at least once, so a draw that never
			// reaches the top would fail here.
			Assert.Contains(top, drawnAtAll);
		}
	}

	[Fact]
	public void LaddersStartOnlyTheNextMatchAndOnlyNewEndsThem()
	{
		var game = new Game();
		foreach (var (ladder, won, keys, playing) in new[] { ("EngTour", "EngWON", "EngMatch", "EngPlayingMatch"),
			("ChampTour", "ChampWON", "SpaMatch", "ChampPlayingMatch"), ("InterTour", "InterWON", "InterMatch", "InterPlayingMatch") })
		{
			// EngWON 1 marks match 1 won, so taps on matches 1, 3 and 4 must start nothing.
			// EngMatch2 is set to 4 so the opponent of match 2 is known.
			string[] lines = game.Do("set " + won + " 1", "set " + keys + "2 4", "load " + ladder, "tap match1", "tap match3", "tap match4");
			Assert.DoesNotContain(lines, line => line.StartsWith("scene ") && line != "scene " + ladder);
			Assert.Contains("scene Football_match", game.Do("tap match2"));
			Assert.Equal(4, Game.Pref("Oponent"));
			Assert.Equal(2, Game.Pref(playing));
			game.Do("load " + ladder, "tap back");
			// Back keeps the ladder flag at 1. Only New resets it to 0, and New also asks for an
			// ad.
			Assert.Equal(1, Game.Pref(ladder));
			Assert.Contains("ad: interstitial shown", game.Do("load " + ladder, "tap New"));
			Assert.Equal(0, Game.Pref(ladder));
		}
	}

	[Fact]
	public void FullTimeRecordsOnlyAStrictWinUnderItsLaddersKey()
	{
		var game = new Game();
		// A 1-1 draw records nothing, and neither does a 1-2 loss. Only ScoreLocal 3 over
		// ScoreVisit 2 makes ChampWON take the playing match's number, 1.
		game.Do("set ChampPlayingMatch 1", "set ScoreLocal 1", "set ScoreVisit 1", "load FullTime");
		game.Do("set ScoreVisit 2", "load FullTime");
		Assert.Equal(0, Game.Pref("ChampWON"));
		game.Do("set ScoreLocal 3", "load FullTime");
		Assert.Equal(1, Game.Pref("ChampWON"));
		// With ChampPlayingMatch back at 0, InterPlayingMatch 3 is the one recorded and EngWON
		// stays 0.
		game.Do("set ChampPlayingMatch 0", "set InterPlayingMatch 3", "load FullTime");
		Assert.Equal(3, Game.Pref("InterWON"));
		Assert.Equal(0, Game.Pref("EngWON"));
		// A won fourth match ends the ladder: no match of it starts again.
		foreach (var (ladder, won, playing) in new[] { ("EngTour", "EngWON", "EngPlayingMatch"), ("ChampTour", "ChampWON", "ChampPlayingMatch"),
			("InterTour", "InterWON", "InterPlayingMatch") })
		{
			game.Do("set " + playing + " 4", "load FullTime");
			Assert.Equal(4, Game.Pref(won));
			string[] lines = game.Do("load " + ladder, "tap match1", "tap match2", "tap match3", "tap match4");
			Assert.DoesNotContain(lines, line => line.StartsWith("scene ") && line != "scene " + ladder);
		}
	}

	[Fact]
	public void PausesFreezeOnlyAfterTheWaitAndClickPerSound()
	{
		var game = new Game();
		foreach (string pause in new[] { "Football_match", "Pause1" })
		{
			// At SOUND 1 nothing clicks, and after two frames (0.1 s) time still runs; two more
			// frames freeze it.
			string[] lines = game.Do("set SOUND 1", "load " + pause, "tap pause", "wait 0.1");
			Assert.DoesNotContain(lines, line => line.Contains("one shot"));
			Assert.Equal(1, Time.timeScale);
			game.Do("wait 0.1");
			Assert.Equal(0, Time.timeScale);
			// At SOUND 0, resume, pause and quit each give one click, three in all.
			lines = game.Do("set SOUND 0", "tap resume", "tap pause", "tap quit");
			Assert.Equal(3, lines.Count(line => line.Contains("one shot button_click")));
			// Resume inside the wait leaves time running.
			lines = game.Do("load " + pause, "tap pause", "tap resume", "wait 1", "show");
			Assert.Contains("pasuseWindow inactive", lines);
			Assert.Equal(1, Time.timeScale);
		}
	}

	[Fact]
	public void HealthCostsLivesAndTheLastLife()
	{
		var game = new Game();
		game.Do("load player_Health1");
		// From 100, bossLazer takes 6 to 94, enemy 8 to 86 and tweenPlan 10 to 76; life_Up adds 20
		// twice, to 96 and 116.
		foreach (var (tag, health) in new[] { ("bossLazer", 94), ("enemy", 86), ("tweenPlan", 76), ("life_Up", 96), ("life_Up", 116) })
			Assert.Contains("life active text=" + health, game.Do("hit " + tag, "show"));
		Assert.Contains("audio player_Health1: one shot bonus_music", game.Do("hit life_Up"));
		game.Do("hit nothing");
		Assert.Contains("life active text=136", game.Do("show"));
		// A hit brings health above the maximum back down to it; ten more empty it, a life is lost
		// and the health refills.
		Assert.Contains("life active text=100", game.Do("hit tweenPlan", "show"));
		// Nine more tweenPlan hits take 100 to 10 with no life lost; the tenth empties it.
		game.Do(Enumerable.Repeat("hit tweenPlan", 9).ToArray());
		Assert.Equal(3, player_Health1.lives);
		Assert.Contains("life active text=100", game.Do("hit tweenPlan", "show"));
		Assert.Equal(2, player_Health1.lives);
		Assert.Contains("player_Health1 active", game.Do("show"));
		// Twenty more hits empty two more bars of 100, ending the last life. Lives is static, so
		// Game resets it to 3 for each test.
		game.Do(Enumerable.Repeat("hit tweenPlan", 20).ToArray());
		string[] lines = game.Do("show");
		Assert.Contains("player_Health1 destroyed", lines);
		Assert.Contains("life active text=0", lines);
	}

	[Fact]
	public void HealthBarScalesFromTheLayoutScreen()
	{
		var game = new Game();
		// Halving the screen halves the 1280x800 layout's box of 280,55 320x35 to 140,27.5
		// 160x17.5. Five tweenPlan hits leave 50 health, half of that width: 80.
		Screen.width = 640;
		Screen.height = 400;
		try
		{
			Assert.Contains("box 140,27.5 80x17.5 \"50/100\" fgImage", game.Do("load player_Health1", "hit tweenPlan", "hit tweenPlan",
				"hit tweenPlan", "hit tweenPlan", "hit tweenPlan", "draw"));
		}
		finally
		{
			// Screen is static, so the finally block puts back the size the other tests expect.
			Screen.width = 1280;
			Screen.height = 800;
		}
	}
}
