/*
 * Plays the Level scene through Play.Driving and Play.More command scripts and checks each outcome
 * through the returned log, game-object lookups, static car fields, Time.timeScale and
 * PlayerPrefs. Crashed builds every revive case from the same hit; the tests then cover the low
 * crash's blink and recovery, the rewarded-video branches, level completion with sharing and its
 * exit buttons, and the pause, settings, light and key paths.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Crash, continue, level complete, pause and quit on the Level scene: TrafficCar2 sits ahead in
// the player's lane and is hit about 7.2 s after `drive 80` and 3.5 s after `drive 130`.
public class CrashTests
{
	static GameObject Find(string name) { return GameObject.Find(name); }

	// A hit at 130 km/h, and the 2 s until the continue panel.
	static string Crashed(params string[] more) { return Play.Driving(new[] { "drive 130", "wait 5.5" }.Concat(more).ToArray()); }

	[Fact]
	public void ALowCrashBrakesAndBlinksAndAHighCrashEndsTheRun()
	{
		Play.Driving("drive 80", "wait 2.5");
		Assert.True(RCCCarControllerV2.SideCollision);
		// 2.5 s plus 4.7 s is 7.2 s after drive 80, the moment of the hit, so the LowCrash sound
		// and CrashImage are checked right after it.
		string output = Play.More("wait 4.7");
		Assert.False(RCCCarControllerV2.SideCollision);
		Assert.Contains("Sound: LowCrash", output);
		Assert.NotNull(Find("CrashImage"));
		CrashBehaviour hit = Find("TrafficCar2").GetComponent<CrashBehaviour>();
		Assert.Null(hit.GetComponent<Rigidbody>());
		Assert.False(hit.GetComponent<MovingCarAccordingToPlayer>().enabled);
		// 0.3 s after the hit the first of TrafficCar2's meshes is hidden, part of its blinking.
		Play.More("wait 0.3");
		Assert.False(hit.CarMeshes[0].activeSelf);
		Play.More("wait 1.7");
		Assert.Null(Find("CrashImage"));
		// Two seconds after the hit the player's speed is 45 to 50, down from 80, so a low crash
		// slows the car without stopping it; 1.1 s later the traffic car is solid and moving
		// again.
		Assert.InRange(RCCCarControllerV2.CarSpeed, 45, 50);
		Play.More("wait 1.1");
		Assert.NotNull(hit.GetComponent<Rigidbody>());
		Assert.True(hit.GetComponent<MovingCarAccordingToPlayer>().enabled && hit.GetComponent<BoxCollider>().enabled);

		output = Play.Driving("drive 130", "wait 3.5");
		Assert.Contains("Sound: HighCrash", output);
		Assert.True(Find("RCC_Camera").GetComponent<CameraFilterPack_Color_GrayScale>().enabled);
		Assert.Equal("Untagged", RCCCarControllerV2.Player.tag);
		Assert.Null(Find("Chassis"));
		Assert.Null(Find("Horn"));
		// Two seconds after the high crash, time stands at 0, the game panel is gone, the continue
		// bar reads 0 to 0.05 and the grayscale filter is off again.
		output = Play.More("wait 2");
		Assert.Equal(0, Time.timeScale);
		Assert.Null(Find("GamePanel"));
		Assert.InRange(Find("ContinueBar").GetComponent<Image>().fillAmount, 0, 0.05f);
		// The log ends with four ad services each reporting nothing ready, followed by the
		// ShowStartApp call.
		Assert.EndsWith("Advertisement: IsReady False\nAdmob: isInterstitialReady False\nHZVideoAd: IsAvailable False\nHZInterstitialAd: IsAvailable False\nAdsManager: ShowStartApp", output.Trim().Replace("\r", ""));
		Assert.False(Find("RCC_Camera").GetComponent<CameraFilterPack_Color_GrayScale>().enabled);
		Play.More("wait 10");
		Assert.Null(Find("ContinuePanel"));
		Assert.NotNull(Find("GameOverPanel"));
	}

	[Fact]
	public void TheRewardedVideoRevivesThePlayerOrGameOverShows()
	{
		// Each case crashes again, runs its commands and must end on the game-over panel: a video
		// click with no ad ready, a video click after a skipped ad, No, or ShowGameOver; the first
		// two also check the AddText message.
		foreach ((string[] commands, string said) in new[] { (new[] { "click RwardedVideoButton" }, "SORRY ADD IS NOT AVAILABLE"),
			(new[] { "ad skipped", "click RwardedVideoButton" }, "YOU SKIPPED THE ADD"), (new[] { "click No" }, null), (new[] { "click ShowGameOver" }, null) })
		{
			Crashed(commands);
			Assert.Null(Find("ContinuePanel"));
			Assert.NotNull(Find("GameOverPanel"));
			if (said != null) Assert.Equal(said, Find("AddText").GetComponent<Text>().text);
		}

		// A finished ad and then the video click revive the run: time flows again, the chase
		// camera is back at distance 8 and height 2.66, and Player is again the tagged car with
		// chassis and horn.
		Crashed("ad finished", "click RwardedVideoButton");
		Assert.Equal(1, Time.timeScale);
		RCCCarCamera chase = Find("RCCMainCamera").GetComponent<RCCCarCamera>();
		Assert.Equal((8f, 2.66f), (chase.distance, chase.height));
		Assert.Same(RCCCarControllerV2.Player, Find("Player"));
		Assert.Equal("Player", RCCCarControllerV2.Player.tag);
		Assert.NotNull(Find("Chassis"));
		Assert.NotNull(Find("Horn"));
		Assert.NotNull(Find("GamePanel"));
		Assert.Null(Find("ContinuePanel"));
		Assert.NotNull(Find("NitroButton"));
		Assert.NotNull(Find("PauseButton"));
		float z = RCCCarControllerV2.Player.transform.position.z;
		Play.More("drive 100", "wait 3");
		// Three seconds at 100 km/h, about 27.8 m a second, is about 83 m at full speed, so a gain
		// of over 50 leaves room for speeding up.
		Assert.True(RCCCarControllerV2.Player.transform.position.z > z + 50);
		Play.More("drive 150", "wait 10");
		Assert.NotNull(Find("LevelCompletePanel"));
	}

	[Fact]
	public void DrivingToTheEndingPointCompletesLevelOneAndShares()
	{
		// A speed between two whole numbers fills the bar at its band's pace.
		Play.Driving("drive 100.5", "wait 3");
		Assert.InRange(Find("CheckpointBar").GetComponent<Slider>().value, 0, 0.1f);

		string output = Play.Driving("drive 100", "wait 6", "drive 150", "wait 2.7");
		Assert.Contains("WTF Game Complete", output);
		Assert.InRange(Find("CheckpointBar").GetComponent<Slider>().value, 0.839f, 0.85f);
		Assert.InRange(Find("EndingPoint").transform.position.z - RCCCarControllerV2.Player.transform.position.z, 145, 150);
		output = Play.More("wait 6.9");
		Assert.Equal(1, PlayerPrefs.GetInt("Car2"));
		Assert.Equal(1, PlayerPrefs.GetInt("WhichLevel1"));
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Find("LevelCompletePanel"));
		Assert.Null(Find("NitroButton"));
		Assert.EndsWith("Advertisement: IsReady False\nAdmob: isInterstitialReady False\nHZVideoAd: IsAvailable False\nHZInterstitialAd: IsAvailable False\nAdsManager: ShowStartApp", output.Trim().Replace("\r", ""));
		// The score text shows the saved Points cast to int, which drops any fraction: 1234.9
		// shows as 1234.
		Assert.Equal("Score: " + (int)PlayerPrefs.GetFloat("Points"), Find("TotalCoins").GetComponent<Text>().text);

		output = Play.More("click ShareButton");
		// Share writes exactly one PNG under the persistent data path and logs an Android send
		// intent started through startActivity.
		Assert.Single(Directory.GetFiles(Application.persistentDataPath, "*.png"));
		Assert.Contains("setAction(android.content.Intent.ACTION_SEND)", output);
		Assert.Contains("startActivity(android.content.Intent)", output);
		Assert.Null(Find("ShareImage"));
		Assert.Equal(1, Find("Next").GetComponent<Image>().color.a);

		// Next is clicked on the panel that is already open; every other button first replays
		// LevelOneCompletePath, because the click before has left the scene.
		foreach ((string button, string scene) in new[] { ("Next", "MainMenu"), ("MainMenu", "Loading"), ("LevelSelection", "LevelSelection"), ("Retry", "Level") })
		{
			if (button != "Next") Play.Run(Play.LevelOneCompletePath);
			Play.More("click " + button);
			Assert.Equal(scene, Application.loadedLevelName);
		}
	}

	[Fact]
	public void PauseSettingsLightsAndTheKeys()
	{
		string output = Play.Driving("click PauseButton");
		Assert.Contains("AdsManager: ShowStartApp", output);
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Find("PausePanel"));
		Assert.Null(Find("GamePanel"));
		Play.More("click Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(Find("GamePanel"));
		Assert.Null(Find("PausePanel"));

		RCCCarControllerV2 car = RCCCarControllerV2.Player.GetComponent<RCCCarControllerV2>();
		Play.More("click SettingButton");
		Assert.Equal("SeetingPanelAnimation", Find("SettingPanel").GetComponent<Animator>().state);
		Play.More("click SteeringControl");
		Assert.True(car.steeringWheelControl);
		Assert.Null(Find("SettingCanvas"));
		Play.More("wait 2.1");
		Assert.False(car.steeringWheelControl);
		Assert.Equal(1, Time.timeScale);
		Play.More("click SettingButton");
		Image light = Find("LightButton").GetComponent<Image>();
		Play.More("click LightButton");
		Assert.Equal("LightOn", light.sprite.name);
		Assert.Null(Find("Lights"));
		Assert.Null(Find("SettingPanel"));
		Play.More("wait 2.1");
		Assert.Equal(0, Time.timeScale);

		Play.More("click PauseButton", "click Retry");
		Assert.NotNull(Find("ControlPanel"));
		Assert.NotNull(Find("Lights"));
		Play.More("press G");
		Assert.NotNull(Find("QuitPanel"));
		Play.More("press C");
		Assert.NotNull(Find("LevelCompletePanel"));
		Assert.Null(Find("RCCCanvas"));
		Play.More("press Escape");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
