/*
 * Checks the main menu from a new player's boot: the loading panel and its sounds, ads, the mode
 * panel, the stage screen and which stages and modes are locked for a given WhichLevel1. Runs
 * start through Play.Run, ToStages or RunSaved, and assertions use counts of exact printed lines,
 * objects found by name, and PlayerPrefs.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests
{
	/// <summary>
	/// Anchors the text to a whole line in Multiline mode, with an optional \r for Windows line
	/// endings, so "Sound: GearShift" is not counted inside a longer line.
	/// </summary>
	static int Count(string output, string line) { return Regex.Matches(output, "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count; }

	static bool Shown(string name) { return GameObject.Find(name) != null; }

	[Fact]
	public void LoadingPanelFillsWithGearShiftsAsksOneInterstitialAndOpensTheMenu()
	{
		// At 8 seconds the loading panel still shows and the menu does not.
		string output = Play.Run("wait 8", "show");
		Assert.Contains("LoadingPanel", output);
		Assert.False(Shown("MainPanel"));
		// By 11 seconds the loading has ended: three gear shifts, one engine sound and a single
		// interstitial in all.
		output += Play.More("wait 3", "show");
		Assert.Equal(3, Count(output, "Sound: GearShift"));
		Assert.Equal(1, Count(output, "Sound: Engine"));
		Assert.Equal(1, Count(output, "AdsManager: ShowInterstitial"));
		Assert.False(Shown("LoadingPanel"));
		Assert.True(Shown("MainPanel"));

		// The four sounds have ended (and gone) before the bar fills: the menu still opens.
		Play.Run("wait 8");
		// Removes an object named "One shot audio" four times, 0.02 seconds apart, so the menu
		// must open without waiting on those sounds.
		for (int i = 0; i < 4; i++) { Object.Destroy(GameObject.Find("One shot audio")); Play.More("wait 0.02"); }
		Play.More("wait 3");
		Assert.True(Shown("MainPanel"));
	}

	[Fact]
	public void MainMenuOpensModesKeepsEndlessLockedAndShowsTheScore()
	{
		// Tapping the locked Endless button leaves the player in MainMenu, so the rest of the
		// script still runs on the menu.
		string output = Play.Run("wait 11", "click PlayButton", "click EndlessButton1", "tap EndlessLock", "click RateUsButton", "show");
		Assert.True(Shown("ModePanel"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Contains("EndlessButton1: image Lock", output);
		Assert.Contains("EndlessLock: texture Lock", output);
		Assert.Contains("TotalCoins: text \"Score: 0\"", output);
		Assert.Contains("Text: text \"Main Menu\" size 57", output);
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.truckgame", output);
		Assert.True(GameObject.Find("PlayButton").GetComponent<Animator>().enabled);
		// The shop opens CarSelection with Garage 0, while stage 1 opens it with Garage 1.
		Play.More("click ShopButton");
		Assert.Equal("CarSelection", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Garage", -1));
	}

	[Fact]
	public void QuitEndsTheRun()
	{
		Play.Run("wait 11");
		// Execute returns false once Quit has ended the run.
		Assert.False(Host.Execute("click Quit"));
	}

	[Fact]
	public void NextOpensTheLevelSelectAndItsBackButtonReturnsToTheMainPanel()
	{
		Play.ToStages();
		Assert.False(Shown("Canvas"));
		Assert.True(Shown("SelectLevelPanel"));
		// Back returns straight to the main panel, without the loading panel.
		string output = Play.More("tap BackButton");
		Assert.Contains("AdsManager: ShowStartApp", output);
		Assert.True(Shown("MainPanel"));
		Assert.False(Shown("LoadingPanel"));
		Assert.False(Shown("SelectLevelPanel"));
	}

	[Fact]
	public void StageOneStartsTheGarageStageTwoIsLockedAndEscapeReloadsTheMenu()
	{
		// Stage 2 is locked for a new player, so tapping it changes nothing: the scene stays and
		// LevelSelected stays 0.
		string output = Play.ToStages("tap Stage2", "show");
		Assert.Contains("Stage1: texture Stage1", output);
		Assert.Contains("Stage2: texture Lock", output);
		Assert.True(GameObject.Find("Stage1").GetComponent<Animator>().enabled);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelSelected"));
		GUITexture stage1 = GameObject.Find("Stage1").GetComponent<GUITexture>();
		Assert.Contains("AdsManager: ShowStartApp", Play.More("tap Stage1"));
		// Tapping stage 1 fades its texture to an alpha of 0.4, compared to three decimals.
		Assert.Equal(0.4f, stage1.color.a, 3);
		Assert.Equal("CarSelection", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelSelected"));
		Assert.Equal(0, PlayerPrefs.GetInt("Endless", -1));
		Assert.Equal(1, PlayerPrefs.GetInt("Garage"));

		// A new run: Escape on the stage screen reloads MainMenu, which opens on its loading
		// panel.
		Play.ToStages("press Escape", "wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(Shown("LoadingPanel"));
	}

	// WhichLevel1 is written as the Level's EndingPoint writes it (a last resort: five levels to play through).
	[Fact]
	public void FiveLevelsDoneUnlockEndlessAndTheStagesUpToSix()
	{
		// With 5 in WhichLevel1, Endless shows unlocked and the stages open up to 6.
		string output = Play.RunSaved(() => PlayerPrefs.SetInt("WhichLevel1", 5), "wait 11", "click PlayButton", "show");
		Assert.Contains("EndlessButton1: image Endless", output);
		Assert.Contains("EndlessLock: texture Endless", output);
		output = Play.More("click SnowButton", "click NextButton", "show");
		Assert.Contains("Stage6: texture Stage6", output);
		Assert.Contains("Stage7: texture Lock", output);
		Assert.True(GameObject.Find("Stage6").GetComponent<Animator>().enabled);
	}

	// Stages 7 and 8 open after six levels; WhichLevel1 is written as EndingPoint writes it (a last resort: six levels to play through).
	[Fact]
	public void AStageAfterAnEndlessRunPlaysAsAStage()
	{
		// With 8 in WhichLevel1, Endless opens CarSelection and stores 1 in Endless.
		Play.RunSaved(() => PlayerPrefs.SetInt("WhichLevel1", 8), "wait 11", "click PlayButton", "click EndlessButton1");
		Assert.Equal("CarSelection", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("Endless"));
		// Back in the garage leads to the stage screen, where tapping a stage writes 0 to Endless
		// and the stage's number to LevelSelected.
		Play.More("click BackButton", "tap Stage7");
		Assert.Equal(0, PlayerPrefs.GetInt("Endless"));
		Assert.Equal(7, PlayerPrefs.GetInt("LevelSelected"));
		Play.More("click BackButton", "tap Stage8");
		Assert.Equal(0, PlayerPrefs.GetInt("Endless"));
		Assert.Equal(8, PlayerPrefs.GetInt("LevelSelected"));
	}
}
