/*
 * Plays levels through the console program to check how one ends: finishing at the meta point,
 * crashing, the last level's end screen and swapping into a ghost tractor. Each test reads the
 * printed log, the "screen" dump and UserSettings. Scenes run two above level ids: level 0 is
 * scene 2, level 1 scene 3 and level 35 scene 37.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class EndTests : Play
{
	/// <summary>
	/// Both routes hold finger 0 on the accelerator, Slow for 1 s and then 8 s after a 1.5 s coast,
	/// Fast for 7 s straight.
	/// </summary>
	const string Slow = "down 0 1144 664|wait 1|up 0|wait 1.5|down 0 1144 664|wait 8|up 0", Fast = "down 0 1144 664|wait 7|up 0";

	string Drive(string route) { return Run(route.Split('|')); }

	/// <summary>
	/// Escaped so the brackets in parts like "[sound] star plays" match literally instead of as a
	/// character class.
	/// </summary>
	static int Count(string text, string part) { return Regex.Matches(text, Regex.Escape(part)).Count; }

	[Fact]
	public void StayingAtTheMetaPointEndsTheLevelRatesAndSavesIt()
	{
		EnterFirstLevel();
		string end = Drive(Slow);
		Assert.Contains("[sound] engine_idle stops", end);
		Assert.Contains("[analytics] Level Complete 0:", end);
		Assert.Contains("[play games] score", end);
		Assert.Contains("<ACHIEVEMENT_ID_BRONZE_PERSISTENT_DRIVER> by 1", end);
		Assert.DoesNotContain("new_rec", end);
		Assert.Equal(2, Count(end, "[sound] star plays"));
		string screen = Run("screen");
		Assert.Equal(2, Count(screen, "starTexture"));
		Assert.Matches("text \"[0-9]+\\.[0-9]+s\"", screen);
		Assert.Contains("nextTexture", screen);
		Assert.DoesNotContain("pedalTexture", screen);
		Assert.Equal(2, UserSettings.GetLevelStar(0));
		Assert.Equal(0, UserSettings.GetLevelStar(1));
		float slowTime = UserSettings.GetLevelTime(0);

		Assert.Contains("[scene] 2 loaded", Run(EndTryAgain));
		Assert.DoesNotContain("backTexture", Run("screen"));
		string again = Run("wait 2.5") + Drive(Fast);
		Assert.Contains("[sound] new_rec plays", again);
		Assert.Contains("<ACHIEVEMENT_ID_BRONZE_BEST_TIME_BEATER> by 1", again);
		Assert.Equal(3, Count(again, "[sound] star plays"));
		Assert.Equal(3, UserSettings.GetLevelStar(0));
		Assert.True(UserSettings.GetLevelTime(0) < slowTime);

		// Next loads the following level's scene and makes level 1 active.
		Assert.Contains("[scene] 3 loaded", Run(EndNext));
		Assert.Equal(1, Settings.GetActiveLevel());
	}

	[Fact]
	public void TheLastLevelOffersNoNextAndASlowTimeEarnsOneStar()
	{
		string open = string.Join(",", Enumerable.Repeat("0", 36));
		// Seeds the prefs before launch with the first-run flag off and two lists of 36 zeros
		// under the keys shown, so the second page's tile at 1146 617 opens scene 37.
		File.WriteAllText(prefs, "FIRST_RUN=0\ns4op2=" + open + "\ngtieD2=" + open + "\n");
		Launch();
		Assert.Contains("[scene] 37 loaded", Run(ClosePrompt, Start, NextPage, "wait 1", "tap 1146 617"));
		// Thresholds of 1 s and 2 s put the roughly 7 s Fast run past both, so it earns one star.
		Find<HUD_EndLevel>().threeStarsTime = 1;
		Find<HUD_EndLevel>().twoStarsTime = 2;
		string end = Run("wait 2.5") + Drive(Fast) + Run("wait 1");
		Assert.Contains("<ACHIEVEMENT_ID_ALL_DAYTIME_LEVELS_COMPLETED>", end);
		Assert.Equal(1, Count(end, "[sound] star plays"));
		Assert.Equal(1, UserSettings.GetLevelStar(35));
		Assert.DoesNotContain("nextTexture", Run("screen"));
		Assert.DoesNotContain("[scene]", Run(EndNext));
		Assert.Contains("[scene] 1 loaded", Run(EndMenu));
	}

	[Fact]
	public void HittingWhatTheWagonDoesNotKnowCrashesTheLevel()
	{
		EnterFirstLevel();
		Run(Accelerate, "wait 1");
		// Floor, Barrel, the ghost wagon and entering Tree as a trigger pass without a crash;
		// hitting Tree below crashes.
		Assert.DoesNotContain("crash", Run("hit Floor", "hit Barrel", "hit GhostTractor+Wagon", "enter Tree"));

		string crash = Run("hit Tree");
		Assert.Contains("[sound] crash1 plays", crash);
		Assert.Contains("[analytics] Level Failed 0:  at (10.0, 0.5, -", crash);
		Assert.Contains("[sound] engine_idle stops", crash);
		Transform arrow = GameObject.Find("Crash Arrow(Clone)").transform;
		// The crash arrow starts above y 14 and sits at y 1, to two decimals, a second later; the
		// failed caption comes 1.5 s after the crash.
		Assert.True(arrow.position.y > 14);
		Vector3 stopped = PlayerCar.position;
		string screen = Run("wait 1", "screen");
		Assert.DoesNotContain("captionFailedTexture", screen);
		Assert.DoesNotContain("pedalTexture", screen);
		Assert.Equal(1, arrow.position.y, 2);
		Assert.Contains("captionFailedTexture", Run("wait 0.5", "screen"));
		Assert.Equal(stopped, PlayerCar.position);

		LevelCore.ShowEndLevel();
		Assert.DoesNotContain("Level Complete", Run("wait 0.5"));
		Assert.Contains("[scene] 2 loaded", Run(PauseRestart));
		Run("wait 2.5", Accelerate, "wait 1", "hit Tree");
		Assert.Contains("[ads] full-screen ad\n[scene] 1 loaded", Run("wait 1.5", PauseLevels));
	}

	[Fact]
	public void AFinishedLevelCannotFail()
	{
		EnterFirstLevel();
		Drive(Fast);
		Assert.DoesNotContain("crash", Run("hit Tree"));
	}

	[Fact]
	public void EnteringAGhostSwapsThePlayerForANewTractorThere()
	{
		EnterFirstLevel();
		Run(Accelerate, "wait 1");
		GameObject old = LevelCore.INSTANCE.player;
		Assert.Contains("[sound] connect plays", Run("enter GhostTractor+Wagon"));
		// A destroyed Unity object compares as false, so this checks that the old player was
		// destroyed.
		Assert.False(old);
		Assert.Equal(15, PlayerCar.position.z, 0);
		Assert.Same(PlayerCar.gameObject, Find<MetaPoint>().car);
		Assert.Same(PlayerCar, Find<ZoomCam>().target);
		Assert.Same(PlayerCar, Find<TopCamera>().target);
		Assert.Contains("view SmoothFollow on PlayerCar at (10.0, 0.5, 15", Run("screen"));
		Assert.Contains("[analytics] Level Complete 0:  4.02", Run("wait 6"));
		Assert.Contains("text \"4.020s\"", Run("screen"));
	}

	[Fact]
	public void ProgressStaysAcrossLaunchesAndAWorseReplayKeepsTheBest()
	{
		EnterFirstLevel();
		Drive(Fast);
		float best = UserSettings.GetLevelTime(0);

		// The prefs file outlives the relaunch, so level 1's tile shows three stars and level 2's,
		// at x 248, none.
		Launch();
		string menu = Run(ClosePrompt, Start, "screen");
		Assert.Contains("star3Texture (46, 150, 179, 168)", menu);
		Assert.Contains("star0Texture (248, 150, 179, 168)", menu);
		Run(FirstLevel, "wait 2.5");
		Assert.DoesNotContain("new_rec", Drive(Slow));
		Assert.Equal(3, UserSettings.GetLevelStar(0));
		Assert.Equal(best, UserSettings.GetLevelTime(0));
	}
}
