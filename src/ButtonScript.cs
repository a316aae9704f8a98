/*
 * Handles the game's UI buttons across scenes: menu and mode navigation, pause and resume, control
 * schemes, headlights, camera cycling, and the ad and continue flow. State is shared mostly
 * through PlayerPrefs keys such as Banner, remove_adds, Snow, Hill, StartApp, Car and Car1 to
 * Car4, and through static flags like RCCCarControllerV2.RunSound, CanvasHandler.Setting_bool and
 * Mode_Snow. On the rewarded path, RwardedVideoButton shows a Unity Ads video with
 * HandleShowResult as its callback. A finished video leads to ContinueGame, which rebuilds and
 * re-enables the player car and starts a countdown; a skipped or failed one shows a short message
 * and the game-over panel. Time.timeScale is the pause switch: Pause sets it to 0, while Resume,
 * Retry and the control-scheme buttons set it back to 1.
 */
using UnityEngine;
using admob;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Heyzap;

public class ButtonScript : MonoBehaviour
{
	/// <summary>
	/// EndlessButton1 compares the button's current sprite with EnableTexture by reference, so the
	/// sprite Awake assigns is what decides whether endless mode is unlocked.
	/// </summary>
	public Sprite LookTexture, EnableTexture;
	public GameObject EndlessButton;

	public static bool SnowPanelS, HillPanelS;
	/// <summary>
	/// Set true by PlayButton and reset to false in every Awake, so it stays true only until the
	/// next scene with this script loads.
	/// </summary>
	public static bool ShowStartApp;

	//UI Canvas
	public GameObject CanvasObj;
	public GameObject SnowPanel;
	public GameObject HillPanel;
	public GameObject MainPanel, SelectPanel;
	public GameObject RCCCanvas;
	public GameObject SettingPanel;
	public GameObject QuitCanvas;
	public GameObject Mode;
	public GameObject LoadingImage;
	/// <summary>
	/// Static, so it survives scene loads. Only SnowButton sets it true; EndlessButton1 and
	/// HillButton clear it.
	/// </summary>
	public static bool Mode_Snow = false;

	public GameObject RemoveAddObj;
	public GameObject AddTextObj;


	/// <summary>
	/// Exactly one of these five flags is true at a time, marking which of the five cameras per
	/// truck is active. Cam1 means element 0, Cam2 element 1, and so on; Camera() moves the flag
	/// one step forward and wraps from Cam5 back to Cam1.
	/// </summary>
	private bool Cam1 = true;
	private bool Cam2 = false;
	private bool Cam3 = false;
	private bool Cam4 = false;
	private bool Cam5 = false;
	/// <summary>
	/// The PlayerPrefs "Car" value 1 to 4 picks one of these four arrays. Camera() indexes elements
	/// 0 to 4 directly, so each array needs at least five entries.
	/// </summary>
	public GameObject[] JapaneseCamera;
	public GameObject[] RussianCamera;
	public GameObject[] KrazCamera;
	public GameObject[] MercedesCamera;

	/// <summary>
	/// Every element must carry an RCCCarControllerV2 component. SteeringControl and
	/// DisableRCCControlButton change all of them, not just the current player car.
	/// </summary>
	public GameObject[] TruckControllerScript;

	public GameObject[] TruckFrontLights;
	public GameObject LightButton;
	public Sprite ClickTexture, DefaultTexture;
	/// <summary>
	/// SettingButton clears this, and each control-scheme button sets it. PauseForSetting reads it
	/// two seconds after the settings button to decide whether to freeze time.
	/// </summary>
	private bool ControlButtonIsPressed = false;

	/// <summary>
	/// Filled in Awake and used by Pause as the second choice in its ad order.
	/// </summary>
	private Admob ad;


	//NitroBug
	public GameObject[] NitroBugHandler;


	/// <summary>
	/// Chooses between banner and no banner from saved flags, prepares the ad providers, and sets
	/// the endless button's locked or unlocked sprite on the main menu.
	/// </summary>
	void Awake()
	{
		//Banners
		if (PlayerPrefs.GetInt("Banner") == 1)
		{
			// A remove_adds value of 1 means the purchase was made, so no banner is shown even
			// when Banner is 1.
			if (PlayerPrefs.GetInt("remove_adds") != 1)
			{
				AdsManager.Instance.ShowBannerAtTop();
			}
			Time.timeScale = 0;
		}
		else
		{
			AdsManager.Instance.HideBanner();
		}


		// AddTextObj is optional per scene, and every use of it checks for null first.
		if (AddTextObj != null)
		{
			AddTextObj.gameObject.SetActive(false);
		}

		// Fetching the Heyzap video and interstitial here lets Pause's IsAvailable checks succeed
		// later without a delay.
		ad = Admob.Instance();
		HZVideoAd.fetch();
		HZInterstitialAd.fetch();

		if (Application.loadedLevelName == "MainMenu")
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install shows the locked
			// sprite. For example, WhichLevel1 = 4 keeps endless mode locked and 5 unlocks it.
			if (PlayerPrefs.GetInt("WhichLevel1") < 5)
			{
				EndlessButton.GetComponent<Image>().sprite = LookTexture;
			}
			else
			{
				EndlessButton.GetComponent<Image>().sprite = EnableTexture;
			}
		}

		ShowStartApp = false;
		Time.timeScale = 1;
	}

	// Use this for initialization
	void Start()
	{
		// Repeats the banner decision from Awake using the same Banner and remove_adds rules.
		if (PlayerPrefs.GetInt("Banner") == 1)
		{
			if (PlayerPrefs.GetInt("remove_adds") != 1)
			{
				AdsManager.Instance.ShowBannerAtTop();
			}
			Time.timeScale = 0;
		}
		else
		{
			AdsManager.Instance.HideBanner();
		}

		// Hides the loading overlay. HillButton and EndlessButton1 turn it back on just before
		// they load a new scene.
		if (LoadingImage != null)
		{
			LoadingImage.gameObject.SetActive(false);
		}
	}

	void Update()
	{
		// The Escape key, which is the Android back button, clears the Starta and StartApp flags
		// and returns to MainMenu from any scene that has this script.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			PlayerPrefs.SetInt("Starta", 0);
			PlayerPrefs.SetInt("StartApp", 0);
			Application.LoadLevel("MainMenu");
		}
	}

	/// <summary>
	/// Called only by name through Invoke, so renaming it silently breaks the two-second message
	/// timeout in HandleShowResult and RwardedVideoButton.
	/// </summary>
	void DisableText()
	{
		AddTextObj.gameObject.SetActive(false);
	}

	/// <summary>
	/// Stops the engine sound and swaps the Continue panel for the GameOver panel. No does exactly
	/// the same thing.
	/// </summary>
	public void ShowGameOver()
	{
		RCCCarControllerV2.RunSound = false;

		PanelHandling.Instance.Continue.gameObject.SetActive(false);
		PanelHandling.Instance.GameOver.gameObject.SetActive(true);
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();
	}

	/// <summary>
	/// Initialises billing and, only if billing reports it is initialised, requests the
	/// "remove_adds" product. If the remove_adds flag is nonzero afterwards, it hides the
	/// remove-ads button and banner and loads the Loading scene.
	/// </summary>
	public void RemoveAdds()
	{
		GameBillingManagerExample.init();

		bool initStatus = GameBillingManagerExample.isInited;

		if (initStatus == true)
		{
			GameBillingManagerExample.purchase("remove_adds");
			if (PlayerPrefs.GetInt("remove_adds") != 0)
			{
				
				RemoveAddObj.gameObject.SetActive(false);
				AdsManager.Instance.HideBanner();
				Application.LoadLevel("Loading");
			}
		}
	}

	//Rewarded_Ad Method
	private void HandleShowResult(ShowResult result)
	{
		// Unity Ads result callback registered in RwardedVideoButton; only a Finished result lets
		// the player continue.
		switch (result)
		{
		case ShowResult.Finished:
			ContinueGame();
			break;

		// A skip counts as a decline: a notice is shown for two seconds and the run ends on the
		// game-over panel.
		case ShowResult.Skipped:
			if (AddTextObj != null)
			{
				AddTextObj.gameObject.SetActive(true);

				Invoke("DisableText", 2f);
				AddTextObj.GetComponent<Text>().text = "YOU SKIPPED THE ADD";

				AddTextObj.gameObject.SetActive(true);
			}

			ShowGameOver();


			break;

		// A failed video is handled like a skip, but with a different message.
		case ShowResult.Failed:
			if (AddTextObj != null)
			{
				AddTextObj.gameObject.SetActive(true);

				Invoke("DisableText", 2f);
				AddTextObj.GetComponent<Text>().text = "SORRY ADD IS NOT AVAILABLE";

				AddTextObj.gameObject.SetActive(true);
			}
			ShowGameOver();


			break;
		}
	}

	/// <summary>
	/// The zone id "rewardedVideoZone" must match the zone configured for Unity Ads, or IsReady
	/// stays false and the player always gets the "not available" path.
	/// </summary>
	public void RwardedVideoButton()
	{
		Debug.Log(Advertisement.IsReady("rewardedVideoZone"));
		if (Advertisement.IsReady("rewardedVideoZone"))
		{
			// With ads removed, no video is shown, so there is no way to continue here. The player
			// is sent to game over with the same steps ShowGameOver uses.
			if (PlayerPrefs.GetInt("remove_adds") != 1)
			{
				var options = new ShowOptions { resultCallback = HandleShowResult };
				Advertisement.Show("rewardedVideoZone", options);
			}
			else
			{
				if (AddTextObj != null)
				{
					AddTextObj.gameObject.SetActive(true);

					Invoke("DisableText", 2f);
					AddTextObj.GetComponent<Text>().text = "SORRY ADD IS NOT AVAILABLE";

					AddTextObj.gameObject.SetActive(true);

					RCCCarControllerV2.RunSound = false;

					PanelHandling.Instance.Continue.gameObject.SetActive(false);
					PanelHandling.Instance.GameOver.gameObject.SetActive(true);
					SoundEffectsHelper.Instance.ButtonClickSoundEffect();
				}
			}
		}
		else
		{
			// No video is ready, so the player gets the same "not available" message and game
			// over.
			if (AddTextObj != null)
			{
				AddTextObj.gameObject.SetActive(true);

				Invoke("DisableText", 2f);
				AddTextObj.GetComponent<Text>().text = "SORRY ADD IS NOT AVAILABLE";

				AddTextObj.gameObject.SetActive(true);

				RCCCarControllerV2.RunSound = false;

				PanelHandling.Instance.Continue.gameObject.SetActive(false);
				PanelHandling.Instance.GameOver.gameObject.SetActive(true);
				SoundEffectsHelper.Instance.ButtonClickSoundEffect();
			}
		}
	}


	/// <summary>
	/// Revives the player after a rewarded video. It switches nitro off, resets the camera,
	/// restores the car's name and tag, reattaches and activates the selected car's parts, and
	/// zeroes the body parts' transforms. It then re-enables physics and control, swaps panels and
	/// starts the countdown.
	/// </summary>
	public void ContinueGame()
    {
		//Nitro Handling
		if (NitroButton_Manager.Instance != null)
        {
			// Nitro is switched off before the nitro object is hidden, so nitro is not still
			// active when the run resumes.
			NitroButton_Manager.Instance.NitroOff();
		}		

		NitroBugHandler[NitroBugHandler.Length - 1].gameObject.SetActive(false);


		//Time Scale
		Time.timeScale = 1;


		//Run Sound

		RCCCarControllerV2.RunSound = true;


        //Camera Handling
        GameObject cc = GameObject.Find("RCCMainCamera");
		// Puts the follow camera back at a fixed distance of 8 and height of 2.66.
		cc.GetComponent<RCCCarCamera>().distance = 8f;
		cc.GetComponent<RCCCarCamera>().height = 2.66f;


		//Car Name And Tag Handling
		RCCCarControllerV2.Player.gameObject.name = "Player";
		// Restores the name and tag "Player" so other code that finds the car by name or tag can
		// locate it again.
		RCCCarControllerV2.Player.gameObject.tag = "Player";

		Transform player = RCCCarControllerV2.Player.transform;


		//Enable Horn
		if (PlayerPrefs.GetInt("Car1") != 0)
		{
			// SelectCar.SelectChingchiValue 1 to 4 chooses which ContinueHandling array to use,
			// and only if the matching CarN pref is nonzero. Element 4 of that array is the horn,
			// which is activated here.
			if (SelectCar.SelectChingchiValue == 1)
			{
				ContinueHandling.Instance.Car1[4].gameObject.SetActive(true);
			}
		}
		if (PlayerPrefs.GetInt("Car2") != 0)
		{
			if (SelectCar.SelectChingchiValue == 2)
			{
				ContinueHandling.Instance.Car2[4].gameObject.SetActive(true);
			}
		}
		if (PlayerPrefs.GetInt("Car3") != 0)
		{
			if (SelectCar.SelectChingchiValue == 3)
			{
				ContinueHandling.Instance.Car3[4].gameObject.SetActive(true);
			}
		}
		if (PlayerPrefs.GetInt("Car4") != 0)
		{
			if (SelectCar.SelectChingchiValue == 4)
			{
				ContinueHandling.Instance.Car4[4].gameObject.SetActive(true);
			}
		}


		//Enable Wheels and headlights Gameobjects
		if (PlayerPrefs.GetInt("Car1") != 0)
		{
			// Elements 0 to 3 are parented under the player car, but only 0 to 2 are activated;
			// element 3's active state is left unchanged.
			if (SelectCar.SelectChingchiValue == 1)
			{
				ContinueHandling.Instance.Car1[0].transform.parent = RCCCarControllerV2.Player.transform;
				ContinueHandling.Instance.Car1[1].transform.parent = RCCCarControllerV2.Player.transform;
				ContinueHandling.Instance.Car1[2].transform.parent = RCCCarControllerV2.Player.transform;
				ContinueHandling.Instance.Car1[3].transform.parent = RCCCarControllerV2.Player.transform;

				ContinueHandling.Instance.Car1[0].gameObject.SetActive(true);
				ContinueHandling.Instance.Car1[1].gameObject.SetActive(true);
				ContinueHandling.Instance.Car1[2].gameObject.SetActive(true);
			}
		}
		if (PlayerPrefs.GetInt("Car2") != 0)
		{
			if (SelectCar.SelectChingchiValue == 2)
			{
				ContinueHandling.Instance.Car2[0].transform.parent = RCCCarControllerV2.Player.transform;
				ContinueHandling.Instance.Car2[1].transform.parent = RCCCarControllerV2.Player.transform;
				ContinueHandling.Instance.Car2[2].transform.parent = RCCCarControllerV2.Player.transform;
				ContinueHandling.Instance.Car2[3].transform.parent = RCCCarControllerV2.Player.transform;

				ContinueHandling.Instance.Car2[0].gameObject.SetActive(true);
				ContinueHandling.Instance.Car2[1].gameObject.SetActive(true);
				ContinueHandling.Instance.Car2[2].gameObject.SetActive(true);
			}
		}
		if (PlayerPrefs.GetInt("Car3") != 0)
		{
			if (SelectCar.SelectChingchiValue == 3)
			{
				ContinueHandling.Instance.Car3[0].transform.parent = RCCCarControllerV2.Player.transform;
				ContinueHandling.Instance.Car3[1].transform.parent = RCCCarControllerV2.Player.transform;
				ContinueHandling.Instance.Car3[2].transform.parent = RCCCarControllerV2.Player.transform;
				ContinueHandling.Instance.Car3[3].transform.parent = RCCCarControllerV2.Player.transform;

				ContinueHandling.Instance.Car3[0].gameObject.SetActive(true);
				ContinueHandling.Instance.Car3[1].gameObject.SetActive(true);
				ContinueHandling.Instance.Car3[2].gameObject.SetActive(true);
			}
		}
		if (PlayerPrefs.GetInt("Car4") != 0)
		{
			if (SelectCar.SelectChingchiValue == 4)
			{
				ContinueHandling.Instance.Car4[0].transform.parent = RCCCarControllerV2.Player.transform;
				ContinueHandling.Instance.Car4[1].transform.parent = RCCCarControllerV2.Player.transform;
				ContinueHandling.Instance.Car4[2].transform.parent = RCCCarControllerV2.Player.transform;
				ContinueHandling.Instance.Car4[3].transform.parent = RCCCarControllerV2.Player.transform;

				ContinueHandling.Instance.Car4[0].gameObject.SetActive(true);
				ContinueHandling.Instance.Car4[1].gameObject.SetActive(true);
				ContinueHandling.Instance.Car4[2].gameObject.SetActive(true);
			}
		}

		ContinueHandling.Instance.Car1[0].transform.position = new Vector3(0, 0, 0);


		// Of the player's direct children, only those named Chassis, Wheel Colliders, Wheel
		// Transforms and Horn are reset. The names must match exactly.
		foreach (Transform child in player)
		{
			if (
				child.gameObject.name == "Chassis"
			|| child.gameObject.name == "Wheel Colliders"
			|| child.gameObject.name == "Wheel Transforms"
			|| child.gameObject.name == "Horn")
			{
				// Because the local position and rotation are written last, each of these parts
				// ends up exactly at the car root's origin, with no rotation relative to the car.
				if (child.gameObject.name != "Horn")
				{
					child.transform.position = new Vector3(0, 0, 0);
					child.eulerAngles = new Vector3(0, 0, 0);
					child.transform.rotation = Quaternion.identity;

					child.transform.localPosition = new Vector3(0, 0, 0);
					child.localEulerAngles = new Vector3(0, 0, 0);
					child.transform.localRotation = Quaternion.identity;


				}
				else
				{
					child.transform.position = new Vector3(0, 0, 0);
					child.eulerAngles = new Vector3(0, 0, 0);
					child.transform.rotation = Quaternion.identity;

					child.transform.localPosition = new Vector3(0, 0, 0);
					child.localEulerAngles = new Vector3(0, 0, 0);
					child.transform.localRotation = Quaternion.identity;

					// The horn is reset the same way and then moved 2.873 units forward along the
					// car's local z axis.
					Vector3 pos = child.transform.localPosition;
					pos.z = 2.873f;
					child.transform.localPosition = pos;
				}
			}
		}


		// The controller is enabled, Rigidbody constraints are released and the BoxCollider is
		// turned back on, so the car can move and collide again.
		RCCCarControllerV2.Player.GetComponent<RCCCarControllerV2>().enabled = true;


		RCCCarControllerV2.Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		RCCCarControllerV2.Player.GetComponent<BoxCollider>().enabled = true;


		// Hides the Continue and Control panels and shows the in-game panel.
		PanelHandling.Instance.Continue.gameObject.SetActive(false);
		PanelHandling.Instance.Control.gameObject.SetActive(false);
		PanelHandling.Instance.Game.gameObject.SetActive(true);


		// Starts the countdown object, which runs before driving resumes.
		CountDown3To1.Instance.EnableGameObject();


		//Nitro Gameobject
		NitroBugHandler[NitroBugHandler.Length - 1].gameObject.SetActive(true);
	}


	/// <summary>
	/// Works only when Awake gave the button EnableTexture, which happens when WhichLevel1 is at
	/// least 5. Otherwise the press is ignored.
	/// </summary>
	public void EndlessButton1()
	{
		if (EndlessButton.GetComponent<Image>().sprite == EnableTexture)
		{
			// Endless = 1 and both mode flags set to 0 tell the CarSelection scene which mode was
			// chosen.
			PlayerPrefs.SetInt("Endless", 1);
			LoadingImage.gameObject.SetActive(true);

			PlayerPrefs.SetInt("Snow", 0);
			PlayerPrefs.SetInt("Hill", 0);

			Mode_Snow = false;

			SelectPanel.SetActive(true);
			SnowPanel.SetActive(false);

			Application.LoadLevel("CarSelection");
		}
	}


	/// <summary>
	/// Opens the Mode panel, where SnowButton, HillButton or ModeBackButton take over.
	/// </summary>
	public void PlayButton()
	{
		ShowStartApp = true;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();
		Mode.SetActive(true);
	}


	/// <summary>
	/// PlayerPrefs persist between launches, so the Starta and StartApp flags are cleared before
	/// the app quits.
	/// </summary>
	public void Quit()
	{
		PlayerPrefs.SetInt("Starta", 0);
		PlayerPrefs.SetInt("StartApp", 0);
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();

		Application.Quit();
	}


	/// <summary>
	/// Setting Banner to 0 makes Awake and Start in the next scene hide the banner. Resetting
	/// timeScale to 1 undoes a pause before the Loading scene loads.
	/// </summary>
	public void MainMenu()
	{
		PlayerPrefs.SetInt("Banner", 0);

		AdsManager.Instance.HideBanner();
		PlayerPrefs.SetInt("StartApp", 1);

		Time.timeScale = 1;
		BackButtonAccordingToScene.EnableSelectLevel = false;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();
		Application.LoadLevel("Loading");
		CanvasObj.SetActive(false);
	}


	/// <summary>
	/// Marks snow mode in PlayerPrefs, clears ShowGarage and returns to MainMenu.
	/// </summary>
	public void Next()
	{
		PlayerPrefs.SetInt("ShowGarage", 0);
		PlayerPrefs.SetInt("StartApp", 1);

		Time.timeScale = 1;
		PlayerPrefs.SetInt("Snow", 1);
		BackButtonAccordingToScene.EnableSelectLevel = false;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();
		Application.LoadLevel("MainMenu");
		CanvasObj.SetActive(false);
	}

	/// <summary>
	/// Reloads the current scene by name, which restarts the level from scratch. Time is unfrozen
	/// first in case the game was paused.
	/// </summary>
	public void Retry()
	{
		Time.timeScale = 1;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();
		PanelHandling.Instance.Game.gameObject.SetActive(true);
		PanelHandling.Instance.Pause.gameObject.SetActive(false);
		Application.LoadLevel(Application.loadedLevelName);
		RCCCarControllerV2.RunSound = true;
	}

	/// <summary>
	/// Loads LevelSelection asynchronously and hides this canvas at once.
	/// </summary>
	public void LevelSelection()
	{
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();
		Application.LoadLevelAsync("LevelSelection");
		CanvasObj.SetActive(false);
	}

	/// <summary>
	/// Declining the continue offer ends the run the same way ShowGameOver does.
	/// </summary>
	public void No()
	{
		RCCCarControllerV2.RunSound = false;

		PanelHandling.Instance.Continue.gameObject.SetActive(false);
		PanelHandling.Instance.GameOver.gameObject.SetActive(true);
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();
	}

	/// <summary>
	/// Undoes Pause: unfreezes time, restores engine sound and swaps the Pause panel back to the
	/// Game panel.
	/// </summary>
	public void Resume()
	{
		Time.timeScale = 1;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();
		PanelHandling.Instance.Game.gameObject.SetActive(true);
		PanelHandling.Instance.Pause.gameObject.SetActive(false);
		RCCCarControllerV2.RunSound = true;
	}

	/// <summary>
	/// Unless ads were removed, shows one ad from the first provider that is ready, in this order:
	/// Unity Ads, AdMob interstitial, Heyzap video, Heyzap interstitial, and finally
	/// AdsManager.ShowStartApp. The game pauses whether or not an ad is shown.
	/// </summary>
	public void Pause()
	{
		if (PlayerPrefs.GetInt("remove_adds") != 1)
		{
			if (Advertisement.IsReady())
			{
				// If they are the show unity ads
				Advertisement.Show();
			}
			else if (ad.isInterstitialReady())
			{
				// Else show admob ads
				ad.showInterstitial();
			}
			else if (HZVideoAd.IsAvailable())
			{
				// Else show heyzap ads
				HZVideoAd.Show();
			}
			else if (HZInterstitialAd.IsAvailable())
			{
				// Else show heyzap ads
				HZInterstitialAd.Show();
			}
			else
			{
				//Else Show_StartApp
				AdsManager.Instance.ShowStartApp();
			}
		}

		// A timeScale of 0 freezes physics and scaled time until Resume, Retry or a control-scheme
		// button sets it back to 1.
		Time.timeScale = 0;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();
		RCCCarControllerV2.RunSound = false;
		PanelHandling.Instance.Game.gameObject.SetActive(false);
		PanelHandling.Instance.Pause.gameObject.SetActive(true);
	}

	/// <summary>
	/// The three control schemes are combinations of two flags: steering wheel is (accelerometer
	/// off, wheel on), tilt is (on, off) and buttons is (off, off). This one writes the flags to
	/// every truck in TruckControllerScript, shows the RCC canvas and closes the settings canvas.
	/// </summary>
	public void SteeringControl()
	{
		ControlButtonIsPressed = true;

		Time.timeScale = 1;
		RCCCanvas.gameObject.SetActive(true);
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();

		for (int i = 0; i < TruckControllerScript.Length; i++)
		{
			TruckControllerScript[i].GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			TruckControllerScript[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
		}

		CanvasHandler.Setting_bool = false;

		RCCCarControllerV2.RunSound = true;

		CanvasObj.SetActive(false);
	}



	/// <summary>
	/// Tilt steering is applied only to the current player car, then the Control panel is swapped
	/// for the Game panel.
	/// </summary>
	public void TiltControl()
	{
		ControlButtonIsPressed = true;

		Time.timeScale = 1;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();

		RCCCarControllerV2.Player.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
		RCCCarControllerV2.Player.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;


		PanelHandling.Instance.Control.gameObject.SetActive(false);
		PanelHandling.Instance.Game.gameObject.SetActive(true);


		RCCCarControllerV2.RunSound = true;
	}

	//Button Control
	public void ButtonControl()
	{
		ControlButtonIsPressed = true;

		Time.timeScale = 1;
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();

		RCCCarControllerV2.Player.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
		RCCCarControllerV2.Player.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;


		PanelHandling.Instance.Control.gameObject.SetActive(false);
		PanelHandling.Instance.Game.gameObject.SetActive(true);


		RCCCarControllerV2.RunSound = true;
	}

	/// <summary>
	/// Puts every truck in TruckControllerScript into button steering. SettingButton schedules this
	/// one second after settings open.
	/// </summary>
	void DisableRCCControlButton()
	{
		for (int i = 0; i < TruckControllerScript.Length; i++)
		{
			TruckControllerScript[i].GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			TruckControllerScript[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
		}
	}

	/// <summary>
	/// Opens the settings canvas. After 1 second, DisableRCCControlButton clears steering on all
	/// trucks; after 2 seconds, PauseForSetting freezes time unless a control-scheme button was
	/// pressed in between.
	/// </summary>
	public void SettingButton()
	{
		ControlButtonIsPressed = false;
		Invoke("DisableRCCControlButton", 1);

		Invoke("PauseForSetting", 2);

		CanvasObj.gameObject.SetActive(true);
		// Plays the animator state "SeetingPanelAnimation" on CanvasObj's first child. The state
		// name must match the animator exactly.
		CanvasObj.transform.GetChild(0).transform.GetComponent<Animator>().Play("SeetingPanelAnimation");


		SoundEffectsHelper.Instance.ButtonClickSoundEffect();

		RCCCarControllerV2.RunSound = false;

		CanvasHandler.Setting_bool = true;
	}

	/// <summary>
	/// Opens the game's store page in the device browser or store app.
	/// </summary>
	public void RateUsButton()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.truckgame");
	}


	/// <summary>
	/// Opens another app's store page; DriveArmy_Truck_Add below works the same way.
	/// </summary>
	public void Pakistani_Truck_Add()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame1");
	}
	public void DriveArmy_Truck_Add()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame2");
	}



	/// <summary>
	/// Opens the developer's store listing.
	/// </summary>
	public void MoreButton()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleDeveloper");
	}


	/// <summary>
	/// Snow mode stays in the current scene: it shows the select and snow panels, hides the hill
	/// panel, and records Snow = 1 and Hill = 0.
	/// </summary>
	public void SnowButton()
	{
		SelectPanel.gameObject.SetActive(true);
		RCCCanvas.gameObject.SetActive(false);
		PlayerPrefs.SetInt("Snow", 1);
		PlayerPrefs.SetInt("Hill", 0);
		Mode_Snow = true;

		HillPanel.SetActive(false);
		SnowPanel.SetActive(true);

		CanvasObj.SetActive(false);
	}

	/// <summary>
	/// Shows the loading overlay, records Snow = 0 and Hill = 0, and loads the "Level" scene
	/// directly.
	/// </summary>
	public void HillButton()
	{
		RCCCanvas.gameObject.SetActive(false);
		LoadingImage.gameObject.SetActive(true);


		PlayerPrefs.SetInt("Snow", 0);
		PlayerPrefs.SetInt("Hill", 0);
		Mode_Snow = false;

		SelectPanel.SetActive(true);
		SnowPanel.SetActive(false);

		Application.LoadLevel("Level");

		CanvasObj.SetActive(false);
	}

	/// <summary>
	/// Returns from the mode panel to the main panel and, unless ads were removed, shows the
	/// fallback ad.
	/// </summary>
	public void ModeBackButton()
	{
		if (PlayerPrefs.GetInt("remove_adds") != 1)
		{
			AdsManager.Instance.ShowStartApp();
		}
		MainPanel.SetActive(true);
		SelectPanel.SetActive(false);

		Mode.SetActive(false);
		SnowPanel.SetActive(false);
		HillPanel.SetActive(false);
	}

	public void ShopButton()
	{
		// Sets Garage to 0 before opening CarSelection.
		PlayerPrefs.SetInt("Garage", 0);
		Application.LoadLevel("CarSelection");
	}

	/// <summary>
	/// Freezes time only if no control scheme was chosen within two seconds of opening settings.
	/// </summary>
	void PauseForSetting()
	{
		if (!ControlButtonIsPressed)
		{
			Time.timeScale = 0;
		}
	}


	/// <summary>
	/// Swaps the light button between its two sprites. Each light then inverts its own active
	/// state, so lights that start out of step stay out of step. Finally all settings children are
	/// hidden and engine sound resumes.
	/// </summary>
	public void TruckLight_On_Off()
	{
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();

		if (LightButton.GetComponent<Image>().sprite == ClickTexture)
		{
			LightButton.GetComponent<Image>().sprite = DefaultTexture;
		}
		else
		{
			LightButton.GetComponent<Image>().sprite = ClickTexture;
		}


		for (int i = 0; i < TruckFrontLights.Length; i++)
		{
			if (TruckFrontLights[i].gameObject.activeSelf)
			{
				TruckFrontLights[i].gameObject.SetActive(false);
			}
			else if (!TruckFrontLights[i].gameObject.activeSelf)
			{
				TruckFrontLights[i].gameObject.SetActive(true);
			}
		}


		// Hides every direct child of CanvasObj, which closes the settings panel, while CanvasObj
		// itself stays active.
		foreach (Transform child in CanvasObj.transform)
		{
			child.gameObject.SetActive(false);
		}


		CanvasHandler.Setting_bool = false;

		RCCCarControllerV2.RunSound = true;
	}


	//Camera
	public void Camera()
	{
		// Moves to the next of the five cameras for the truck chosen by the PlayerPrefs "Car"
		// value. For example, with Cam1 set and Car = 2, the flags move to Cam2, RussianCamera[1]
		// turns on and elements 0, 2, 3 and 4 turn off. If Car is not 1 to 4, the flags still
		// advance but no camera changes.
		SoundEffectsHelper.Instance.ButtonClickSoundEffect();

		if (Cam1)
		{
			print("INS");
			Cam2 = true;
			Cam1 = false;
			Cam3 = false;
			Cam4 = false;
			Cam5 = false;
			//Cam_2
			if (PlayerPrefs.GetInt("Car") == 1)
			{
				JapaneseCamera[1].SetActive(true);
				JapaneseCamera[0].SetActive(false);
				JapaneseCamera[2].SetActive(false);
				JapaneseCamera[3].SetActive(false);
				JapaneseCamera[4].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 2)
			{
				RussianCamera[1].SetActive(true);
				RussianCamera[0].SetActive(false);
				RussianCamera[2].SetActive(false);
				RussianCamera[3].SetActive(false);
				RussianCamera[4].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 3)
			{
				KrazCamera[1].SetActive(true);
				KrazCamera[0].SetActive(false);
				KrazCamera[2].SetActive(false);
				KrazCamera[3].SetActive(false);
				KrazCamera[4].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 4)
			{
				print("S");
				MercedesCamera[1].SetActive(true);
				MercedesCamera[0].SetActive(false);
				MercedesCamera[2].SetActive(false);
				MercedesCamera[3].SetActive(false);
				MercedesCamera[4].SetActive(false);
			}
		}
		else if (Cam2)
		{
			Cam3 = true;
			Cam1 = false;
			Cam2 = false;
			Cam4 = false;
			Cam5 = false;
			//Cam_3
			if (PlayerPrefs.GetInt("Car") == 1)
			{
				JapaneseCamera[2].SetActive(true);
				JapaneseCamera[0].SetActive(false);
				JapaneseCamera[1].SetActive(false);
				JapaneseCamera[3].SetActive(false);
				JapaneseCamera[4].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 2)
			{
				RussianCamera[2].SetActive(true);
				RussianCamera[0].SetActive(false);
				RussianCamera[1].SetActive(false);
				RussianCamera[3].SetActive(false);
				RussianCamera[4].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 3)
			{
				KrazCamera[2].SetActive(true);
				KrazCamera[0].SetActive(false);
				KrazCamera[1].SetActive(false);
				KrazCamera[3].SetActive(false);
				KrazCamera[4].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 4)
			{
				MercedesCamera[2].SetActive(true);
				MercedesCamera[0].SetActive(false);
				MercedesCamera[1].SetActive(false);
				MercedesCamera[3].SetActive(false);
				MercedesCamera[4].SetActive(false);
			}
		}
		else if (Cam3)
		{
			Cam4 = true;
			Cam1 = false;
			Cam2 = false;
			Cam3 = false;
			Cam5 = false;
			//Cam_4
			if (PlayerPrefs.GetInt("Car") == 1)
			{
				JapaneseCamera[3].SetActive(true);
				JapaneseCamera[0].SetActive(false);
				JapaneseCamera[1].SetActive(false);
				JapaneseCamera[2].SetActive(false);
				JapaneseCamera[4].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 2)
			{
				RussianCamera[3].SetActive(true);
				RussianCamera[0].SetActive(false);
				RussianCamera[1].SetActive(false);
				RussianCamera[2].SetActive(false);
				RussianCamera[4].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 3)
			{
				KrazCamera[3].SetActive(true);
				KrazCamera[0].SetActive(false);
				KrazCamera[1].SetActive(false);
				KrazCamera[2].SetActive(false);
				KrazCamera[4].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 4)
			{
				MercedesCamera[3].SetActive(true);
				MercedesCamera[0].SetActive(false);
				MercedesCamera[1].SetActive(false);
				MercedesCamera[2].SetActive(false);
				MercedesCamera[4].SetActive(false);
			}
		}
		else if (Cam4)
		{
			Cam5 = true;
			Cam1 = false;
			Cam2 = false;
			Cam3 = false;
			Cam4 = false;
			//Cam_5
			if (PlayerPrefs.GetInt("Car") == 1)
			{
				JapaneseCamera[4].SetActive(true);
				JapaneseCamera[0].SetActive(false);
				JapaneseCamera[1].SetActive(false);
				JapaneseCamera[2].SetActive(false);
				JapaneseCamera[3].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 2)
			{
				RussianCamera[4].SetActive(true);
				RussianCamera[0].SetActive(false);
				RussianCamera[1].SetActive(false);
				RussianCamera[2].SetActive(false);
				RussianCamera[3].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 3)
			{
				KrazCamera[4].SetActive(true);
				KrazCamera[0].SetActive(false);
				KrazCamera[1].SetActive(false);
				KrazCamera[2].SetActive(false);
				KrazCamera[3].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 4)
			{
				MercedesCamera[4].SetActive(true);
				MercedesCamera[0].SetActive(false);
				MercedesCamera[1].SetActive(false);
				MercedesCamera[2].SetActive(false);
				MercedesCamera[3].SetActive(false);
			}
		}
		else if (Cam5)
		{
			Cam1 = true;
			Cam2 = false;
			Cam3 = false;
			Cam4 = false;
			Cam5 = false;
			//For loopback
			if (PlayerPrefs.GetInt("Car") == 1)
			{
				JapaneseCamera[0].SetActive(true);
				JapaneseCamera[1].SetActive(false);
				JapaneseCamera[2].SetActive(false);
				JapaneseCamera[3].SetActive(false);
				JapaneseCamera[4].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 2)
			{
				RussianCamera[0].SetActive(true);
				RussianCamera[1].SetActive(false);
				RussianCamera[2].SetActive(false);
				RussianCamera[3].SetActive(false);
				RussianCamera[4].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 3)
			{
				KrazCamera[0].SetActive(true);
				KrazCamera[1].SetActive(false);
				KrazCamera[2].SetActive(false);
				KrazCamera[3].SetActive(false);
				KrazCamera[4].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Car") == 4)
			{
				MercedesCamera[0].SetActive(true);
				MercedesCamera[1].SetActive(false);
				MercedesCamera[2].SetActive(false);
				MercedesCamera[3].SetActive(false);
				MercedesCamera[4].SetActive(false);
			}
		}
	}
}
