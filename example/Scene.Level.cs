// The host's builder of the scene "Level".
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// Builds the level's objects and wires the scripts to them, using four local helpers for Image
	/// objects, Image buttons, box colliders and local positions.
	/// </summary>
	static void Level()
	{
		GameObject Img(string name, GameObject parent, bool active = true) { GameObject g = Host.Obj(name, parent, active); g.AddComponent<Image>(); return g; }
		GameObject Btn(string name, GameObject parent, Action click) { GameObject g = Host.Button(name, click, parent); g.AddComponent<Image>(); return g; }
		// The box height is fixed at 2; x and z are its width and depth, and the object is
		// returned so calls can be chained.
		GameObject Box(GameObject g, float x, float z, bool trigger) { BoxCollider b = g.AddComponent<BoxCollider>(); b.size = new Vector3(x, 2, z); b.isTrigger = trigger; return g; }
		// Sets localPosition, which for an object without a parent is its world position.
		GameObject At(GameObject g, float x, float y, float z) { g.transform.localPosition = new Vector3(x, y, z); return g; }

		Host.Sounds();

		// The level's setup. LevelManager starts before ButtonScript and CountDown3To1, whose pause
		// is the time scale that stands; the traffic manager starts before the endless road's triggers.
		LevelManager level = Host.Obj("LevelManager").AddComponent<LevelManager>();
		IndicatorAfterSomeTime indicator = Host.Obj("TrafficManager").AddComponent<IndicatorAfterSomeTime>();
		GameObject environment = Host.Obj("Environment");
		// All four environments start inactive.
		level.GreenEnvironment = Host.Obj("GreenEnvironment", environment, false);
		level.DesertEnvironment = Host.Obj("DesertEnvironment", environment, false);
		level.SnowEnvironment = Host.Obj("SnowEnvironment", environment, false);
		level.EndlessEnvironment = Host.Obj("EndlessEnvironment", environment, false);
		foreach (GameObject e in new[] { level.GreenEnvironment, level.DesertEnvironment, level.SnowEnvironment, level.EndlessEnvironment })
			e.AddComponent<MeshCombiner>();
		GameObject city = Host.Obj("CityEnvironment", environment, false);
		level.DirectionLight = Host.Obj("Directional Light", environment);
		level.DirectionLight.AddComponent<Light>();
		level.DirectionLight.AddComponent<NullParent>();
		level.SnowParticles = new[] { Host.Obj("SnowParticles", environment, false) };
		level.RainParticles = new[] { Host.Obj("RainParticles", environment, false) };
		level.Day_Skybox = Host.Mat("Day_Skybox");
		level.Raining_Skybox = Host.Mat("Raining_Skybox");
		level.Snow_Skybox = Host.Mat("Snow_Skybox");
		level.Desert_Skybox = Host.Mat("Desert_Skybox");
		// The finish trigger stands at z 5000, 20 wide and 2 deep.
		level.EndingPointObj = Box(Host.Obj("EndingPoint", 0, 1.17f, 5000), 20, 2, true);
		level.EndingPointObj.AddComponent<EndingPoint>();
		// The six checkpoints start inactive; their CheckpointSystem scripts are added further
		// down, after the checkpoint bar exists.
		level.LevelsCheckpoint = new GameObject[6];
		for (int i = 0; i < 6; i++)
			level.LevelsCheckpoint[i] = Host.Obj("Checkpoint" + (i + 1), environment, false);
		// Box(1, 20) makes a trigger 1 wide and 20 long, placed at x 3.2 and z 60.
		At(Box(Host.Obj("Wall"), 1, 20, true), 3.2f, 1.17f, 60).AddComponent<WallCollisionWithPlayer>();

		// The endless road: entering a segment's trigger moves the next segment ahead.
		string[] ways = { "Green", "Green-2" };
		GameObject[] segments = new GameObject[ways.Length];
		for (int i = 0; i < ways.Length; i++)
		{
			// Segments start 480 apart (z 0 and z 480), and each trigger sits 20 into its segment,
			// at world z 20 and 500.
			segments[i] = At(Host.Obj(ways[i], level.EndlessEnvironment), 0, 0, 480 * i);
			// Every trigger gets the same segments array, so each one sees both segments.
			At(Box(Host.Obj("RoadTrigger", segments[i]), 20, 2, true), 0, 1.17f, 20).AddComponent<Waygenerator>().Ways = segments;
		}

		// The score, popup and crash image that each player car's GUITEXTEFFECT shows.
		GameObject canvas = Host.Obj("Canvas");
		// The game panel starts inactive, and the score, crash image and controls below are its
		// children.
		GameObject game = Host.Obj("GamePanel", canvas, false);
		GameObject scorePanel = Host.Obj("ScorePanel", game);
		scorePanel.AddComponent<Animator>();
		Text score = Host.Obj("Score", scorePanel).AddComponent<Text>();
		score.gameObject.AddComponent<ScoreAtSpeed>();
		Host.Obj("ScoreGlow", score.gameObject, false);
		GameObject crashImage = Img("CrashImage", game, false);
		// The point text has no parent, unlike the score under the game panel.
		GameObject pointText = Host.Obj("PointText");
		pointText.AddComponent<GUIText>();

		// The ten player cars: only the chosen and owned one is active, named and tagged "Player".
		// Children 0 to 4 are ContinueHandling's parts: Chassis, Wheel Colliders, Wheel Transforms, Lights, Horn.
		ContinueHandling parts = Host.Obj("ContinueHandling").AddComponent<ContinueHandling>();
		NitroButton_Manager nitro = Host.Obj("NitroButton", game).AddComponent<NitroButton_Manager>();
		CameraViewHandlingButton views = Host.Obj("CameraViewHandler").AddComponent<CameraViewHandlingButton>();
		string[] viewNames = { "RCC_Camera", "SteeringBodyCamera", "Engine_Camera", "FullBodyCamera", "SteeringCamera" };
		GameObject[] cars = new GameObject[10], lights = new GameObject[10];
		GameObject[][] carViews = new GameObject[10][];
		for (int n = 1; n <= 10; n++)
		{
			// A car is chosen only if its PlayerPrefs "CarN" is non-zero and
			// SelectCar.SelectChingchiValue equals n, so at most one car qualifies; with neither,
			// no car is active or named "Player".
			bool chosen = PlayerPrefs.GetInt("Car" + n) != 0 && SelectCar.SelectChingchiValue == n;
			GameObject car = cars[n - 1] = Host.Obj(chosen ? "Player" : "Car" + n);
			if (chosen) car.tag = "Player";
			car.AddComponent<Rigidbody>();
			// Player cars get a solid collider 1.8 wide and 4 long, unlike the trigger boxes of
			// traffic.
			Box(car, 1.8f, 4, false);
			car.AddComponent<RCCCarControllerV2>();
			GUITEXTEFFECT effect = car.AddComponent<GUITEXTEFFECT>();
			effect.TextForScore = score;
			effect.CrashImgage = crashImage;
			effect.GuiTextGameObject = pointText;
			effect.Speed = 10;
			GameObject chassis = Host.Obj("Chassis", car), colliders = Host.Obj("Wheel Colliders", car), wheels = Host.Obj("Wheel Transforms", car);
			lights[n - 1] = Host.Obj("Lights", car);
			// The horn sits 2.873 ahead of the car's origin, with its ray-cast point a further 0.2
			// ahead.
			Horn horn = At(Host.Obj("Horn", car), 0, 0, 2.873f).AddComponent<Horn>();
			horn.HeadLight = Host.Obj("HeadLight", horn.gameObject, false);
			horn.RayCastObj = new[] { At(Host.Obj("RayCast", horn.gameObject), 0, 0, 0.2f) };
			// The array order fixes the index each part has in ContinueHandling's CarN field.
			Host.Set(parts, "Car" + n, new[] { chassis, colliders, wheels, lights[n - 1], horn.gameObject });
			Host.Obj("FrontWheelCollider", colliders);
			GameObject wheel = Host.Obj("FrontWheel", wheels);
			// Handle, tyre and mudguard all follow the same FrontWheel transform.
			Host.Obj("FrontHandle", chassis).AddComponent<TyreRotation>().Tyre = wheel;
			Host.Obj("Tyre", chassis).AddComponent<TyreRotation>().Tyre = wheel;
			Host.Obj("Mudguard", chassis).AddComponent<TyreRotation1>().Tyre = wheel;
			Host.Set(nitro, "NitroObject_Car" + n, Host.Obj("Nitro", car, false));
			carViews[n - 1] = new GameObject[5];
			for (int v = 0; v < 5; v++)
			{
				// Only the first view (RCC_Camera) starts active on each car.
				GameObject view = carViews[n - 1][v] = Host.Obj(viewNames[v], car, v == 0);
				view.AddComponent<Camera>();
				view.AddComponent<CameraFilterPack_Blur_Focus>().enabled = false;
				view.AddComponent<CameraFilterPack_Color_GrayScale>().enabled = false;
				// Car 1's fields have no suffix and the others take their number: RCC_Camera for
				// car 1, RCC_Camera2 for car 2.
				Host.Set(views, viewNames[v] + (n == 1 ? "" : n.ToString()), view);
			}
			// All ten cars share one start position; the unchosen ones stay in the scene,
			// inactive.
			car.transform.position = new Vector3(1.99f, 1.17f, 0);
			car.SetActive(chosen);
		}

		// Traffic: two cars placed by hand (one in the lane beside the player, one ahead in its lane),
		// and four that IndicatorAfterSomeTime spreads over its z positions and the four lanes.
		GameObject continueBar = Img("ContinueBar", Host.Obj("ContinuePanel", canvas, false));
		GameObject[] traffic = new GameObject[6];
		for (int i = 0; i < traffic.Length; i++)
		{
			// Traffic boxes are triggers tagged "TrafficCar".
			GameObject car = traffic[i] = Box(Host.Obj("TrafficCar" + (i + 1)), 1.8f, 4, true);
			car.tag = "TrafficCar";
			// Rotation is frozen on the traffic bodies.
			car.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
			car.AddComponent<Traffic>().RefilContinueBar = continueBar;
			CrashBehaviour crash = car.AddComponent<CrashBehaviour>();
			MovingCarAccordingToPlayer moving = car.AddComponent<MovingCarAccordingToPlayer>();
			car.AddComponent<CanTurnLeftOrRight>();
			moving.CarBody = Host.Obj("Body", car);
			moving.CarBody.AddComponent<MeshRenderer>();
			moving.CityEnviroment = city;
			crash.CarMeshes = new[] { moving.CarBody };
			crash.IndicatorOn = Host.Mat("BrakeOn");
			crash.IndicatorDefault = Host.Mat("BrakeOff");
			// Both brake lights sit 2 units behind the car's centre, 0.7 to each side.
			crash.LeftBrakeObj = At(Host.Obj("LeftBrake", car), -0.7f, 0, -2);
			crash.RightBrakeObj = At(Host.Obj("RightBrake", car), 0.7f, 0, -2);
			foreach (GameObject brake in new[] { crash.LeftBrakeObj, crash.RightBrakeObj })
			{
				brake.AddComponent<MeshRenderer>();
				brake.AddComponent<ChangingMeshBackLight_Color>().Red = true;
				Host.Obj("Glow", brake, false);
			}
			GameObject nearPoints = Host.Obj("NearPoints", car);
			moving.NearPoint = new GameObject[2];
			for (int side = 0; side < 2; side++)
			{
				// Each traffic car has a trigger 3 units to its left and one 3 to its right,
				// tagged "Coins", each with TimerValue 15.
				GameObject point = moving.NearPoint[side] = At(Box(Host.Obj("NearPoint", nearPoints), 2, 4, true), side == 0 ? -3 : 3, 0, 0);
				point.tag = "Coins";
				point.AddComponent<NearPoint>().TimerValue = 15;
			}
			// Car 1 starts at (6.08, 1.17, 10), car 2 at (1.99, 1.17, 60), and cars 3 to 6 at
			// (1.99, 1.17, 0).
			car.transform.position = new Vector3(i == 0 ? 6.08f : 1.99f, 1.17f, i == 0 ? 10 : i == 1 ? 60 : 0);
		}
		// Only cars 3 to 6 are handed over, with six z values from 400 to 700 in steps of 60.
		indicator.Cars = new[] { traffic[2], traffic[3], traffic[4], traffic[5] };
		indicator.TransformPositions = new float[] { 400, 460, 520, 580, 640, 700 };
		indicator.Time = 5;

		// A waypoint car on the other side of the road, idle until a camera sees it; it starts with a lane change asked.
		PathFollow pathCar = Box(Host.Obj("PathCar"), 1.8f, 4, true).AddComponent<PathFollow>();
		// The renderer sits on the car itself, and its Body child stays inactive.
		pathCar.gameObject.AddComponent<MeshRenderer>();
		Host.Obj("Body", pathCar.gameObject, false);
		pathCar.LeftIndicator = At(Host.Obj("LeftIndicator", pathCar.gameObject), -0.8f, 0, 2).transform;
		pathCar.RightIndicator = At(Host.Obj("RightIndicator", pathCar.gameObject), 0.8f, 0, 2).transform;
		pathCar.LeftIndicator.gameObject.AddComponent<MeshRenderer>();
		pathCar.RightIndicator.gameObject.AddComponent<MeshRenderer>();
		pathCar.RoadTex = Host.Tex("IndicatorOn");
		pathCar.DefaultTex = Host.Tex("IndicatorOff");
		// The car starts with ChangePath already set.
		pathCar.ChangePath = true;
		Transform[] lanes = new Transform[2];
		for (int l = 0; l < 2; l++)
		{
			// The lanes have no parent, so their points' local positions are world positions.
			lanes[l] = Host.Obj(l == 0 ? "LeftLane2" : "RightLane2").transform;
			for (int k = 0; k < 8; k++)
				At(Host.Obj("Point", lanes[l].gameObject), l == 0 ? -6.08f : -1.99f, 1.17f, 1050 + 50 * k);
		}
		pathCar.PathFolder = lanes[0];
		pathCar.PathFolder2 = lanes[1];
		// The car starts on the first point of the left lane.
		pathCar.transform.position = new Vector3(-6.08f, 1.17f, 1050);

		// The chase camera follows the chosen, owned car.
		GameObject mainCamera = Host.Obj("RCCMainCamera", 1.99f, 5, -10);
		mainCamera.AddComponent<Camera>();
		RCCCarCamera chase = mainCamera.AddComponent<RCCCarCamera>();
		mainCamera.AddComponent<RCCCamManager>();
		mainCamera.AddComponent<RCCCarCameraConfig>();
		for (int n = 1; n <= 10; n++)
			Host.Set(chase, "Car" + n, cars[n - 1].transform);

		// The banner pause, the control choice, the tap to start and the countdown.
		ButtonScript buttons = canvas.AddComponent<ButtonScript>();
		PanelHandling panels = canvas.AddComponent<PanelHandling>();
		panels.Game = game;
		// Continue is the ContinuePanel, reached as the parent of the continue bar.
		panels.Continue = continueBar.transform.parent.gameObject;
		panels.Control = Host.Obj("ControlPanel", canvas);
		panels.Control.AddComponent<OffSound>();
		Host.Button("TiltControl", buttons.TiltControl, panels.Control);
		Host.Button("ButtonControl", buttons.ButtonControl, panels.Control);
		GameObject rcc = Host.Obj("RCCCanvas");
		List<GameObject> rccButtons = new List<GameObject>();
		foreach (string name in new[] { "Gas", "Brake", "Left", "Right", "Handbrake", "KMH", "RPM" })
			rccButtons.Add(Img(name, rcc));
		// The camera button is the only one of the eight RCC controls with a click action; it
		// calls ButtonScript.Camera first, then switches the view.
		rccButtons.Add(Btn("Camera", rcc, () => { buttons.Camera(); views.ChangeCamera(); }));
		GameObject countDownCanvas = Host.Obj("CountDownCanvas");
		CountDown3To1 countDown = Host.Obj("CountDown", countDownCanvas).AddComponent<CountDown3To1>();
		countDown.txt = countDown.gameObject.AddComponent<Text>();
		countDown.Speed = 1;
		// The countdown receives all eight RCC controls.
		countDown.ButtonsForRCC = rccButtons.ToArray();
		GameObject start = Host.Obj("StartPanel", game);
		GameObject tap = Host.Obj("TapToStart", start);
		Host.GuiTexture(tap, 0.5f, 0.5f, Host.Tex("TapToStart"));
		EnableAndDisableCanvas tapToStart = tap.AddComponent<EnableAndDisableCanvas>();
		tapToStart.CanvasObj = new[] { rcc, countDownCanvas };
		// The tap-to-start script receives all ten cars, inactive ones included.
		tapToStart.Trucks = cars;
		GameObject briefing = Host.Obj("Briefing", start);
		briefing.AddComponent<GUIText>();
		briefing.AddComponent<TypeWriterEffectScript>();

		// The game panel's controls, hidden until the countdown's GO
		// (the last two stay hidden in endless mode).
		GameObject checkpointBar = Host.Obj("CheckpointBar", game);
		checkpointBar.AddComponent<Slider>();
		for (int i = 0; i < 6; i++)
		{
			CheckpointSystem checkpoint = level.LevelsCheckpoint[i].AddComponent<CheckpointSystem>();
			checkpoint.CheckpointBar = checkpointBar;
			checkpoint.EndingPoint = level.EndingPointObj;
			// Bar speeds fall with the checkpoint's number: 1000 for the first, 500 for the
			// second, about 166.67 for the sixth.
			checkpoint.BarSpeed = 1000f / (i + 1);
		}
		nitro.gameObject.AddComponent<Image>();
		// The nitro object already exists, so its UIButton is added directly instead of through
		// Host.Button.
		nitro.gameObject.AddComponent<UIButton>().onClick = nitro.NitroButtonIsPressed;
		nitro.NitroFill = Img("NitroFill", nitro.gameObject).GetComponent<Image>();
		nitro.NitroSound = Host.Obj("NitroSound", null, false);
		nitro.NitroSound.AddComponent<AudioSource>().clip = Host.Clip("Nitro");
		nitro.time = 5;
		HornButton hornButton = Host.Obj("HornButton", game).AddComponent<HornButton>();
		// A click sends a pointer down and then a pointer up in the same call, with null event
		// data.
		hornButton.gameObject.AddComponent<UIButton>().onClick = () => { hornButton.OnPointerDown(null); hornButton.OnPointerUp(null); };
		countDown.GameObjectsForDisabling = new[] { nitro.gameObject, hornButton.gameObject, Host.Button("PauseButton", buttons.Pause, game),
			Host.Button("SettingButton", buttons.SettingButton, game), scorePanel, Host.Obj("Speedometer", game), checkpointBar, Host.Obj("CheckpointFlag", game) };

		// The cameras' buttons, the settings canvas and the lights.
		buttons.CanvasObj = Host.Obj("SettingCanvas", null, false);
		GameObject settingPanel = Host.Obj("SettingPanel", buttons.CanvasObj);
		settingPanel.AddComponent<Animator>();
		Host.Button("SteeringControl", buttons.SteeringControl, settingPanel);
		// The light button also gets an Image, which the next lines give its sprite.
		buttons.LightButton = Btn("LightButton", settingPanel, buttons.TruckLight_On_Off);
		buttons.ClickTexture = Host.Sprite("LightOn");
		// The chained assignment gives DefaultTexture the "LightOff" sprite, and the button shows
		// that same sprite.
		buttons.LightButton.GetComponent<Image>().sprite = buttons.DefaultTexture = Host.Sprite("LightOff");
		buttons.RCCCanvas = rcc;
		buttons.TruckControllerScript = cars;
		buttons.TruckFrontLights = lights;
		buttons.NitroBugHandler = new[] { nitro.gameObject };
		// Only the first four cars' camera arrays are wired here.
		buttons.JapaneseCamera = carViews[0];
		buttons.RussianCamera = carViews[1];
		buttons.KrazCamera = carViews[2];
		buttons.MercedesCamera = carViews[3];

		// Continue, game over, level complete, pause and quit.
		continueBar.AddComponent<ContinueTime>().Speed = 1;
		Host.Button("RwardedVideoButton", buttons.RwardedVideoButton, panels.Continue);
		Host.Button("No", buttons.No, panels.Continue);
		Host.Button("ShowGameOver", buttons.ShowGameOver, panels.Continue);
		// Game over is created active, unlike the pause and level-complete panels.
		panels.GameOver = Host.Obj("GameOverPanel", canvas);
		buttons.AddTextObj = Host.Obj("AddText", panels.GameOver);
		buttons.AddTextObj.AddComponent<Text>();
		panels.Pause = Host.Obj("PausePanel", canvas, false);
		Host.Button("Resume", buttons.Resume, panels.Pause);
		panels.LevelComplete = Host.Obj("LevelCompletePanel", canvas, false);
		MultipleSharing share = panels.LevelComplete.AddComponent<MultipleSharing>();
		share.mensaje = "I completed a level!";
		List<GameObject> shared = new List<GameObject>();
		// Each completion button gets a Text child labelled with its own name.
		foreach ((string name, Action click) in new (string, Action)[] { ("Next", buttons.Next), ("LevelSelection", buttons.LevelSelection), ("MainMenu", buttons.MainMenu), ("Retry", buttons.Retry) })
		{
			shared.Add(Btn(name, panels.LevelComplete, click));
			Host.Obj("Text", shared[shared.Count - 1]).AddComponent<Text>().text = name;
		}
		// Game over and pause each get their own Retry and MainMenu, so those names repeat across
		// panels.
		foreach (GameObject panel in new[] { panels.GameOver, panels.Pause })
		{
			Host.Button("Retry", buttons.Retry, panel);
			Host.Button("MainMenu", buttons.MainMenu, panel);
		}
		share.Buttons = shared.ToArray();
		// buttonShare holds the Image of the share button, not the button's object.
		share.buttonShare = Btn("ShareButton", panels.LevelComplete, share.ButtonShare).GetComponent<Image>();
		share.ButtonImage = Host.Obj("ShareImage", panels.LevelComplete, false);
		Host.Obj("TotalCoins", panels.LevelComplete).AddComponent<Text>().gameObject.AddComponent<TotalCoins>();
		CanvasHandler screens = canvas.AddComponent<CanvasHandler>();
		screens.GameComplete = panels.LevelComplete;
		screens.GameOver = panels.GameOver;
		screens.Quit = Host.Obj("QuitPanel", canvas, false);
		screens.Setting = settingPanel;
		// Game panel and RCC canvas are the two canvases handed over for disabling.
		screens.CanvasesWhichYouWantToDisable = new[] { game, rcc };

		// The level points; LevelsHandler also hides game over.
		GameObject levelPoints = Host.Obj("LevelPoints");
		LevelsHandler levels = Host.Obj("LevelsHandler", levelPoints).AddComponent<LevelsHandler>();
		levels.GameOver = panels.GameOver;
		levels.Level_Points = new GameObject[8];
		for (int i = 0; i < 8; i++)
			Host.Obj("Point", levels.Level_Points[i] = Host.Obj("LevelPoint" + (i + 1), levelPoints));
	}
}
