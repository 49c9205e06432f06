/*
 * Tests drive the main menu through a shared game harness: Play starts a session with a list of
 * inputs and returns the screen text, and Run sends further inputs to that same session. Screen
 * text is checked line by line, and ad startup calls and opened links are checked in Printed. Each
 * test seeds PlayerPrefs keys such as SCORE, LevelN, GUNN and SelectedGun before playing, and some
 * check those keys afterwards.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void OpensOnTheMainPanelWithThePointsTheUnlockedLevelsAndTheAds()
	{
		PlayerPrefs.SetInt("SCORE", 320);
		PlayerPrefs.SetInt("Level2", 1);
		PlayerPrefs.SetInt("Level7", 1);
		// Level8 holds 2 rather than 1 and is missing from the hidden locks, so the expected
		// output treats only the value 1 as unlocked.
		PlayerPrefs.SetInt("Level8", 2);
		var screen = Play();
		Assert.Contains("panels: MainPanel\n", screen);
		Assert.Contains("label Points: Total Points Earned: 320\n", screen);
		Assert.Contains("locks hidden: 2 7\n", screen);
		Assert.Contains("banners: Main\n", screen);
		// Every ad provider's startup call must appear in the printed log when the menu opens.
		foreach (var started in new[] { "Unity Ads: Initialize", "AdMob: initAdmob", "Heyzap: Start", "AppLovin: InitializeSdk", "StartApp: showSplash" })
			Assert.Contains(started, Printed);
	}

	[Fact]
	public void PlayOpensTheFirstLevelPageAndSwapsTheBanner()
	{
		var screen = Play("Play");
		Assert.Contains("panels: LevelsPanel1\n", screen);
		Assert.Contains("banners: Levels\n", screen);
	}

	[Fact]
	public void TheLevelPagesMoveBothWaysAndEachReturnsToTheMenu()
	{
		Play("Play");
		// There are six level pages, and each Next or Previous button is named after the page it
		// sits on, so page 3 moves forward with NextLevelPanel3.
		for (int page = 1; page < 6; page++)
			Assert.Contains("panels: LevelsPanel" + (page + 1) + "\n", Run("NextLevelPanel" + page));
		for (int page = 6; page > 1; page--)
			Assert.Contains("panels: LevelsPanel" + (page - 1) + "\n", Run("PreviousLevelPanel" + page));
		for (int page = 1; page <= 6; page++)
		{
			// Each pass restarts with Play and steps forward to the target page, because every
			// page has its own back button.
			Play("Play");
			for (int next = 1; next < page; next++)
				Run("NextLevelPanel" + next);
			var screen = Run("BackToMainMenuFromLevelPanel" + page);
			Assert.Contains("panels: MainPanel\n", screen);
			Assert.Contains("banners: Main\n", screen);
		}
	}

	[Fact]
	public void TheFirstLevelLoadsThroughTheLoadingSceneAndTheMenuButtonComesBack()
	{
		Assert.Contains("scene Loading\n", Play("Play", "SelectLevel1"));
		// Each level change first shows the Loading scene, and the target scene appears after 0.1
		// seconds.
		Assert.Contains("scene 1\n", Run("wait 0.1"));
		Assert.Contains("scene Loading\n", Run("MainMenuButton"));
		Assert.Contains("scene MainMenu\n", Run("wait 0.1"));
	}

	[Fact]
	public void ALockedLevelDoesNotLoadAndAnUnlockedOneDoes()
	{
		// Level12 is on the second page and has no unlock key, so the menu stays in place. Setting
		// the key mid-session then lets the same button load it, so the lock is read when the
		// level is selected.
		Assert.Contains("scene MainMenu\n", Play("Play", "NextLevelPanel1", "SelectLevel12", "wait 0.1"));
		PlayerPrefs.SetInt("Level12", 1);
		Assert.Contains("scene 12\n", Run("SelectLevel12", "wait 0.1"));
	}

	[Fact]
	public void TheLoadingSceneUndoesAPause()
	{
		// Pausing inside a level sets timeScale to 0, and going back through the Loading scene
		// resets it to 1.
		Assert.Contains("timeScale 0\n", Play("SelectLevel1", "wait 0.1", "PauseGameButton"));
		Assert.Contains("timeScale 1\n", Run("MainMenuButton", "wait 0.1"));
	}

	[Fact]
	public void TheStoreShowsTheTurningPistolAndBrowsesWithItsButtonsOffAtTheEnds()
	{
		var screen = Play("Store");
		Assert.Contains("panels: GunSeletionPanel\n", screen);
		Assert.Contains("label GunName: Pistol\n", screen);
		// The Store has three guns. The first gun shows only the next button, the middle gun shows
		// both, and the last shows only the previous button.
		Assert.Contains("buttons on: nextButton\n", screen);
		Assert.Contains("gun Gun1 turn 359\n", screen);
		screen = Run("NextButton");
		Assert.Contains("label GunCost: Cost: 750 Points\n", screen);
		Assert.Contains("buttons on: previousButton nextButton\n", screen);
		screen = Run("NextButton");
		Assert.Contains("label GunName: 9mm Automatic Pistol\n", screen);
		Assert.Contains("label GunCost: Cost: 1500 Points\n", screen);
		Assert.Contains("buttons on: previousButton\n", screen);
		Assert.Contains("label GunName: Pistol\n", Run("PreviousButton", "PreviousButton"));
		screen = Run("BackFromStore");
		Assert.Contains("panels: MainPanel\n", screen);
		Assert.DoesNotContain("gun ", screen);
	}

	[Fact]
	public void BuyingAGunLowersTheScoreAndTurnsItsButtonToSelect()
	{
		PlayerPrefs.SetInt("SCORE", 900);
		var screen = Play("Store", "NextButton", "SelectGunButton");
		// 900 − 750 = 150, and GUN2 set to 1 marks the second gun as owned.
		Assert.Equal(150, PlayerPrefs.GetInt("SCORE"));
		Assert.Equal(1, PlayerPrefs.GetInt("GUN2"));
		Assert.Contains("label unlockGunText: Select\n", screen);
		Assert.Contains("label Points: Total Points Earned: 150\n", screen);
	}

	[Fact]
	public void WithoutEnoughPointsNothingIsBoughtAndTheErrorShowsForTwoSeconds()
	{
		PlayerPrefs.SetInt("SCORE", 1499);
		// 1499 is one short of 1500. The error is still shown at 1.9 seconds and is gone by 2.1
		// seconds, and the score and GUN3 stay unchanged.
		Assert.Contains("label errorText: Not Enough Money..\n", Play("Store", "NextButton", "NextButton", "SelectGunButton", "wait 1.9"));
		Assert.DoesNotContain("errorText", Run("wait 0.2"));
		Assert.Equal(1499, PlayerPrefs.GetInt("SCORE"));
		Assert.Equal(0, PlayerPrefs.GetInt("GUN3"));
	}

	[Fact]
	public void AnOwnedGunSelectedIsSavedAndTheLevelHoldsIt()
	{
		PlayerPrefs.SetInt("GUN3", 1);
		Assert.Contains("panels: MainPanel\n", Play("Store", "NextButton", "NextButton", "SelectGunButton"));
		// The third gun, stored under the key GUN3, is saved as 2 in SelectedGun.
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedGun"));
		var screen = Run("SelectLevel1", "wait 0.1");
		Assert.Contains("gun Gun3", screen);
		Assert.DoesNotContain("gun Gun1", screen);
	}

	[Fact]
	public void EscapeOpensTheQuitDialogWhoseButtonsHideItOrQuitAndTheLinksOpen()
	{
		Assert.Contains("panels: MainPanel QuitPanel\n", Play("escape"));
		Assert.Contains("panels: MainPanel\n", Run("QuitGameNoButton"));
		// RateUS opens the store page, escape reopens the dialog, and Yes quits the game.
		Run("RateUSButton", "escape", "QuitGameYesButton");
		Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=", Printed);
		Assert.True(Engine.HasQuit);
	}
}
