/*
 * Checks the start screen and level menu of a fresh launch: the sign-in prompt, the promo link,
 * the Google Play Games buttons and the two menu pages. A relaunch inside a test keeps the prefs
 * file, so what one launch saves shows up in the next.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play
{
	[Fact]
	public void LaunchMakesOneCoreAndShowsThePromptOncePerLaunch()
	{
		Assert.Contains("[analytics] App Run", Printed);
		Assert.Contains("FIRST_RUN True", Printed);
		string screen = Run("screen");
		foreach (var texture in new[] { "backgroundTexture", "captionTexture", "startTexture", "promoTexture", "login" })
			Assert.Contains(texture, screen);

		// The prompt lies over the start button and takes the tap.
		Assert.DoesNotContain("[scene] 1", Run("tap 625 470"));
		Run(ClosePrompt, Start, Home, "screen");
		Assert.DoesNotContain("login", Run("screen"));
		// Going to the menu and back Home leaves a single GameCore.
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(GameCore)));

		// The relaunch reads FIRST_RUN back as false yet shows the prompt again.
		Launch();
		Assert.Contains("FIRST_RUN False", Printed);
		Assert.Contains("login", Run("screen"));
	}

	[Fact]
	public void StartOpensTheLevelMenuAndPromoTheMarket()
	{
		string start = Run(ClosePrompt, Start);
		Assert.Contains("[sound] click plays\n[scene] 1 loaded", start);
		Run(Home);
		string promo = Run(Promo);
		Assert.Contains("[analytics] Promo", promo);
		Assert.Contains("[url] market://details?id=com.seltelio.tractor", promo);
	}

	[Fact]
	public void PlayGamesButtonsAskToSignInThenShowTheirScreen()
	{
		Run(ClosePrompt, Achievements);
		Assert.Contains("login", Run("screen"));
		// Closing the prompt without signing in makes no Play Games call and hides the alert.
		Assert.DoesNotContain("[play games]", Run(ClosePrompt));
		Assert.False(HUD_GooglePlayGames.alertVisible);

		string signIn = Run(Achievements, SignIn);
		Assert.Contains("[play games] signed in", signIn);
		Assert.Contains("[play games] shows achievements", signIn);
		Assert.True(PlayerPrefsX.GetBool("GOOGLE_PLAY"));
		Assert.Contains("[play games] shows all leaderboards", Run(Leaderboards));
		// Leaderboards and the services button both open the full leaderboard list.
		Assert.Contains("[play games] shows all leaderboards", Run(Services));

		// With GOOGLE_PLAY saved as true, the relaunch signs in by itself and skips the prompt.
		Launch();
		Assert.Contains("[play games] signed in", Printed);
		Assert.DoesNotContain("login", Run("screen"));
	}

	[Fact]
	public void LevelMenuShowsTwoPagesOfSavedLevels()
	{
		Run(ClosePrompt, Start);
		string page = Run("screen");
		Assert.Contains("star0Texture (46, 150, 179, 168)", page);
		Assert.Contains("text \"1\"", page);
		// The first page draws 17 blockTexture tiles, the second 18, and tapping the second tile
		// opens nothing.
		Assert.Equal(17, page.Split("blockTexture").Length - 1);
		Assert.DoesNotContain("[scene]", Run("tap 340 234"));

		Run(NextPage, "wait 1");
		page = Run("screen");
		Assert.Equal(18, page.Split("blockTexture").Length - 1);
		Assert.Contains("leftArrowTexture", page);
		Run(PreviousPage, "wait 1");
		Assert.Contains("star0Texture (46, 150, 179, 168)", Run("screen"));

		string open = Run(FirstLevel);
		// Opening a level shows a full-screen ad before the click and the scene load.
		Assert.Contains("[ads] full-screen ad\n[sound] click plays\n[scene] 2 loaded", open);
		Assert.Equal(0, Settings.GetActiveLevel());

		// On a 4:3 screen the grid is wider than the screen, and its page still shows.
		Launch(1024, 768);
		Run("tap 400 460", "tap 512 450");
		Assert.Contains("[scene] 2 loaded", Run("tap 30 220"));
	}
}
