/*
 * Drives the game through Game and Host as a player would, one test per feature. Each test builds
 * a fresh Game, sends commands such as tap, set, load and show, and checks the printed lines and
 * stored PlayerPrefs. Element names in the commands are the scripts' public field names, since
 * Host names each placeholder after its field. Show lines read as name, state, then texture= or
 * text=. Building Game first resets the static prefs, time scale and quit flag, so no test depends
 * on another.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the game offers, tapped through as a player would.
/// </summary>
public class FeatureTests
{
	[Fact]
	public void MainMenuRoutesItsButtons()
	{
		var game = new Game();
		Assert.Contains("scene SelectLeague", game.Do("tap quickMatch"));
		Assert.Contains("scene SelectTournament", game.Do("load MainMenu", "tap tournament"));
		Assert.Contains("scene Settings", game.Do("load MainMenu", "tap settings"));
		string[] lines = game.Do("load MainMenu", "tap moregames");
		Assert.Contains("application: open https://play.google.com/store/apps/developer?id=Sample+Studio", lines);
		// Moregames must print the link without loading any scene but the MainMenu that the
		// command before it loaded.
		Assert.DoesNotContain(lines, line => line.StartsWith("scene ") && line != "scene MainMenu");
	}

	[Fact]
	public void SettingsStepAndStoreEachValue()
	{
		var game = new Game();
		string[] lines = game.Do("tap settings", "tap next2", "show");
		Assert.Equal(1, Game.Pref("DIFF"));
		// Diff is an array field, so Host made Diff[0] to Diff[2] with no texture; only the active
		// flags show which entry is chosen.
		Assert.Contains("Diff[0] inactive texture=none", lines);
		Assert.Contains("Diff[1] active texture=none", lines);
		Assert.Contains("scene MainMenu", game.Do("tap back"));
		// Coming back shows the stored choice and keeps it.
		lines = game.Do("tap settings", "show");
		Assert.Equal(1, Game.Pref("DIFF"));
		Assert.Contains("Diff[0] inactive texture=none", lines);
		Assert.Contains("Diff[1] active texture=none", lines);
	}

	[Fact]
	public void LeagueChoiceStoresTheLeagueAndOpensItsTeams()
	{
		var game = new Game();
		Assert.Contains("ad: banner shown at top", game.Do("tap quickMatch"));
		foreach (var (button, league, scene) in new[] { ("ENG", 1, "EngTeam"), ("SPA", 2, "SpaTeam"), ("INT", 3, "IntTeam") })
		{
			// Each pass reloads SelectLeague, so every button is tapped from the same fresh scene.
			Assert.Contains("scene " + scene, game.Do("load SelectLeague", "tap " + button));
			Assert.Equal(league, Game.Pref("League"));
		}
		Assert.Contains("scene MainMenu", game.Do("load SelectLeague", "tap back"));
	}

	[Fact]
	public void TeamPickerStoresBothSidesAndStartsTheMatch()
	{
		var game = new Game();
		// The stub's isAvailable is true only after HeyzapAds.start, so this line also shows the
		// SDK was started on the way.
		Assert.Contains("ad: interstitial shown", game.Do("tap quickMatch", "tap ENG"));
		Assert.Contains("scene Football_match", game.Do("tap P_up", "tap op_up", "tap play"));
		Assert.Equal(2, Game.Pref("Player"));
		Assert.Equal(3, Game.Pref("Oponent"));
		Assert.Contains("scene SelectLeague", game.Do("load EngTeam", "tap back"));
	}

	[Fact]
	public void TournamentChoiceOpensTheDrawOrTheLadderInProgress()
	{
		var game = new Game();
		foreach (var (button, flag, league) in new[] { ("ENG", "EngTour", 1), ("Champ", "ChampTour", 4), ("INT", "InterTour", 3) })
		{
			// The stored ladder flag decides the target: 0 opens the draw in Tournament, 1 the
			// ladder scene itself.
			Assert.Contains("scene Tournament", game.Do("set " + flag + " 0", "load SelectTournament", "tap " + button));
			Assert.Equal(league, Game.Pref("League"));
			Assert.Contains("scene " + flag, game.Do("set " + flag + " 1", "load SelectTournament", "tap " + button));
		}
		Assert.Contains("scene MainMenu", game.Do("load SelectTournament", "tap back"));
	}

	[Fact]
	public void TournamentDrawStoresThePlayerAndFourOpponents()
	{
		var game = new Game();
		string[] lines = game.Do("tap tournament", "tap ENG", "tap P_up", "show");
		// ENG_teams_Name is a string array field, so its placeholder entries read as their own
		// names. Index 1 is the player after one up-tap.
		Assert.Contains("Player active text=ENG_teams_Name[1]", lines);
		Assert.Contains("scene EngTour", game.Do("tap start"));
		Assert.Equal(1, Game.Pref("Player"));
		int[] drawn = Enumerable.Range(1, 4).Select(n => Game.Pref("EngMatch" + n)).ToArray();
		Assert.Equal(4, drawn.Distinct().Count());
		Assert.DoesNotContain(1, drawn);
	}

	[Fact]
	public void MousePickerDrawsOpponentsAndPlaysTheFirstTwo()
	{
		var game = new Game();
		// Tournament1 is not in the scene table, so Host loads it as a one-script scene of that
		// class.
		string[] lines = game.Do("load Tournament1", "tap P_up", "tap start", "show");
		Assert.Contains("group active", lines);
		int[] drawn = Enumerable.Range(1, 4).Select(n => Drawn(lines, n)).ToArray();
		Assert.Equal(4, drawn.Distinct().Count());
		Assert.DoesNotContain(1, drawn);
		// Only the second drawn slot starts a match here; tapping the third prints no scene line.
		Assert.DoesNotContain(game.Do("tap op_Team3"), line => line.StartsWith("scene "));
		Assert.Contains("scene Football_match", game.Do("tap op_Team2"));
		Assert.Equal(drawn[1], Game.Pref("Oponent"));
		// The last team is drawn too.
		game.Do("load Tournament1");
		// A hundred draws give the last of Host's fifteen placeholders, p_Teams[14], many chances
		// to appear.
		lines = Enumerable.Range(0, 100).SelectMany(draw => game.Do("tap start", "show")).ToArray();
		Assert.Contains(lines, line => line.StartsWith("op_Team") && line.EndsWith("texture=p_Teams[14]"));
	}

	static int Drawn(string[] shown, int slot)
	{
		string line = shown.Single(l => l.StartsWith("op_Team" + slot + " "));
		// "op_Team2 active texture=p_Teams[7]" splits to a tail of "7]", which parses to 7.
		return int.Parse(line.Split("p_Teams[")[1].TrimEnd(']'));
	}

	[Fact]
	public void LadderShowsTheCrestsAndStartsTheNextMatch()
	{
		var game = new Game();
		// Player 2 and the first and fourth opponents, 5 and 6, come back as the crest textures
		// with those indexes.
		string[] lines = game.Do("set Player 2", "set EngMatch1 5", "set EngMatch4 6", "load EngTour", "show");
		// Loading the ladder itself stores EngTour as 1, the value that makes SelectTournament
		// open the ladder.
		Assert.Equal(1, Game.Pref("EngTour"));
		Assert.Contains("playerTeamTexture3 active texture=PTeam[2]", lines);
		Assert.Contains("oponentTeamTexture1 active texture=OTeam[5]", lines);
		Assert.Contains("oponentTeamTexture4 active texture=OTeam[6]", lines);
		Assert.Contains("scene Football_match", game.Do("tap match1"));
		Assert.Equal(5, Game.Pref("Oponent"));
		// Tapping match1 records which ladder match is being played, the key FullTime reads.
		Assert.Equal(1, Game.Pref("EngPlayingMatch"));
		Assert.Contains("scene SelectTournament", game.Do("load EngTour", "tap back"));
	}

	[Fact]
	public void FullTimeRecordsAWinAndHomeUnfreezes()
	{
		var game = new Game();
		game.Do("set EngPlayingMatch 2", "set ScoreLocal 3", "set ScoreVisit 1", "load FullTime");
		Assert.Equal(2, Game.Pref("EngWON"));
		// Time is static, so the test reads the freeze straight from Time.timeScale.
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("scene MainMenu", game.Do("tap home"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HalfTimeFreezesUntilResume()
	{
		var game = new Game();
		Assert.Contains("ad: interstitial shown", game.Do("load HalfTime"));
		Assert.Equal(0, Time.timeScale);
		// HalfTime's own holder object goes inactive on resume.
		Assert.Contains("HalfTime inactive", game.Do("tap resume", "show"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesTheMatchAndAsksForAnAd()
	{
		var game = new Game();
		// One second of frames lets the pause's delayed freeze take effect before the check.
		string[] lines = game.Do("load Football_match", "tap pause", "wait 1", "show");
		Assert.Contains("ad: interstitial shown", lines);
		Assert.Contains("pasuseWindow active", lines);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("pasuseWindow inactive", game.Do("tap resume", "show"));
		Assert.Equal(1, Time.timeScale);
		game.Do("tap pause", "wait 1");
		Assert.Contains("scene MainMenu", game.Do("tap quit"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SecondPauseFreezesWithAPressedLookAndNoAd()
	{
		var game = new Game();
		string[] lines = game.Do("load Pause1", "tap pause", "wait 1", "show");
		Assert.DoesNotContain("ad: interstitial shown", lines);
		Assert.Contains("pause active texture=pauseSelectors[0]", lines);
		Assert.Contains("pasuseWindow active", lines);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("scene MainMenu", game.Do("tap quit"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HealthFallsOnAHitAndTheBarShowsIt()
	{
		var game = new Game();
		string[] lines = game.Do("load player_Health1", "hit enemyLazer", "show");
		Assert.Contains("life active text=97", lines);
		Assert.Contains("blood active texture=none", lines);
		lines = game.Do("wait 1", "show");
		Assert.Contains("blood inactive texture=none", lines);
		Assert.DoesNotContain(lines, line => line.StartsWith("error"));
		lines = game.Do("draw");
		// At 1280x800 the back box is 320 wide, and 97 health fills 97% of it: 310.4.
		Assert.Contains("box 280,55 320x35 \"\" bgImage", lines);
		Assert.Contains("box 280,55 310.4x35 \"97/100\" fgImage", lines);
	}
}
