// The host's builder of the scene "MainMenu".
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// Builds the canvases, then the loading panel, the menus and the level select, and wires
	/// buttons to method groups or lambdas of scripts created here.
	/// </summary>
	static void MainMenu()
	{
		Host.Sounds();

		// "Canvas" is the main canvas; it and the level select wake before the level select's
		// back button, whose Awake clears the flag that they read (BackButtonAccordingToScene.EnableSelectLevel).
		GameObject canvas = Host.Obj("Canvas");
		canvas.AddComponent<DisableEnableAccordingToBackButton>();
		GameObject levelSelection = Host.Obj("SelectLevelPanel");
		// Both canvases carry the same script, the main canvas and the level select.
		levelSelection.AddComponent<DisableEnableAccordingToBackButton>();
		ButtonScript menu = canvas.AddComponent<ButtonScript>();
		NextButtonIsPressed next = canvas.AddComponent<NextButtonIsPressed>();
		next.MainCanvas = canvas;
		next.LevelSelection = levelSelection;

		// The loading panel.
		GameObject loading = Host.Obj("LoadingPanel", canvas);
		// The main panel starts inactive while the loading panel starts active, and the slider's
		// script holds the main panel.
		GameObject mainPanel = Host.Obj("MainPanel", canvas, false);
		DisableLoadingPanel slider = Host.Obj("Slider", loading).AddComponent<DisableLoadingPanel>();
		slider.gameObject.AddComponent<Slider>();
		slider.MainMenu = mainPanel;
		slider.Tyre = Host.Obj("Tyre", loading);
		slider.Tyre.AddComponent<RotationForTyreAtLoading>();
		GameObject bar = Host.Obj("LoadingBar", loading);
		LoadingBar barScript = bar.AddComponent<LoadingBar>();
		// The loading bar's Image is on the same object as its LoadingBar script.
		barScript.loadingbar = bar.AddComponent<Image>();
		barScript.speed = 0.1f;
		Host.Obj("LoadingDot", loading).AddComponent<Loading_Dot_Animation>();
		GameObject tip = Host.Obj("LoadingText", loading);
		tip.AddComponent<Text>();
		tip.AddComponent<RandomTextAtLoading>();

		// The main menu and the mode panel.
		GameObject mode = Host.Obj("ModePanel", canvas, false);
		GameObject selectPanel = Host.Obj("SelectPanel", canvas, false);
		GameObject snowPanel = Host.Obj("SnowPanel", selectPanel, false);
		menu.MainPanel = mainPanel;
		menu.Mode = mode;
		// Mode and CanvasObj both point to the mode panel.
		menu.CanvasObj = mode;
		menu.SelectPanel = selectPanel;
		menu.SnowPanel = snowPanel;
		menu.HillPanel = Host.Obj("HillPanel", selectPanel, false);
		menu.RCCCanvas = Host.Obj("RCCCanvas", canvas, false);
		menu.LoadingImage = Host.Obj("LoadingImage", canvas);
		// These are Sprites for ButtonScript; EndlessLockLogic gets Textures of the same names
		// further down.
		menu.LookTexture = Host.Sprite("Lock");
		menu.EnableTexture = Host.Sprite("Endless");
		NewBehaviourScript animations = mainPanel.AddComponent<NewBehaviourScript>();
		animations.PlayButton = Host.Button("PlayButton", menu.PlayButton, mainPanel);
		// Each click calls the ButtonScript method first, then the animation method.
		animations.RateUs = Host.Button("RateUsButton", () => { menu.RateUsButton(); animations.RateUsFunc(); }, mainPanel);
		animations.Quit = Host.Button("Quit", () => { menu.Quit(); animations.QuitFunc(); }, mainPanel);
		foreach (GameObject g in new[] { animations.PlayButton, animations.RateUs, animations.Quit })
			g.AddComponent<Animator>().enabled = false;
		Host.Button("ShopButton", menu.ShopButton, mainPanel);
		Host.Button("MoreButton", menu.MoreButton, mainPanel);
		Host.Button("PakistaniTruckButton", menu.Pakistani_Truck_Add, mainPanel);
		Host.Button("DriveArmyTruckButton", menu.DriveArmy_Truck_Add, mainPanel);
		menu.RemoveAddObj = Host.Button("RemoveAdds", menu.RemoveAdds, mainPanel);
		GameObject coins = Host.Obj("TotalCoins", mainPanel);
		coins.AddComponent<Text>();
		coins.AddComponent<TotalCoins>();
		GameObject title = Host.Obj("Text", mainPanel);
		title.AddComponent<GUIText>().text = "Main Menu";
		title.AddComponent<GUITextSize>();
		Host.Button("SnowButton", menu.SnowButton, mode);
		Host.Button("HillButton", menu.HillButton, mode);
		// The object is named "EndlessButton1", not "EndlessButton", and gets an Image.
		menu.EndlessButton = Host.Button("EndlessButton1", menu.EndlessButton1, mode);
		menu.EndlessButton.AddComponent<Image>();
		Host.Button("ModeBackButton", menu.ModeBackButton, mode);
		GameObject endlessLock = Host.Obj("EndlessLock", mode);
		// The lock's GUITexture starts without a texture at viewport (0.9, 0.9).
		Host.GuiTexture(endlessLock, 0.9f, 0.9f, null);
		EndlessLockLogic lockLogic = endlessLock.AddComponent<EndlessLockLogic>();
		lockLogic.LookTexture = Host.Tex("Lock");
		lockLogic.EnableTexture = Host.Tex("Endless");

		// Next opens the level select; its back button returns to the main panel.
		Host.Button("NextButton", canvas.AddComponent<MenuButtons>().NextButton, snowPanel);
		GameObject back = Host.Obj("BackButton", levelSelection);
		// The back button's texture sits at viewport (0.08, 0.9) on the level select.
		Host.GuiTexture(back, 0.08f, 0.9f, Host.Tex("Back"));
		BackButtonAccordingToScene backScript = back.AddComponent<BackButtonAccordingToScene>();
		// Only SelectLevel_To_Main is set, and the script receives the four objects it switches
		// between.
		backScript.SelectLevel_To_Main = true;
		backScript.MainCanvas = canvas;
		backScript.Loading = loading;
		backScript.MainPanel = mainPanel;
		backScript.SelectLevelPanel = levelSelection;

		// Eight stages on "Carrier", kept enabled by EnableStagesScript.
		GameObject carrier = Host.Obj("Carrier", levelSelection);
		levelSelection.AddComponent<EnableStagesScript>().EnableScript = carrier;
		StagesEnables1 stages = carrier.AddComponent<StagesEnables1>();
		stages.LookTexture = Host.Tex("Lock");
		stages.StagesObjects = new Transform[8];
		stages.StageTexture = new Texture[8];
		for (int i = 0; i < 8; i++)
		{
			GameObject stage = Host.Obj("Stage" + (i + 1), carrier);
			stages.StageTexture[i] = Host.Tex("Stage" + (i + 1));
			// Stages form four columns and two rows: Stage1 at (0.2, 0.6), Stage4 at (0.8, 0.6),
			// Stage5 at (0.2, 0.3), Stage8 at (0.8, 0.3). Each starts showing the lock texture,
			// and its own texture is held in StageTexture.
			Host.GuiTexture(stage, 0.2f + 0.2f * (i % 4), 0.6f - 0.3f * (i / 4), stages.LookTexture);
			// Each stage's Animator starts disabled.
			stage.AddComponent<Animator>().enabled = false;
			stages.StagesObjects[i] = stage.transform;
		}
		stages.Enable = Host.Obj("StageLoading", levelSelection);
		// StageLoading is given as Enable and StageTitle as Disable, both under the level select.
		stages.Disable = Host.Obj("StageTitle", levelSelection);
	}
}
