/*
 * Drives the main menu through the Play harness. Each test launches the game on an empty or seeded
 * prefs file, sends menu button calls, key presses and waits, then checks the lines the host said,
 * which objects are shown and which prefs were written. Prefix constants plus a button name form a
 * call command, and Menu comes from Play through the static import. Timed checks bracket a delay
 * between two waits, so the expected moment lies between their sums. Launch keeps the same prefs
 * file, so relaunching shows what a run left behind.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MainMenuTests
{
	const string Exit = "call MainMenuUIManager BtnExitYesNo ";
	const string Help = "call MainMenuUIManager HelpImageController ";
	const string Ad = "call AdController AdsBtnControl ";

	/// <summary>
	/// An empty prefs file counts as a first launch, so Cash starts at 500 and the total cash text
	/// shows the same value.
	/// </summary>
	[Fact]
	public void M1_FirstLaunchGivesCashStartsTheAdsAndPlaysMusic ()
	{
		using var p = new Play ();
		Assert.Equal (500, p.Pref ("Cash"));
		Assert.Equal ("500", p.Text ("totalCashText"));
		Assert.True (AdsManager.instance.RewaredVideoStatus ());
		Assert.Contains ("ad startapp splash", p.Said);
		Assert.True (p.Get<AudioSource> ("SoundController").isPlaying);
	}

	[Fact]
	public void M2_PlayShowsTheModePanel ()
	{
		using var p = new Play ();
		p.Do (Menu + "Play");
		Assert.True (p.Shown ("playBtnPannel"));
		Assert.False (p.Shown ("BottomPannel"));
	}

	[Fact]
	public void M3_StoryModeOpensLevelSelection ()
	{
		using var p = new Play ();
		// Do returns only the lines said during this call, in order, so the assertion also fixes
		// the order of sound, ad and scene load.
		Assert.Equal (new[] { "sound BtnClickSound", "ad unity default", "scene LevelSelection" }, p.Do (Menu + "SMode"));
		Assert.Equal ("SMode", PlayerPrefs.GetString ("SceneName"));
	}

	[Fact]
	public void M4_EndlessModeLoadsTheMapsInTurn ()
	{
		using var p = new Play ();
		// The ad comes between 1.45 s and 1.55 s after the press, and the loading image is up by
		// 2.05 s.
		Assert.DoesNotContain ("ad unity default", p.Do (Menu + "EMode", "wait 1.45"));
		Assert.Contains ("ad unity default", p.Do ("wait 0.1"));
		Assert.False (p.Shown ("LoadingImage"));
		p.Do ("wait 0.5");
		Assert.True (p.Shown ("LoadingImage"));
		// Steps 60 frames a second until the slider is full, capped at 600 frames (about 10 s) so
		// a bar that never fills cannot hang the test.
		for (int i = 0; i < 600 && p.Get<Slider> ("LoadingImage/LoadingSlider").value < 1; i++)
		{
			p.Do ("wait 0.0167");
		}
		// 2 s after the bar is full, or 3 s when it holds at the end.
		Assert.Empty (p.Do ("wait 1.9"));
		Assert.Contains ("scene MegaCitySceneWithNewBuildings", p.Do ("wait 1.2"));
		Assert.Equal ("EMode", PlayerPrefs.GetString ("SceneName"));
		// The first run loaded the city map, so the next four launches go through the rest of the
		// cycle and wrap back to the city. The 8 s wait covers the ad delay, the bar and the hold.
		foreach (string map in new[] { "Desert Scene", "Forest Scene", "Snow Scene", "MegaCitySceneWithNewBuildings" })
		{
			p.Launch ();
			Assert.Contains ("scene " + map, p.Do (Menu + "EMode", "wait 8"));
		}
	}

	[Fact]
	public void M5_SettingsOpenAfterTheExitAdAndCloseHidesThem ()
	{
		using var p = new Play ();
		// The same bracketing applies: the ad comes between 0.95 s and 1.05 s, and the panel is
		// shown by 1.55 s.
		Assert.DoesNotContain ("ad unity default", p.Do (Menu + "Setting", "wait 0.95"));
		Assert.Contains ("ad unity default", p.Do ("wait 0.1"));
		Assert.False (p.Shown ("SettingPannel"));
		p.Do ("wait 0.5");
		Assert.True (p.Shown ("SettingPannel"));
		p.Do (Menu + "Help", "wait 1.6", Menu + "Close");
		Assert.False (p.Shown ("SettingPannel"));
		Assert.False (p.Shown ("HelpPannel"));
	}

	[Fact]
	public void M6_MusicAndSoundSettingsAreKeptAcrossRuns ()
	{
		using var p = new Play ();
		// Both toggles start on, so each toggle command turns one off. The state must reach the
		// prefs, since the relaunch below reads it back.
		p.Do ("toggle SettingPannel/music", "toggle SettingPannel/sound");
		Assert.False (p.Get<AudioSource> ("SoundController").isPlaying);
		Assert.DoesNotContain ("sound BtnClickSound", p.Do (Menu + "Play"));
		p.Launch ();
		Assert.False (p.Get<Toggle> ("SettingPannel/music").isOn);
		Assert.False (p.Get<Toggle> ("SettingPannel/sound").isOn);
		Assert.False (p.Get<AudioSource> ("SoundController").isPlaying);
		p.Do ("toggle SettingPannel/music", "toggle SettingPannel/sound");
		Assert.True (p.Get<AudioSource> ("SoundController").isPlaying);
		Assert.Contains ("sound BtnClickSound", p.Do (Menu + "Play"));
	}

	[Fact]
	public void M7_HelpStepsThroughThreePages ()
	{
		using var p = new Play ();
		p.Do (Menu + "Help", "wait 1.5");
		Assert.True (p.Shown ("HelpPannel"));
		string[] pages = { "HelpImage1", "HelpImage2", "HelpImage3" };
		// The third press comes while the last page is already shown, and the last page stays.
		p.Do (Help + "HNext", Help + "HNext", Help + "HNext");
		Assert.Equal (new[] { false, false, true }, pages.Select (p.Shown));
		Assert.False (p.Shown ("HNextButton"));
		Assert.True (p.Shown ("HPrevButton"));
		p.Do (Help + "HPrev", Help + "HPrev");
		Assert.Equal (new[] { true, false, false }, pages.Select (p.Shown));
		Assert.True (p.Shown ("HNextButton"));
		Assert.False (p.Shown ("HPrevButton"));
	}

	[Fact]
	public void M8_StoreOpensAfterTheExitAd ()
	{
		// Seeds Back as 1 so the test can see the store press reset it to 0.
		using var p = new Play ("int Back 1");
		Assert.Equal (new[] { "sound BtnClickSound" }, p.Do (Menu + "Store", "wait 0.45"));
		Assert.Equal (new[] { "ad unity default", "scene GunStore" }, p.Do ("wait 0.1"));
		Assert.Equal (0, p.Pref ("Back"));
	}

	[Fact]
	public void M9_RateMoreAndGamesOpenTheirStorePages ()
	{
		using var p = new Play ();
		var said = p.Do (Menu + "Rate", Menu + "More", Exit + "Game1", Exit + "Game2");
		// Distinct keeps a URL said twice from counting twice, so four means each button opened
		// its own page.
		Assert.Equal (4, said.Where (l => l.StartsWith ("url https://play.google.com/store/")).Distinct ().Count ());
	}

	[Fact]
	public void M10_BackKeyOpensTheExitMenuOnceAndYesQuits ()
	{
		using var p = new Play ();
		Assert.Contains ("ad unity default", p.Do ("key Escape"));
		Assert.True (p.Shown ("ExitMenu"));
		// A second Escape while the exit menu is open shows no new ad.
		Assert.DoesNotContain ("ad unity default", p.Do ("wait 1.1", "key Escape"));
		p.Do (Exit + "ENo");
		Assert.False (p.Shown ("ExitMenu"));
		p.Do ("key Escape");
		Assert.True (p.Shown ("ExitMenu"));
		Assert.Contains ("quit", p.Do (Exit + "EYes"));
		Assert.True (p.Quit);
		Assert.Equal (0, p.Pref ("MainMenuLoading"));
	}

	[Fact]
	public void M11_VideoButtonShowsWhileARewardedVideoIsReady ()
	{
		using var p = new Play ();
		Assert.True (p.Shown ("videobtn"));
		Assert.Contains ("ad unity rewardedVideoZone", p.Do (Menu + "video"));
		Assert.False (p.Shown ("videobtn"));
		p.Do ("wait 1.1");
		Assert.True (p.Shown ("videobtn"));
	}

	[Fact]
	public void M12_MenuAdShowsWhenTheMenuOpensAgainAfterALevel ()
	{
		using var p = new Play ("string SceneName SMode");
		Assert.DoesNotContain ("ad unity default", p.Said);
		p.Do ("load Desert Scene", "wait 1.1");
		Assert.Contains ("ad unity default", p.Do ("call GamePlayUIManager GB_E_NL Exit", "wait 0.1"));
		// Closing the game sets the flag back to 0, so the next launch's first menu shows none.
		p.Launch ();
		Assert.DoesNotContain ("ad unity default", p.Said);
		Assert.Equal (1, p.Pref ("MainMenuLoading"));
		p.Do ("key Home");
		Assert.Equal (0, p.Pref ("MainMenuLoading"));
	}

	[Fact]
	public void M13_AdControllerButtonsShowEachNetworksAd ()
	{
		using var p = new Play ();
		Assert.Equal (new[] { "ad unity default" }, p.Do (Ad + "unity"));
		// A second Unity press says nothing for 0.9 s, and its ad comes in the next 0.2 s.
		// Repeated Chartboost presses give one line, three Heyzap presses give two, and two
		// StartApp presses give two.
		Assert.Empty (p.Do (Ad + "unity", "wait 0.9"));
		Assert.Equal (new[] { "ad unity default" }, p.Do ("wait 0.2"));
		Assert.Equal (new[] { "ad chartboost Default" }, p.Do (Ad + "chartboost", Ad + "chartboost"));
		Assert.Equal (new[] { "ad heyzap video", "ad heyzap interstitial" }, p.Do (Ad + "heyzap", Ad + "heyzap", Ad + "heyzap"));
		Assert.Equal (new[] { "ad startapp interstitial", "ad startapp interstitial" }, p.Do (Ad + "startapp", Ad + "startapp"));
	}

	[Fact]
	public void M14_BackKeyClosesAnOpenStartAppAdElseQuits ()
	{
		using var p = new Play ();
		p.Do (Ad + "startapp", "load LevelSelection");
		// The first Escape after a StartApp ad does not quit; only the second one does.
		Assert.DoesNotContain ("quit", p.Do ("key Escape"));
		Assert.Contains ("quit", p.Do ("key Escape"));
	}
}
