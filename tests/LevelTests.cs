/*
 * Plays levels through GameTest's helpers and checks the text Show returns, the saved keys and the
 * lines the ad calls print. Timings rest on Host's 30 frames a second, so "wait 1.9" followed by
 * "wait 0.2" brackets a two-second delay. Ads are readied by setting the flags that GameTest
 * clears before each test.
 */
using System;
using System.Linq;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Each entry is the line one interstitial prints. The Unity Ads one ends in a line break so
	/// that it matches only the plain Show, not the rewarded Show that prints a zone and a result.
	/// </summary>
	static readonly string[] interstitials = { "AdMob: showInterstitial", "Heyzap: HZInterstitialAd.Show", "Unity Ads: Show\n", "StartApp: showAd", "AppLovin: ShowInterstitial" };

	// Two pistol shots at each of the bottles of a level, left to right.
	static readonly string[] breakAll = Enumerable.Range(0, 11).SelectMany(i => Enumerable.Repeat("tap " + (300 + 20 * i) + " 240", 2)).ToArray();

	// The pistol's 30 bullets, all fired at nothing.
	static readonly string[] emptyThePistol = Enumerable.Repeat("tap 100 100", 30).ToArray();

	static int Count(string text, string part)
	{
		// Splitting gives one piece more than there are matches: "a b a" split on "a" gives three
		// pieces, so two.
		return text.Split(part).Length - 1;
	}

	static string OutOfBullets()
	{
		// The pistol's 30 bullets go at nothing and 1.1 seconds pass, long enough for the ammo
		// panel to be up.
		Level(1);
		return Run(emptyThePistol.Append("wait 1.1").ToArray());
	}

	[Fact]
	public void ALevelStartsWithTheSelectedGunElevenBottlesTheClockAndItsBanner()
	{
		var screen = Level(1);
		Assert.Contains("gun Gun1 turn 0 bullets 30\n", screen);
		Assert.Equal(11, Count(screen, "bottle "));
		Assert.Contains("label GameTimerText: Timer 1 : 30\n", screen);
		Assert.Contains("banners: GamePlay\n", screen);
		// The clock starts at 90 seconds and, 30 seconds on, has dropped below a full minute.
		Assert.Contains("label GameTimerText: Timer 0 : 59\n", Run("wait 30"));
	}

	[Fact]
	public void ATapDamagesTheBottleHitAndBreakingItScoresItsPoints()
	{
		// A saved total of 100 shows that breaking a bottle adds to it, while ScoreManager.score
		// counts this level only.
		PlayerPrefs.SetInt("SCORE", 100);
		Level(1);
		// The first pistol hit of 50 leaves the leftmost bottle at half health. The second breaks
		// it, so its line goes, and two shots leave 28 bullets.
		Assert.Contains("bottle (-10.0, 0.0, 10.0) health 50 tap 300 240\n", Run("tap 300 240"));
		var screen = Run("tap 300 240");
		Assert.DoesNotContain("tap 300 240", screen);
		Assert.Equal(50, ScoreManager.score);
		Assert.Equal(150, PlayerPrefs.GetInt("SCORE"));
		Assert.Contains("bullets 28\n", screen);
	}

	[Fact]
	public void AMissSpendsABulletAndAPausedGunDoesNotFire()
	{
		Level(1);
		// Tap 100 100 casts the ray from world (-30, -14), far from every spawn point, so a bullet
		// is spent and nothing is hit.
		Assert.Contains("bullets 29\n", Run("tap 100 100"));
		// With timeScale 0 after pausing, the gun neither fires nor spends a bullet.
		var screen = Run("PauseGameButton", "tap 300 240");
		Assert.Contains("bullets 29\n", screen);
		Assert.Contains("health 100 tap 300 240\n", screen);
	}

	[Fact]
	public void TheLastBottleBrokenCompletesTheLevelAfterTwoSeconds()
	{
		Level(1);
		// Skipping the first two taps breaks every bottle but the leftmost, so the level stays
		// open.
		Assert.DoesNotContain("levelCompletedPanel", Run(breakAll.Skip(2).Append("wait 2.1").ToArray()));
		var screen = Run("tap 300 240", "tap 300 240", "wait 1.9");
		Assert.Contains("panels: controlsPanel\n", screen);
		screen = Run("wait 0.2");
		Assert.Contains("panels: levelCompletedPanel\n", screen);
		Assert.Contains("label RemainingTimeText: 1 : 27\n", screen);
		// Eleven bottles at 50 points each make 550.
		Assert.Contains("label ScoreText: 550\n", screen);
		Assert.Contains("timeScale 0\n", screen);
		Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
	}

	[Fact]
	public void WhenTheClockRunsOutTheFailPanelFollowsTwoSecondsLater()
	{
		Level(1);
		var screen = Run("wait 90");
		Assert.Contains("label FailLabel: Time's Over\n", screen);
		Assert.Contains("label GameTimerText: Timer 0 : 0\n", screen);
		Assert.Contains("panels: controlsPanel\n", screen);
		screen = Run("wait 2");
		Assert.Contains("panels: gameOverPanel\n", screen);
		Assert.Contains("timeScale 0\n", screen);
		// Failing on time leaves level 2 locked.
		Assert.Equal(0, PlayerPrefs.GetInt("Level2"));
	}

	// Ads readied one by one, each ahead of the last in the order: one interstitial, the first
	// ready one's (or the last resort's).
	void AssertOneInterstitial(string[] end, params (Action ready, string shown)[] order)
	{
		foreach (var (ready, shown) in order)
		{
			// Readiness builds up from round to round, since nothing clears it between them. Each
			// round therefore shows whether the newly readied source takes priority over all those
			// readied before it.
			ready();
			// Only what this round prints is checked.
			int start = Printed.Length;
			Level(1);
			Run(end);
			var printed = Printed.Substring(start);
			Assert.Contains(shown, printed);
			Assert.Equal(1, interstitials.Sum(ad => Count(printed, ad)));
		}
	}

	[Fact]
	public void FailingShowsOneInterstitialFromAdMobHeyzapUnityAdsOrStartApp()
	{
		// With nothing ready, StartApp shows. Unity Ads then wins over it, Heyzap over both, and
		// AdMob over all three.
		AssertOneInterstitial(new[] { "CancelButton", "wait 3" },
			(() => { }, "StartApp: showAd"),
			(() => Advertisement.ready = true, "Unity Ads: Show\n"),
			(() => HZInterstitialAd.available = true, "Heyzap: HZInterstitialAd.Show"),
			(() => Admob.Instance().interstitialReady = true, "AdMob: showInterstitial"));
	}

	[Fact]
	public void CompletingShowsOneInterstitialFromAdMobUnityAdsOrAppLovin()
	{
		// A ready Heyzap interstitial is passed over here, and AppLovin shows. Unity Ads wins over
		// AppLovin and AdMob over both.
		AssertOneInterstitial(breakAll.Append("wait 3").ToArray(),
			(() => HZInterstitialAd.available = true, "AppLovin: ShowInterstitial"),
			(() => Advertisement.ready = true, "Unity Ads: Show\n"),
			(() => Admob.Instance().interstitialReady = true, "AdMob: showInterstitial"));
	}

	static void AssertResumedWithAFullClip(string screen)
	{
		Assert.Contains("panels: controlsPanel\n", screen);
		Assert.Contains("bullets 30\n", screen);
		Assert.Contains("timeScale 1\n", screen);
	}

	[Fact]
	public void TheLastBulletOpensTheAmmoPanelAfterASecondAndStopsTheGame()
	{
		Level(1);
		var screen = Run(emptyThePistol);
		Assert.Contains("bullets 0\n", screen);
		Assert.Contains("panels: controlsPanel\n", screen);
		screen = Run("wait 1.1");
		Assert.Contains("panels: AdPanel controlsPanel\n", screen);
		Assert.Contains("timeScale 0\n", screen);
		// The quit dialog, answered No, leaves the ammo panel up and the game stopped.
		screen = Run("escape", "QuitGameNo");
		Assert.Contains("panels: AdPanel controlsPanel\n", screen);
		Assert.Contains("timeScale 0\n", screen);
	}

	[Fact]
	public void AFinishedUnityAdsVideoGivesTheClipAndResumesAndASkippedOneDoesNot()
	{
		OutOfBullets();
		Advertisement.result = ShowResult.Skipped;
		// A skipped Unity Ads video gives no clip and leaves the ammo panel up.
		Assert.Contains("panels: AdPanel controlsPanel\n", Run("ViewAd"));
		Advertisement.result = ShowResult.Finished;
		var screen = Run("ViewAd");
		AssertResumedWithAFullClip(screen);
	}

	[Fact]
	public void AHeyzapVideoWatchedToItsEndGivesTheClipAndResumes()
	{
		OutOfBullets();
		// When a Heyzap video is available, it is shown instead of the Unity Ads rewarded zone.
		HZIncentivizedAd.available = true;
		var screen = Run("ViewAd");
		Assert.Contains("Heyzap: HZIncentivizedAd.show", Printed);
		Assert.DoesNotContain("Unity Ads: Show rewardedVideoZone", Printed);
		AssertResumedWithAFullClip(screen);
		// Emptying the refilled clip and watching again shows that the reward is given a second
		// time.
		screen = Run(emptyThePistol.Append("wait 1.1").Append("ViewAd").ToArray());
		Assert.Equal(2, Count(Printed, "Heyzap: HZIncentivizedAd.show"));
		AssertResumedWithAFullClip(screen);
	}

	[Fact]
	public void CancellingTheVideoFailsTheLevelWithRanOutOfBullets()
	{
		OutOfBullets();
		var screen = Run("CancelButton", "wait 2.1");
		Assert.Contains("label FailLabel: Ran Out of Bullets\n", screen);
		Assert.Contains("panels: gameOverPanel\n", screen);
	}

	[Fact]
	public void PauseStopsTheGameWithAnInterstitialAndResumeRestartsIt()
	{
		Level(1);
		var screen = Run("PauseGameButton");
		Assert.Contains("panels: pauseGamePanel\n", screen);
		// Pausing swaps the GamePlay banner for GamePlayPanel. Resuming takes it down and brings
		// no banner back.
		Assert.Contains("banners: GamePlayPanel\n", screen);
		Assert.Contains("timeScale 0\n", screen);
		Assert.Contains("AppLovin: ShowInterstitial", Printed);
		screen = Run("ResumeGameButton");
		Assert.Contains("panels: controlsPanel\n", screen);
		Assert.Contains("banners: \n", screen);
		Assert.Contains("timeScale 1\n", screen);
	}

	[Fact]
	public void EscapeInALevelOpensTheQuitDialog()
	{
		Level(1);
		var screen = Run("escape");
		Assert.Contains("panels: quitGamePanel\n", screen);
		Assert.Contains("banners: GamePlayPanel\n", screen);
		Assert.Contains("timeScale 0\n", screen);
		screen = Run("QuitGameNo");
		Assert.Contains("panels: controlsPanel\n", screen);
		Assert.Contains("banners: GamePlay\n", screen);
		Assert.Contains("timeScale 1\n", screen);
		// Escape from the pause panel, answered No, returns to the pause panel with the game still
		// stopped.
		screen = Run("PauseGameButton", "escape", "QuitGameNo");
		Assert.Contains("panels: pauseGamePanel\n", screen);
		Assert.Contains("timeScale 0\n", screen);
		Run("escape", "QuitGameYes");
		Assert.True(Engine.HasQuit);
	}

	[Fact]
	public void RestartLoadsTheLevelAfreshAndNextLoadsTheNextOne()
	{
		Level(1);
		Run("tap 300 240", "tap 300 240");
		// The extra wait gives the reload the frames it needs, since a load takes effect only at a
		// frame's end.
		var screen = Run("Restartlevelbutton", "wait 0.1");
		Assert.Contains("scene 1\n", screen);
		Assert.Equal(11, Count(screen, "health 100 "));
		Assert.Equal(0, ScoreManager.score);
		Assert.Contains("scene 2\n", Run("NextLevelButton", "wait 0.1"));
	}

	[Fact]
	public void InLevel25ElevenBottlesFallAfterThreeSecondsThenElevenMoreEveryEight()
	{
		// Level 25 is a free-fall level. The bottle made for the level is kept out of the scene,
		// so at first no bottle is counted.
		Assert.Equal(0, Count(Level(25), "bottle "));
		Assert.Equal(11, Count(Run("wait 3"), "bottle "));
		Assert.Equal(11, Count(Run("wait 7.5"), "bottle "));
		Assert.Equal(22, Count(Run("wait 0.6"), "bottle "));
	}

	[Fact]
	public void EachCarReachingTheTriggerReleasesTheNext()
	{
		foreach (var (level, cars) in new[] { (53, 2), (54, 3), (56, 4), (57, 5) })
		{
			var screen = Level(level);
			// Only the first car starts active. Entering the trigger with car n releases car n +
			// 1, and the last car releases none.
			Assert.Equal(1, Count(screen, "car Car"));
			for (int car = 1; car <= cars; car++)
				Assert.Equal(Math.Min(car + 1, cars), Count(Run("trigger Car" + car), "car Car"));
		}
	}

	[Fact]
	public void InLevel58AnArrivingCarSlowsTo5AndTheNextDrivesOffAt60()
	{
		Level(58);
		// Car1 is tagged on the first trigger and Car4 on the second, since the second trigger's
		// cars are numbered from 4.
		Run("trigger Car1", "trigger Car4");
		var slow = Engine.Objects.First(o => o.name == "Car1").transform;
		var fast = Engine.Objects.First(o => o.name == "Car2").transform;
		float slowDriven = 0, fastDriven = 0;
		for (int frame = 0; frame < Host.FrameRate; frame++)
		{
			var (slowFrom, fastFrom) = (slow.position, fast.position);
			// "wait 0" runs exactly one frame, so 30 of them make one second and the distances are
			// speeds.
			Run("wait 0");
			slowDriven += (slow.position - slowFrom).magnitude;
			fastDriven += (fast.position - fastFrom).magnitude;
		}
		Assert.InRange(slowDriven, 4.9f, 5.1f);
		Assert.InRange(fastDriven, 59, 61);
		var screen = Run("trigger Car2", "trigger Car3", "trigger Car5", "trigger Car6");
		foreach (var car in new[] { "Car1", "Car2", "Car3", "Car4", "Car5", "Car6" })
			Assert.Matches("car " + car + @" \(.*\) speed 5\n", screen);
	}

	[Fact]
	public void WithAdsUnlockedNoAdShows()
	{
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		// This path goes through the menus, the store, pause, the quit dialog, a cancelled video,
		// a failure and a restart. With ADSUNLOCK set, none of it shows an ad.
		var screen = Play("Play", "BackToMainMenuFromLevelPanel1", "Store", "BackFromStore", "Play", "SelectLevel1", "wait 0.1",
			"PauseGameButton", "ResumeGameButton", "escape", "QuitGameNo", "CancelButton", "wait 2.1", "Restartlevelbutton", "wait 0.1");
		// Completing the level afterwards adds the completion path, and level 2 still unlocks.
		Run(breakAll.Append("wait 2.1").ToArray());
		Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
		Assert.Contains("banners: \n", screen);
		foreach (var ad in interstitials.Concat(new[] { "showNativeBannerRelative", "showSplash" }))
			Assert.DoesNotContain(ad, Printed);
	}
}
