/*
 * Starts story or endless levels through Play.Story, scene first and then level number, and plays
 * them out. It checks cash and lock prefs after a win, and the timing of a time out. Expected cash
 * adds the 500 start cash to level pay and kill pay.
 */
using Xunit;

// The win and fail rules that the level jobs rest on.
public class RuleTests
{
	[Fact]
	public void ExactlyTheHeadShotMinimumWinsAndPaysLevelCashPlusKillPay ()
	{
		using var p = Play.Story (0, 4);
		p.Begin ();
		var enemies = p.Enemies ();
		p.Shoot (enemies [0], "Head");
		p.Shoot (enemies [1], "Body");
		p.Shoot (enemies [2], "Body");
		p.Do ("wait 3.1");
		Assert.True (p.Shown ("LevelCompletedPanel"));
		// Level 4 of scene 0: 500 start cash plus 140 level cash, 20 for the head kill and 10 for
		// each of the two body kills, 680 in all.
		Assert.Equal (500 + 140 + 20 + 2 * 10, p.Pref ("Cash"));
	}

	[Fact]
	public void UnlockKeysNameTheSceneAndTheNextSceneOpensFromLevelEight ()
	{
		using var p = Play.Story (2, 7);
		p.Begin ();
		p.ShootAll ("Head");
		p.Do ("wait 3.1");
		// Keys are scene, "_LevelLock_", then level. Clearing level 7 of scene 2 unlocks
		// 2_LevelLock_8 and leaves SceneLock_3 and other scenes' keys at 0.
		Assert.Equal (1, p.Pref ("2_LevelLock_8"));
		Assert.Equal (0, p.Pref ("SceneLock_3"));
		Assert.Equal (0, p.Pref ("0_LevelLock_8"));
	}

	[Fact]
	public void TimeOutComesHalfASecondBeforeTheClockEnds ()
	{
		using var p = Play.Story (1, 0);
		p.Begin ();
		p.Manager.GameTime = 0.53f;
		// One frame leaves about 0.513 s, above the half-second mark, so no reason shows yet. The
		// next frame leaves about 0.497 s, and the time out fires.
		p.Do ("wait 0.0167");
		Assert.Equal ("", p.Text ("ReasonText"));
		p.Do ("wait 0.0167");
		Assert.Equal (" ' Time Out ' ", p.Text ("ReasonText"));
		p.Do ("wait 3.6");
		Assert.True (p.Shown ("LevelFailedPanel"));
		Assert.Equal (500, p.Pref ("Cash"));
	}

	[Fact]
	public void AKillWithMoreThanHalfASecondLeftStillWins ()
	{
		using var p = Play.Story (1, 0);
		p.Begin ();
		p.Manager.GameTime = 0.6f;
		p.Shoot (p.Enemies () [0], "Head");
		p.Do ("wait 3.1");
		Assert.True (p.Shown ("LevelCompletedPanel"));
		Assert.Equal (500 + 200 + 20, p.Pref ("Cash"));
	}
}
