// The host's builder of the scene "CarSelection".
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// Builds every object before the buttons, and binds each button to a method group of a script
	/// created above, so a click command calls that script's method directly.
	/// </summary>
	static void CarSelection()
	{
		Host.Sounds();

		GameObject carCanvas = Host.Obj("CarSelectionCanvas");
		GameObject languageCanvas = Host.Obj("LanguageSelectionCanvas");
		GameObject cube = Host.Obj("Cube");
		GameObject lockText = Host.Obj("LockText");
		// The label sits at viewport (0.5, 0.3), below the lock texture at (0.5, 0.6).
		lockText.transform.position = new Vector3(0.5f, 0.3f, 0);
		lockText.AddComponent<GUIText>();
		lockText.AddComponent<GUITextSize>();

		// The showroom: eight cars in a row, each with its camera point behind and above it, looking at it,
		// and its wheels turned like its tyre.
		GameObject camera = Host.Obj("Main Camera", 0, 4, -14);
		camera.AddComponent<Camera>();
		Button_Which_Show_Car_OneByOne garage = camera.AddComponent<Button_Which_Show_Car_OneByOne>();
		garage.CameraObj = camera;
		garage.LockText = lockText;
		garage.Speed = 1;
		CarInfo info = Host.Obj("CarInfo", carCanvas).AddComponent<CarInfo>();
		info.time = 0.5f;
		for (int i = 0; i < 8; i++)
		{
			string n = (i + 1).ToString();
			// Cars sit 8 units apart on x: Car1 at 0, Car8 at 56, each with its camera point at
			// the same x, 1.5 up and 5 back.
			GameObject car = Host.Obj("Car" + n, i * 8, 0, 0);
			GameObject point = Host.Obj("Car" + n + "CamPos", i * 8, 1.5f, -5);
			// LookAt reads the car's current position, so it must run after both objects are
			// placed.
			point.transform.LookAt(car.transform);
			// Set needs public fields named exactly Car1..Car8 and Car1CamPos..Car8CamPos on the
			// script.
			Host.Set(garage, "Car" + n, car);
			Host.Set(garage, "Car" + n + "CamPos", point);
			// Each car gets three values that stay within 0 to 1 for all eight: Car1 gets {0.3,
			// 0.9, 0.4} and Car8 gets {0.86, 0.27, 0.89}.
			Host.Set(info, "Car" + n + "Range", new[] { 0.3f + 0.08f * i, 0.9f - 0.09f * i, 0.4f + 0.07f * i });
			GameObject tyre = Host.Obj("Tyre", car);
			tyre.transform.localEulerAngles = new Vector3(0, 20, 0);
			Host.Obj("FrontWheel", car).AddComponent<TyreRotation>().Tyre = tyre;
			Host.Obj("RearWheel", car).AddComponent<TyreRotation1>().Tyre = tyre;
		}
		info.Bar1 = Host.Obj("Bar1", carCanvas).AddComponent<Image>();
		info.Bar2 = Host.Obj("Bar2", carCanvas).AddComponent<Image>();
		info.Bar3 = Host.Obj("Bar3", carCanvas).AddComponent<Image>();

		GameObject lockImage = Host.Obj("Lock");
		// The GUITexture starts with no texture; Lock_And_Unlock_Car holds the lock texture
		// separately.
		Host.GuiTexture(lockImage, 0.5f, 0.6f, null);
		lockImage.AddComponent<Lock_And_Unlock_Car>().Lock = Host.Tex("Lock");

		SelectCar select = Host.Obj("SelectCar").AddComponent<SelectCar>();
		select.LockText = lockText;
		select.LevelSelectCanvas = carCanvas;
		BackButtonAccordingToScene back = Host.Obj("BackButtonAccordingToScene").AddComponent<BackButtonAccordingToScene>();
		back.ChingchiSelection_To_SelectLevel = true;
		SelectLanguage language = Host.Obj("SelectLanguage").AddComponent<SelectLanguage>();
		language.ChingchiSelection_Canvas = carCanvas;
		language.LanguageSelection_Canvas = languageCanvas;
		language.Cube = cube;

		Host.Button("NextButton", garage.NextButton, carCanvas);
		Host.Button("PreviousButton", garage.PreviousButton, carCanvas);
		Host.Button("SelectButton", select.SelectButton, carCanvas);
		Host.Button("BuyButton", select.BuyButton, carCanvas);
		Host.Button("BackButton", back.BackButton, carCanvas);
		// The language buttons sit under the language canvas; the other five sit under the car
		// canvas.
		Host.Button("UrduButton", language.UrduButtonControl, languageCanvas);
		Host.Button("EnglishButton", language.EnglishButtonControl, languageCanvas);
		Host.Button("LanguageBackButton", language.BackButton, languageCanvas);
	}
}
