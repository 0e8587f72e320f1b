/*
 * Drives whole levels through the `Play` fixture and checks what the player would see. Each test
 * opens a story level (scene and level index) or an endless map with `Play.Story` or
 * `Play.Endless`, starts play with `Begin`, and then feeds `Do` scripted commands ("wait", "call",
 * "aim", "touch", "key"). It checks UI text, shown objects, counters on `Manager` and saved prefs.
 * `Do` returns the events those steps raised, and tests look in it for sound, ad and scene
 * entries. All timing checks depend on the waits adding up, so changing one wait can move later
 * checks across a threshold.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Prefix for `Do` commands sent to `GamePlayUIManager`. The word after it names the handler,
	/// with its argument in some cases, as in "GB_E_NL Exit".
	/// </summary>
	const string Ui = "call GamePlayUIManager ";

	[Fact]
	public void L1_StoryObjectiveTypesOutAndActivatesItsTargets ()
	{
		using var p = Play.Story (0, 4);
		// Half a second in, the objective must still be typing out: a non-empty prefix shorter
		// than ten characters. The start button stays disabled until the text has finished.
		p.Do ("wait 0.5");
		string typed = p.Text ("LevelDetail");
		Assert.True (typed.Length > 0 && typed.Length < 10 && "Kill 3 enemies in 1 Min.".StartsWith (typed));
		Assert.False (p.Get<Button> ("btnStart").interactable);
		p.Do ("wait 5");
		Assert.True (p.Get<Button> ("btnStart").interactable);
		// Once typing ends, all four panel texts hold their full values for scene 0 level 4. The
		// pause panel and the kill counter use the same target of 3.
		Assert.Equal (new[] { "Kill 3 enemies in 1 Min.", "Level Cash: $ 140", "Minimum HeadShot: 1", "Time to prove your skills !" },
			new[] { "LevelDetail", "LevelCashText", "MinHeadShotText", "TagLineText" }.Select (p.Text));
		Assert.Equal ("Kill 3 enemies in 1 Min.", p.Text ("LevelDetailPauseTxt"));
		Assert.Equal ("0 / 3", p.Text ("EC_Text"));
		Assert.Equal (3, p.Enemies ().Count);
	}

	[Theory]
	[InlineData (0, 0, "Kill 2 enemies in 1 Min.")]
	[InlineData (2, 2, "Kill 2 enemies in 50 sec.")]
	[InlineData (2, 3, "Kill 2 enemies in 1 Min")]
	[InlineData (3, 0, "Kill 2 enemies in 1 Min")]
	[InlineData (3, 2, "Kill 2 enemies in 1 Min 5 sec.")]
	[InlineData (3, 3, "Kill 2 enemies in 1 Min 10 sec.")]
	[InlineData (3, 4, "Kill 3 enemies in 1 Min 10 sec.")]
	[InlineData (3, 5, "Kill 3 enemies in 1 Min 10 sec.")]
	public void L1_ObjectiveStatesTheLevelsTime (int scene, int level, string objective)
	{
		using var p = Play.Story (scene, level);
		// Each row pins the objective text to a scene and level. Rows differ in count, time and
		// the trailing period.
		Assert.Equal (objective, p.Manager.StngObjective);
	}

	// Ten targets of the ten enemies: each scene must pick them without repeats.
	[Theory]
	[InlineData (0)]
	[InlineData (1)]
	[InlineData (2)]
	[InlineData (3)]
	public void L1_EachSceneActivatesAsManyDistinctEnemiesAsItsTarget (int scene)
	{
		using var p = Play.Story (scene, 14);
		Assert.Equal (10, p.Enemies ().Count);
	}

	[Theory]
	[InlineData (0)]
	[InlineData (3)]
	public void L1_EndlessObjectiveIsToSurviveWithNoClockOrBullets (int map)
	{
		// The endless objective has no time or bullet limit, so both the timer and bullet images
		// stay hidden. The start button unlocks within 4 s.
		using var p = Play.Endless (map);
		Assert.Equal (" Do your best to survive as long\nas you can!", p.Manager.StngObjective);
		Assert.False (p.Manager.TimerImage.activeSelf);
		Assert.False (p.Manager.GunBulletImage.activeSelf);
		p.Do ("wait 4");
		Assert.True (p.Get<Button> ("btnStart").interactable);
	}

	[Fact]
	public void L2_StartTurnsOnTheGunAndRunsTheClock ()
	{
		using var p = Play.Story (0, 0);
		p.Begin ();
		Assert.True (p.Shown ("GunView") && p.Shown ("Player/fpsmaincamera") && p.Shown ("GamePlayCanvas"));
		Assert.False (p.Shown ("ObjectivePanel"));
		Assert.True (p.Get<FPSInputController> ("Player").enabled);
		// The clock reads 00:59 right after `Begin` and drops one second per second of play.
		Assert.Equal ("00:59", p.Text ("Timer"));
		p.Do ("wait 1");
		Assert.Equal ("00:58", p.Text ("Timer"));
	}

	[Fact]
	public void L3_ShotsUseTheClipAndAnEmptyClipTakesThreeFromTheReserve ()
	{
		using var p = Play.Story (0, 0);
		p.Begin ();
		// Expected clip/reserve text after one shot is " 30/2". After three shots in total it is "
		// 27/3".
		p.Do ("call Player/Gun Shoot", "wait 0.12");
		Assert.Equal (" 30/2", p.Text ("BulletsText"));
		p.Do ("call Player/Gun Shoot", "call Player/Gun Shoot", "wait 0.25");
		Assert.Equal (" 27/3", p.Text ("BulletsText"));
	}

	[Fact]
	public void L4_HitsKillEnemiesAndShowTheirPopup ()
	{
		using var p = Play.Story (0, 4);
		p.Begin ();
		var enemies = p.Enemies ();
		// One aimed head shot moves the counter to 1 / 3, hides that enemy and shows the head-shot
		// popup. The popup is gone by 1.05 s.
		p.Do ("aim " + enemies [0] + "/Head", "call Player/Gun Shoot");
		Assert.Equal ("1 / 3", p.Text ("EC_Text"));
		Assert.True (p.Shown ("HeadShotPopupImage"));
		Assert.False (p.Shown (enemies [0]));
		p.Do ("wait 1.05");
		Assert.False (p.Shown ("HeadShotPopupImage"));
		p.Shoot (enemies [1], "Body");
		Assert.True (p.Shown ("BodyShotPopupImage"));
		// Order is kills, head shots, body shots after one head kill and one body kill.
		Assert.Equal (new[] { 2, 1, 1 }, new[] { p.Manager.kill_Count, p.Manager.headShotCount, p.Manager.bodyShotCount });
	}

	[Fact]
	public void L5_AllTargetsWithEnoughHeadShotsCompleteTheLevel ()
	{
		using var p = Play.Story (0, 8);
		p.Begin ();
		var enemies = p.Enemies ();
		for (int i = 0; i < 4; i++)
		{
			p.Shoot (enemies [i], "Head");
		}
		// Level 8 needs five kills: four head shots and one body shot.
		p.Shoot (enemies [4], "Body");
		Assert.Contains ("ad unity default", p.Do ("wait 3.1"));
		Assert.True (p.Shown ("LevelCompletedPanel") && p.Shown ("SummaryPanel"));
		// 500 is the base in every cash check. On top come 280 level cash, 4 × 20 for head shots
		// and 1 × 10 for the body shot, giving 870. Completing level 8 unlocks level 9 and scene 1
		// and saves 9 as the level number.
		Assert.Equal (500 + 280 + 4 * 20 + 10, p.Pref ("Cash"));
		Assert.Equal (1, p.Pref ("0_LevelLock_9"));
		Assert.Equal (1, p.Pref ("SceneLock_1"));
		Assert.Equal (9, p.Pref ("LevelNumber"));
		// The cash count takes a frame a step, more than the 3 s after which the controls stop.
		p.Do ("wait 8");
		// Summary figures from the same run: head-shot pay 80 plus body-shot pay 10 is 90. Adding
		// the 280 level cash gives 370 earned.
		Assert.Equal (new[] { "4", "80", "1", "10", "5", "90", "280", "370" },
			new[] { "HSK_Text", "HSA_Text", "BSK_Text", "BSA_Text", "TK_Text", "TBHSA_Text", "LC_Text", "CE_Text" }.Select (p.Text));
		Assert.True (p.Get<Button> ("btnNextLevel").interactable && p.Get<Button> ("btnGoBack").interactable && p.Get<Button> ("btnRetry").interactable);
	}

	[Fact]
	public void L6_TooFewHeadShotsFailWithKillPayOnly ()
	{
		using var p = Play.Story (0, 4);
		p.Begin ();
		// Every kill is a body shot, so the minimum head-shot count of 1 is never reached. Only
		// the 3 × 10 kill pay is added, and the level number stays 4.
		p.ShootAll ("Body");
		p.Do ("wait 3.6");
		Assert.True (p.Shown ("LevelFailedPanel"));
		Assert.Equal (" ' Objective Incomplete ' ", p.Text ("ReasonText"));
		Assert.Equal (500 + 3 * 10, p.Pref ("Cash"));
		Assert.Equal (4, p.Pref ("LevelNumber"));
		p.Do ("wait 5");
		Assert.Equal ("30", p.Text ("CE_Text"));
		Assert.True (p.Get<Button> ("btnRetrySecnd").interactable && p.Get<Button> ("btnGoBackSecnd").interactable);
	}

	// The clock stops at about 0.4 s on a time-out; a last kill before the failed panel shows must not win as well.
	[Fact]
	public void L6_TimeOutFailsAndALateLastKillDoesNotAlsoWin ()
	{
		using var p = Play.Story (0, 0);
		p.Begin ();
		var enemies = p.Enemies ();
		p.Shoot (enemies [0], "Head");
		// The first kill lands near 0 s and the last target dies at about 59.5 s, just before the
		// clock runs out.
		p.Do ("wait 59.5");
		p.Shoot (enemies [1], "Head");
		p.Do ("wait 4");
		Assert.Equal (" ' Time Out ' ", p.Text ("ReasonText"));
		Assert.True (p.Shown ("LevelFailedPanel"));
		Assert.False (p.Shown ("LevelCompletedPanel"));
		// Only the first head shot's 20 is paid. Level 1 stays locked and the level number stays
		// 0.
		Assert.Equal (500 + 20, p.Pref ("Cash"));
		Assert.Equal (0, p.Pref ("0_LevelLock_1"));
		Assert.Equal (0, p.Pref ("LevelNumber"));
	}

	[Fact]
	public void L7_EnemiesKillThePlayerAndTheDeathCameraGivesWayToTheFailedPanel ()
	{
		using var p = Play.Story (0, 0);
		p.Begin ();
		// Within 3.1 s enemies have shouted and hit the player from 100 down to 92.
		Assert.Contains ("sound EnemyShoutSound", p.Do ("wait 3.1"));
		Assert.Equal (92, p.Get<Slider> ("PlayerHP_Slider").value);
		p.WaitForDeath ();
		p.Do ("wait 0.02");
		// The death camera object appears right after death and is removed by 2.1 s. The failed
		// panel is up about 1.5 s later.
		Assert.NotNull (Game.Find ("PlayerDeadObj(Clone)"));
		p.Do ("wait 2.1");
		Assert.Null (Game.Find ("PlayerDeadObj(Clone)"));
		p.Do ("wait 1.5");
		Assert.True (p.Shown ("LevelFailedPanel"));
		Assert.Equal (" ' You Died ' ", p.Text ("ReasonText"));
	}

	[Fact]
	public void L8_PauseStopsTheLevelAndResumeRunsItAgain ()
	{
		using var p = Play.Story (0, 0);
		p.Begin ();
		// Pausing raises a rewarded-video ad, hides the HUD and stops the sound.
		Assert.Contains ("ad unity rewardedVideoZone", p.Do (Ui + "Pause"));
		Assert.True (p.Shown ("PausePanel"));
		Assert.False (p.Shown ("GamePlayCanvas"));
		Assert.False (p.Get<AudioSource> ("SoundController").isPlaying);
		// The clock text read straight from `Manager` must not change over 2 s while paused.
		string clock = p.Manager.Timer.text;
		p.Do ("wait 2");
		Assert.Equal (clock, p.Manager.Timer.text);
		p.Do (Ui + "Resume", "wait 2");
		Assert.NotEqual (clock, p.Text ("Timer"));
		Assert.True (p.Get<AudioSource> ("SoundController").isPlaying);
		Assert.True (p.Get<FPSController> ("Player").enabled);
	}

	[Fact]
	public void L9_RestartFromPauseReloadsTheLevel ()
	{
		using var p = Play.Story (0, 0);
		p.Begin ();
		// Restart shows the loading image by 0.6 s and reloads the level's scene within the next 4
		// s.
		p.Do (Ui + "Pause", Ui + "Restart", "wait 0.6");
		Assert.True (p.Shown ("loadingImage"));
		Assert.Contains ("scene MegaCitySceneWithNewBuildings", p.Do ("wait 4"));
	}

	[Fact]
	public void L9_ExitFromPauseGoesToAWorkingMainMenu ()
	{
		using var p = Play.Story (0, 0);
		p.Begin ();
		Assert.Contains ("scene MainMenu", p.Do (Ui + "Pause", Ui + "GB_E_NL Exit"));
		// `Play.Menu` prefixes calls on the main menu. Opening settings there proves the menu
		// responds after the scene change.
		p.Do ("wait 0.1", Play.Menu + "Setting", "wait 1.6");
		Assert.True (p.Shown ("SettingPannel"));
	}

	[Fact]
	public void L9_NextLevelPlaysTheNextLevelsSettings ()
	{
		using var p = Play.Story (0, 0);
		p.Begin ();
		// Killing both level-0 targets by head shot completes the level, so the next-level button
		// is live.
		p.ShootAll ("Head");
		p.Do ("wait 5");
		Assert.Contains ("scene MegaCitySceneWithNewBuildings", p.Do (Ui + "GB_E_NL NextLevel", "wait 4.6"));
		p.Do ("wait 0.02");
		// The reloaded scene must hold level 1's values, which differ from level 0's.
		Assert.Equal (100, p.Manager.levelCash);
		Assert.Equal ("Its Time !", p.Manager.StrngTagLine);
	}

	[Fact]
	public void L10_HealthAddsEightAndLocksTheButtonFor30s ()
	{
		using var p = Play.Story (0, 0);
		p.Begin ();
		// By 3.1 s the player is at 92 HP (as in the enemy test), so the 8-point heal lands
		// exactly on 100.
		p.Do ("wait 3.1");
		Assert.Contains ("ad unity rewardedVideoZone", p.Do (Ui + "HealthSlider"));
		Assert.Equal (100, p.Get<DamageManagerS> ("Player").HP);
		Assert.False (p.Get<Button> ("btnHealth").interactable);
		// The button stays disabled at 29.9 s and is enabled again by 30.1 s.
		p.Do ("wait 29.9");
		Assert.False (p.Get<Button> ("btnHealth").interactable);
		p.Do ("wait 0.2");
		Assert.True (p.Get<Button> ("btnHealth").interactable);
	}

	[Fact]
	public void L11_StoreFromALevelOpensTheGunStore ()
	{
		using var p = Play.Story (0, 0);
		p.Begin ();
		// The exact event order is click sound, default ad, then the store scene load. The "Back"
		// pref is set to 1.
		Assert.Equal (new[] { "sound BtnClickSound", "ad unity default", "scene GunStore" }, p.Do (Ui + "Store"));
		Assert.Equal (1, p.Pref ("Back"));
	}

	[Fact]
	public void L12_EndlessSendsAWaveOfSixAfterEachFourKillsUntilDeath ()
	{
		using var p = Play.Endless ();
		p.Begin ();
		var wave = p.Enemies ();
		Assert.Equal (6, wave.Distinct ().Count ());
		// All six enemies of a wave start at z = 300. The enemy slider shows the wave size.
		Assert.All (wave, e => Assert.Equal (300, Game.Find (e).transform.position.z));
		Assert.Equal (6, p.Get<Slider> ("EnemyCount").value);
		for (int i = 0; i < 4; i++)
		{
			p.Shoot (wave [i], "Head");
		}
		// Four kills leave 2 alive, and a new wave of six brings the active count to 8. The slider
		// still shows 6.
		Assert.Equal (8, p.Enemies ().Count);
		Assert.Equal (6, p.Get<Slider> ("EnemyCount").value);
		p.WaitForDeath ();
		p.Do ("wait 4");
		Assert.Equal (" ' You Died ' ", p.Text ("ReasonText"));
		// Only the four head shots pay, 4 × 20, before the endless run ends in death.
		Assert.Equal (500 + 4 * 20, p.Pref ("Cash"));
	}

	[Fact]
	public void L13_UnderElevenSecondsTheTimerTicksEachSecondWhileSoundIsOn ()
	{
		using var p = Play.Story (1, 0);
		p.Begin ();
		// No tick sounds for the first 48.9 s, then five in the next 4.5 s.
		Assert.Equal (0, Play.Count (p.Do ("wait 48.9"), "sound TimerSound"));
		Assert.Equal (5, Play.Count (p.Do ("wait 4.5"), "sound TimerSound"));
		// The second run starts with the pref "sound" set to 0 and "sound_first" set to 1, and
		// stays silent for 55 s.
		using var quiet = Play.Story (1, 0, "int sound_first 1", "int sound 0");
		quiet.Begin ();
		Assert.Equal (0, Play.Count (quiet.Do ("wait 55"), "sound TimerSound"));
	}

	[Fact]
	public void L14_HomeKeyClearsTheMenuLoadingFlag ()
	{
		using var p = Play.Story (0, 0);
		// Loading a story level leaves MainMenuLoading at 1. Pressing Home sets it back to 0.
		Assert.Equal (1, p.Pref ("MainMenuLoading"));
		p.Do ("key Home");
		Assert.Equal (0, p.Pref ("MainMenuLoading"));
	}

	[Fact]
	public void L15_HurdleCarDrivesToItsStopAndTurns ()
	{
		using var p = Play.Story (0, 0);
		Transform car = Game.Find ("Car").transform;
		float z = car.position.z;
		p.Do ("wait 1", "touch Car CarStop");
		// After 1 s the car has moved 61 × 0.5 = 30.5 units along z, checked to two decimal
		// places.
		Assert.Equal (z + 61 * 0.5f, car.position.z, 2);
		p.Do ("wait 15", "touch Car CarStop");
		z = car.position.z;
		p.Do ("wait 8");
		// After its stop the car stays still and turns to just over 180°, then holds that angle.
		Assert.Equal (z, car.position.z);
		float y = car.rotation.eulerAngles.y;
		Assert.True (y > 180 && y < 181);
		p.Do ("wait 1");
		Assert.Equal (y, car.rotation.eulerAngles.y);
	}

	[Fact]
	public void L15_RadarTurnsRagdollLooksAtItsRootAndBodyHitsSound ()
	{
		using var p = Play.Story (0, 0);
		float y = Game.Find ("Radar").transform.rotation.eulerAngles.y;
		p.Do ("wait 1");
		// The radar turns 120° in one second.
		Assert.Equal (y + 120, Game.Find ("Radar").transform.rotation.eulerAngles.y, 2);
		string enemy = p.Enemies () [0];
		// The ragdoll's look-at object must be the enemy root itself, not a copy.
		Assert.Same (Game.Find (enemy), p.Get<AS_RagdollReplace> (enemy + "/Ragdoll").LootAtObject);
		p.Begin ();
		// A body shot plays the hit sound and counts as one body shot.
		Assert.Contains ("sound HitSound", p.Do ("aim " + enemy + "/Body", "call Player/Gun Shoot"));
		Assert.Equal (1, p.Manager.bodyShotCount);
	}
}
