/*
 * Runs the "Level" scene through Play's command scripts and checks its scenery, briefing, control
 * choice, countdown, scoring, traffic, horn, nitro, cameras, the step to level two and endless
 * mode. ToLevel and Driving each start a new player and a new run, while Play.More keeps typing
 * into that same run, so each assertion sees everything done before it. Checks read objects found
 * by name, static fields of the game's classes, PlayerPrefs, and the text the game printed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	static string ToLevel(params string[] more) { return Play.ToLevel(more); }
	static string Driving(params string[] more) { return Play.Driving(more); }

	static GameObject Find(string name) { return GameObject.Find(name); }
	/// <summary>
	/// Throws if no object of that name is found, so only ask about images that are showing.
	/// </summary>
	static bool Enabled(string image) { return Find(image).GetComponent<Image>().enabled; }

	[Fact]
	public void LevelOneSetsItsSceneryAndTypesTheBriefing()
	{
		// The first wait lets the scene start; a further second gives the briefing time to type
		// its first words.
		ToLevel("wait 0.1", "click ButtonControl", "wait 1");
		Assert.Equal("Day_Skybox", RenderSettings.skybox.name);
		Assert.NotNull(Find("GreenEnvironment"));
		Assert.Null(Find("DesertEnvironment"));
		Assert.NotNull(Find("Checkpoint1"));
		Assert.True(MovingCarAccordingToPlayer.Easy);
		Assert.NotNull(Find("LevelPoint1"));
		Assert.Null(Find("LevelPoint2"));
		Assert.Null(Find("GameOverPanel"));
		GUIText briefing = Find("Briefing").GetComponent<GUIText>();
		Assert.Equal("Our mission", briefing.text);
		// The briefing keeps typing, so a second later its text has grown.
		Play.More("wait 1");
		Assert.Equal("Our mission in this", briefing.text);
	}

	[Fact]
	public void TheControlChoiceAndTheTapStartTheCountdown()
	{
		// Before a control is chosen the game is paused with a time scale of 0.
		string output = ToLevel("wait 0.1");
		Assert.Contains("AdsManager: ShowBannerAtTop", output);
		Assert.Equal(0, Time.timeScale);
		Play.More("click TiltControl");
		Assert.Equal(1, Time.timeScale);
		Assert.True(RCCCarControllerV2.Player.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer);
		Assert.Null(Find("ControlPanel"));
		Assert.NotNull(Find("GamePanel"));
		Assert.Null(Find("CountDownCanvas"));
		Assert.False(Enabled("Gas"));
		Assert.True(RCCCarControllerV2.Player.GetComponent<Rigidbody>().isKinematic);
		// The tap frees the car, since its body stops being kinematic, and shows the gas pedal.
		output = Play.More("tap TapToStart");
		Assert.False(RCCCarControllerV2.Player.GetComponent<Rigidbody>().isKinematic);
		Assert.True(Enabled("Gas"));
		Assert.False(Enabled("Handbrake"));
		Assert.Null(Find("NitroButton"));
		// Each "show" adds a dump of the screen, so the output holds every countdown text in turn;
		// the waits add up to 3.2 seconds.
		output += Play.More("wait 0.5", "show", "wait 1", "show", "wait 1", "show", "wait 0.7", "show");
		// The (.|\n)* gaps span lines, so this only asks for the order: each voice, then its
		// number, from 3 down to GO.
		Assert.Matches("Voice1(.|\n)*CountDown: text \"3\"(.|\n)*Voice2(.|\n)*text \"2\"(.|\n)*Voice3(.|\n)*text \"1\"(.|\n)*Voice4(.|\n)*CountDown: text \"GO\"", output);
		Assert.True(Enabled("Handbrake"));
		Assert.NotNull(Find("NitroButton"));
		Assert.NotNull(Find("CheckpointBar"));
	}

	[Fact]
	public void SpeedAndNearPassesScore()
	{
		Driving("drive 130", "wait 2");
		Assert.InRange(PlayerPrefs.GetFloat("Points"), 45, 56);
		// Driving starts a new player, so Points holds only this run's pass, not the earlier 45 to
		// 56.
		string output = Driving("drive 100", "wait 3", "show");
		Assert.Contains("PointText: text \"+14.21\"", output);
		Assert.Equal(14.21f, PlayerPrefs.GetFloat("Points"));
		output = Play.More("wait 1.5", "show");
		Assert.Contains("Score: text \"12\"", output);
		Assert.Contains("Sound: Score", output);
		Assert.Equal("ScoreAnim", Find("ScorePanel").GetComponent<Animator>().state);

		// A pass at 70 km/h or below earns nothing.
		Assert.DoesNotContain("PointText: text \"+", Driving("drive 65", "wait 7", "show"));
		// Points stays 0 because the run is new and the slow pass added nothing.
		Assert.Equal(0, PlayerPrefs.GetFloat("Points"));

		// A saved score gains only the pass's bonus.
		Play.RunSaved(() => PlayerPrefs.SetFloat("Points", 25), Play.Then(Play.DrivingPath, "drive 100", "wait 3"));
		Assert.Equal(25 + 14.21f, PlayerPrefs.GetFloat("Points"));
	}

	[Fact]
	public void TrafficIsSpreadPromptedAndMovedAheadWhenPassed()
	{
		ToLevel("wait 0.1");
		GameObject[] cars = IndicatorAfterSomeTime.CarsStatic;
		// The count of distinct z values equals the count of cars only when no two cars share a z.
		Assert.Equal(cars.Length, cars.Select(c => c.transform.position.z).Distinct().Count());
		// Every car sits either 1.99 or 6.08 from the centre line, on one side or the other.
		Assert.All(cars, c => Assert.Contains(System.Math.Abs(c.transform.position.x), new[] { 1.99f, 6.08f }));
		Assert.False(Find("PathCar").GetComponent<PathFollow>().enabled);
		// The 3.1 seconds cover the countdown; four seconds at 100 then carry the player past the
		// first car.
		Play.More("click ButtonControl", "tap TapToStart", "wait 3.1", "drive 100", "wait 4");
		float leading = cars.Max(c => c.transform.position.z);
		// The passed car must now lie between 95 and 105 beyond the farthest car in CarsStatic.
		Assert.InRange(Find("TrafficCar1").transform.position.z, leading + 95, leading + 105);
		Assert.Contains(cars, c => c.GetComponent<Traffic>().Left || c.GetComponent<Traffic>().Right);
		Assert.True(Find("PathCar").GetComponent<PathFollow>().enabled);
		Assert.InRange(Find("PathCar").transform.position.x, -6, -1.99f);
	}

	[Fact]
	public void TheHornAsksTheCarAheadToChangeLaneAndFlashesTheHeadlight()
	{
		// 3.4 seconds at 100 puts TrafficCar2 right ahead when the horn sounds.
		string output = Driving("drive 100", "wait 3.4", "click HornButton", "wait 0.3");
		Assert.Contains("Sound: Horn", output);
		Traffic ahead = Find("TrafficCar2").GetComponent<Traffic>();
		Assert.True(ahead.ChangePath && ahead.Right);
		Assert.NotNull(Find("HeadLight"));
		// The headlight lasts under 1.4 seconds from the horn.
		Play.More("wait 1.1");
		Assert.Null(Find("HeadLight"));
	}

	[Fact]
	public void NitroFillsItsGaugeAndTurnsOffWhenFull()
	{
		// After 2.5 seconds of nitro the gauge is about half full.
		Driving("click NitroButton", "wait 2.5");
		Image gauge = Find("NitroFill").GetComponent<Image>();
		Assert.InRange(gauge.fillAmount, 0.45f, 0.55f);
		Assert.NotNull(Find("Nitro"));
		Assert.NotNull(Find("NitroSound"));
		Assert.True(Find("RCC_Camera").GetComponent<CameraFilterPack_Blur_Focus>().enabled);
		// At 5.1 seconds the nitro has ended by itself, with the gauge just short of full.
		Play.More("wait 2.6");
		Assert.Null(Find("Nitro"));
		Assert.Null(Find("NitroSound"));
		Assert.False(Find("RCC_Camera").GetComponent<CameraFilterPack_Blur_Focus>().enabled);
		Assert.InRange(gauge.fillAmount, 0.9f, 0.99f);
	}

	[Fact]
	public void TheChaseCameraFollowsAndChangeCameraStepsThroughFiveViews()
	{
		Driving("drive 130", "wait 1");
		Transform player = RCCCarControllerV2.Player.transform, chase = Find("RCCMainCamera").transform;
		// At 130 the chase camera holds about 10 behind and 5 above the player.
		Assert.InRange(player.position.z - chase.position.z, 9, 11);
		Assert.InRange(chase.position.y - player.position.y, 4, 6);
		Assert.InRange(chase.GetComponent<Camera>().fieldOfView, 64, 65);
		string view = "";
		foreach (string expected in new[] { "SteeringBodyCamera", "Engine_Camera", "FullBodyCamera", "SteeringCamera", "RCC_Camera" })
		{
			Play.More("click Camera");
			// Joins the names of the player's active child objects that carry a Camera, so the
			// check only passes when exactly one view is on.
			view = string.Join(",", player.Cast<Transform>().Where(t => t.gameObject.activeSelf && t.GetComponent<Camera>() != null).Select(t => t.name));
			Assert.Equal(expected, view);
		}
	}

	[Fact]
	public void AfterLevelOneTheSecondStagePlaysAsLevelTwo()
	{
		// Finishing level 1 stores a 1 in WhichLevel1, which unlocks stage 2.
		Play.Run(Play.LevelOneCompletePath);
		Assert.Equal(1, PlayerPrefs.GetInt("WhichLevel1"));
		// Continues the same run: Next, the 11-second loading, the mode, the now-open stage 2,
		// then car 1.
		Play.More("click Next", "wait 11", "click PlayButton", "click SnowButton", "click NextButton", "tap Stage2", "wait 0.5", "click SelectButton", "wait 0.1");
		Assert.Equal("Level", Application.loadedLevelName);
		Assert.NotNull(Find("LevelPoint2"));
		Assert.Null(Find("LevelPoint1"));
		Assert.Equal("Snow_Skybox", RenderSettings.skybox.name);
	}

	[Fact]
	public void TheCarSoundGoesOffASecondIntoTheRun()
	{
		ToLevel("wait 0.1", "click ButtonControl");
		Assert.True(RCCCarControllerV2.RunSound);
		// The engine sound goes off 1.1 seconds after the control choice.
		Assert.Contains("engine sound off", Play.More("wait 1.1"));
		Assert.False(RCCCarControllerV2.RunSound);
	}

	// Endless opens after five levels; WhichLevel1 is written as EndingPoint writes it (a last resort).
	[Fact]
	public void EndlessModeHasNoEndingPointAndMovesTheNextRoadAhead()
	{
		Play.RunSaved(() => PlayerPrefs.SetInt("WhichLevel1", 5), "wait 11", "click PlayButton", "click EndlessButton1", "click NextButton", "click SelectButton",
			"wait 0.1", "click ButtonControl", "tap TapToStart", "wait 3.1");
		Assert.NotNull(Find("EndlessEnvironment"));
		Assert.Null(Find("GreenEnvironment"));
		Assert.Null(Find("EndingPoint"));
		Assert.Null(Find("CheckpointBar"));
		// The road piece starts at 480 and is moved to 960 once the player has driven past it.
		Assert.Equal(480, Find("Green-2").transform.position.z);
		for (int i = 0; i < 4; i++) Play.More("drive 100", "wait 6");
		Assert.InRange(RCCCarControllerV2.Player.transform.position.z, 500, 960);
		Assert.Equal(960, Find("Green").transform.position.z);

		// With each way repeated three times, the count steps back below the first way after the last one wraps.
		Waygenerator.HowManyTimeRepeatStatic = 3;
		for (int i = 0; i < 9; i++) Play.More("drive 100", "wait 6");
		Assert.InRange(RCCCarControllerV2.Player.transform.position.z, 1940, 2420);
		// Nine more drives carry the player past 1940, and the road piece has moved on to 2400.
		Assert.Equal(2400, Find("Green-2").transform.position.z);
	}
}
