/*
 * Runs the example host as a separate dotnet process for each case, writes the case's lines to its
 * input and splits everything it printed into items at each "== " header, so item 0 is what
 * printed before the first screen. Each test walks a route through the scenes and checks the
 * listed objects, printed sounds, ad lines and rejection messages. The platform argument selects
 * the Android or iPhone paths or, when empty, the host's own platform.
 */
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class GameTests {
	/// <summary>
	/// Easy waits out the start screen and picks easy mode; Retry opens a level's settings panel
	/// and taps its retry.
	/// </summary>
	static readonly string[] Easy = { "wait 7", "Btn_mode", "Btn_easy" };
	static readonly string[] Retry = { "Btn_setting", "Btn_retry" };

	// Each run is a new process of the game, so it starts as a new run does. Item k is the screen shown after line k-1 and what line k printed.
	static string[] Run (string platform, params string[] lines) {
		// The assembly holding scr_menu is started with dotnet, and the platform becomes the
		// host's first argument; an empty platform leaves only a trailing space, so the host keeps
		// its own platform.
		var start = new ProcessStartInfo ("dotnet", "\"" + typeof (scr_menu).Assembly.Location + "\" " + platform) { RedirectStandardInput = true, RedirectStandardOutput = true };
		using var game = Process.Start (start);
		// All lines are written at once and input is closed, so the host's read loop ends after
		// the last line and the process exits.
		game.StandardInput.Write (string.Join ("\n", lines) + "\n");
		game.StandardInput.Close ();
		// Reading to the end before WaitForExit keeps a full output pipe from stalling the child.
		var output = game.StandardOutput.ReadToEnd ();
		game.WaitForExit ();
		// A rejected line prints its message without a new screen, so it shares an item with the
		// next line and later items lag the lines by one; in the reward test the second Btn_no and
		// the Btn_reward after it both land in item 6.
		return Regex.Split (output, "^== ", RegexOptions.Multiline);
	}

	static int[] Ads (string[] screens) {
		// Gives the indices of the items whose printed text shows a video or interstitial ad.
		return Enumerable.Range (0, screens.Length).Where (k => Regex.IsMatch (screens [k], "(video|interstitial) shown")).ToArray ();
	}

	[Fact]
	public void OpeningInitialisesTheAdsOnPhonesAndOpensTheMenuAfterSevenSeconds () {
		var s = Run ("Android", "wait 6.9", "wait 0.1");
		Assert.Contains ("Unity Ads: initialised", s [0]);
		Assert.Contains ("AdMob: initialised", s [0]);
		Assert.StartsWith ("game_start", s [2]);
		Assert.StartsWith ("game_main", s [3]);
		Assert.DoesNotContain ("initialised", string.Concat (Run ("", "wait 7")));
	}

	[Fact]
	public void EachModeOpensTheFirstLevelAndPlayKeepsTheModeChosen () {
		foreach (var mode in new [] { "Btn_easy", "Btn_hard", "Btn_hardx2" })
			Assert.Matches ("^game_ep1 ==\nmenu\naudio\ntxtlvgame \"LEVEL : 1\"", Run ("", "wait 7", "Btn_mode", mode) [^1]);
		// Item 4 is the menu after Btn_back; the route then loses a hard level to the timer, goes
		// back to the menu and presses play.
		var s = Run ("", "wait 7", "Btn_mode", "Btn_back", "Btn_mode", "Btn_hard", "wait 61", "Btn_menu", "Btn_play");
		Assert.StartsWith ("game_main", s [4]);
		Assert.StartsWith ("game_ep1", s [^1]);
		Assert.Contains ("obj_photo02 turned 90", s [^1]);
	}

	[Fact]
	public void ADifferenceShowsOnBothPhotosAndTheThirdStopsTheTimer () {
		// The rejected clone tap shares item 5 with the next line, and the last item shows the
		// level after the three differences and a further five seconds.
		var s = Run ("", [.. Easy, "Btn_clickphoto1", "Btn_clickphoto1(Clone)", "Btn_clickphoto2(Clone)", "Btn_clickphoto3", "wait 5"]);
		Assert.Contains ("sound: Btn_clickphoto1\n", s [4]);
		Assert.Contains ("Btn_clickphoto1(Clone): not shown or not tappable", s [5]);
		Assert.Equal (6, Regex.Matches (s [^1], "found at").Count);
		Assert.DoesNotMatch ("Btn_clickphoto.*tap", s [^1]);
		Assert.Contains ("Panel_Nextgame [tap]", s [^1]);
		Assert.Contains ("timer_gate 59.9", s [^1]);
		Assert.DoesNotContain ("turned", s [^1]);
	}

	[Fact]
	public void NextGameOpensARandomLevelAtTheNextLevel () {
		var s = Run ("", [.. Easy, "Btn_clickphoto1", "Btn_clickphoto2", "Btn_clickphoto3", "Panel_Nextgame"]);
		Assert.Matches ("^game_ep([1-9]|[12][0-9]|3[0-5]) ==", s [^1]);
		Assert.Contains ("txtlvgame \"LEVEL : 2\"", s [^1]);
		Assert.DoesNotContain ("found", s [^1]);
	}

	[Fact]
	public void AMissPlaysASoundCostsTimeAndHardModeTurnsOnlyTheRightPhotoOnce () {
		// The miss is on obj_photo02, yet the sound names obj_photo01, whose object carries the
		// AudioSource and scr_clickfalse that the shared miss handler uses.
		var s = Run ("", "wait 7", "Btn_mode", "Btn_hard", "obj_photo02", "wait 1");
		Assert.Contains ("sound: obj_photo01", s [4]);
		Assert.Contains ("timer_gate 58.3", s [5]);
		Assert.Contains ("obj_photo01 [tap]\nobj_photo02 turned 90 [tap]", s [^1]);
	}

	[Fact]
	public void TheTimerRunsDownToGameOverAndRetryRefillsIt () {
		// Item 5 follows the 30-second wait and item 7 the retry; 59.9 seconds later the level is
		// still open in item 8, and 0.2 seconds more ends it in item 9.
		var s = Run ("", [.. Easy, "wait 30", .. Retry, "wait 59.9", "wait 0.2"]);
		Assert.Contains ("timer_gate 30.0", s [5]);
		Assert.Contains ("timer_gate 60.0", s [7]);
		Assert.StartsWith ("game_ep1", s [8]);
		Assert.StartsWith ("game_over", s [9]);
	}

	[Fact]
	public void HintsShowADifferenceOrFillTheTimerOnlyWhileSomeAreLeft () {
		var s = Run ("", [.. Easy, "txtHintQuiz", "txtHintTime", "Btn_reward", "Btn_watch", "txtHintQuiz", "wait 10", "txtHintTime", "wait 10", "txtHintTime"]);
		Assert.Single (Regex.Matches (string.Concat (s), "Help\\d"));
		Assert.Contains ("txtHintQuiz \"2\" [tap]\ntxtHintTime \"0\" [tap]", s [^1]);
		Assert.Contains ("timer_gate 50.0", s [^1]);
		Assert.Contains ("Btn_clickphoto1 found", s [^1]);
		Assert.Contains ("Btn_clickphoto1(Clone) found", s [^1]);
		Assert.Contains ("Btn_clickphoto2 hidden", s [^1]);
	}

	[Fact]
	public void TheRewardGivesHintsAndWaitsThreeMinutes () {
		// The first Btn_no hides the reward panel, so the second is rejected; after a watch the
		// button counts down and Btn_watch is rejected, and four rounds of 50 seconds pass the
		// three minutes before the last reward.
		var s = Run ("Android", [.. Easy, "Btn_reward", "Btn_no", "Btn_no", "Btn_reward", "Btn_watch", "Btn_reward", "Btn_watch",
			"wait 50", .. Retry, "wait 50", .. Retry, "wait 50", .. Retry, "wait 50", .. Retry, "Btn_reward", "Btn_watch"]);
		Assert.Contains ("Btn_no: not shown or not tappable", s [6]);
		Assert.Contains ("txtHintQuiz \"3\" [tap]\ntxtHintTime \"1\" [tap]\nBtn_reward \"180\" [tap]", s [9]);
		Assert.Contains ("Btn_watch: not shown or not tappable", s [9]);
		Assert.Contains ("Btn_reward \"REWARD\" [tap]", s [^2]);
		// Of the three Btn_watch lines one is rejected, leaving two videos.
		Assert.Equal (2, Regex.Matches (string.Concat (s), "rewardedVideo shown").Count);
	}

	[Fact]
	public void GameOverShowsTheLevelAndStoresOnlyABetterBest () {
		// With no rejected line, item k is the screen after line k-1: item 9 follows the first
		// loss at level 2 and item 10 the retry, which opens level 1.
		var s = Run ("", [.. Easy, "Btn_clickphoto1", "Btn_clickphoto2", "Btn_clickphoto3", "Panel_Nextgame", "wait 61", "Btn_retry", "wait 61", "Btn_retry", "wait 61", "Btn_menu"]);
		Assert.Contains ("overlvgame \"2\"\noverHiglvgame \"0\"", s [9]);
		Assert.Contains ("txtlvgame \"LEVEL : 1\"", s [10]);
		Assert.Contains ("overlvgame \"1\"\noverHiglvgame \"2\"", s [11]);
		Assert.Contains ("overlvgame \"1\"\noverHiglvgame \"2\"", s [13]);
		Assert.StartsWith ("game_main", s [^1]);
	}

	[Fact]
	public void SettingsStoreTheMusicAndALevelOpensWithSoundPausedWhileItIsOff () {
		// Item 3 follows the first Btn_setting, item 4 the toggle and item 5 the second
		// Btn_setting; item 7 is the level opened by Btn_easy.
		var s = Run ("", "wait 7", "Btn_setting", "toggle_music", "Btn_setting", "Btn_mode", "Btn_easy", "obj_photo01", "Btn_setting");
		Assert.Contains ("toggle_music on [tap]", s [3]);
		Assert.Contains ("toggle_music off [tap]", s [4]);
		Assert.DoesNotContain ("panel_setting", s [5]);
		Assert.StartsWith ("game_ep1 (sound paused)", s [7]);
		Assert.DoesNotContain ("sound:", s [8]);
		Assert.Contains ("panel_setting\nBtn_retry [tap]", s [^1]);
	}

	[Fact]
	public void TheMenuBannerGoesWhenALevelOpensAndEveryEighthOpeningShowsAnAd () {
		// Easy plus ten Retry rounds makes 23 lines, and the expected ads fall on items 7 and 23,
		// eight Retry rounds apart.
		var s = Run ("Android", [.. Easy, .. Enumerable.Repeat (Retry, 10).SelectMany (r => r)]);
		Assert.Contains ("banner defaultBanner shown", s [1]);
		Assert.Contains ("banner defaultBanner removed", s [2]);
		// The second-to-last item holds what Btn_play printed, ahead of the level's own screen.
		Assert.Contains ("banner defaultBanner removed", Run ("Android", "wait 7", "Btn_mode", "Btn_back", "Btn_play") [^2]);
		Assert.Equal ([7, 23], Ads (s));
		// Here the ad comes with the sixth line, the wait that runs the timer out after one retry.
		Assert.Equal ([6], Ads (Run ("Android", [.. Easy, .. Retry, "wait 61"])));
	}

	[Fact]
	public void VoteOpensTheStorePageOfThePlatform () {
		// Item 2 holds what Btn_vote printed on the menu screen.
		Assert.Contains ("open: https://play.google.com/", Run ("Android", "wait 7", "Btn_vote") [2]);
		Assert.Contains ("open: https://itunes.apple.com/", Run ("IPhonePlayer", "wait 7", "Btn_vote") [2]);
		Assert.Contains ("open: http://gamestudio.example/", Run ("", "wait 7", "Btn_vote") [2]);
	}
}
