using UnityEngine;
using Xunit;

public class CarSelectionTests
{
	/// <summary>A new player taps stage 1 on the stage screen and arrives in the garage, then types more.</summary>
	static string ToGarage(params string[] more)
	{
		string output = Play.Run("wait 0.1");
		// What the stage tap writes before CarSelection loads (until the MainMenu scene lands).
		PlayerPrefs.SetInt("LevelSelected", 1);
		PlayerPrefs.SetInt("Endless", 0);
		PlayerPrefs.SetInt("Garage", 1);
		Engine.LoadScene("CarSelection");
		return output + Play.More(more);
	}

	static Transform Find(string name) { return GameObject.Find(name).transform; }
	static float Fill(string bar) { return GameObject.Find(bar).GetComponent<UnityEngine.UI.Image>().fillAmount; }

	[Fact]
	public void GarageStepsThroughTheCarsWithLockBarsAndCamera()
	{
		ToGarage("wait 1");
		Assert.Equal(0, Button_Which_Show_Car_OneByOne.CounterForCar);
		Assert.Null(GameObject.Find("Lock").GetComponent<GUITexture>().texture);

		string output = Play.More("click NextButton", "wait 2");
		Assert.Contains("Sound: ButtonClickSound", output);
		Assert.Equal("Lock", GameObject.Find("Lock").GetComponent<GUITexture>().texture.name);
		Assert.Equal(new[] { 0.38f, 0.34f, 0.47f }, new[] { Fill("Bar1"), Fill("Bar2"), Fill("Bar3") });
		Vector3 car = Find("Car2").position, point = Find("Car2CamPos").position, before = Find("Main Camera").position;
		Assert.InRange(Vector3.Distance(before, car), Vector3.Distance(point, car) - 0.5f, Vector3.Distance(point, car) + 0.5f);
		Play.More("wait 1");
		Vector3 after = Find("Main Camera").position;
		Assert.True(Vector3.Distance(before, after) > 3);
		Assert.Equal(Vector3.Distance(before, car), Vector3.Distance(after, car), 2);

		Play.More("click PreviousButton", "click PreviousButton");
		Assert.Equal(7, Button_Which_Show_Car_OneByOne.CounterForCar);
	}

	[Fact]
	public void SelectOnALockedCarTellsHowToUnlockAndBuyAsksBillingAndReloads()
	{
		ToGarage("click NextButton", "click SelectButton");
		Assert.Equal("CarSelection", Application.loadedLevelName);
		Assert.Equal("Unlock at Level 2", GameObject.Find("LockText").GetComponent<GUIText>().text);

		// Billing not woken (the stage tap never wakes it): Buy does nothing.
		Assert.DoesNotContain("purchase", Play.More("click BuyButton", "wait 0.1"));
		// Woken earlier in the session (Shop or RemoveAdds on the main menu): the purchase is asked, unpaid, and the scene reloads.
		GameBillingManagerExample.isInited = true;
		string output = Play.More("click BuyButton", "wait 0.1");
		Assert.Contains("GameBillingManagerExample: purchase car_2 (unpaid)", output);
		Assert.Null(GameObject.Find("LockText"));
		Assert.Equal(1, Button_Which_Show_Car_OneByOne.CounterForCar);
		Assert.Equal("Lock", GameObject.Find("Lock").GetComponent<GUITexture>().texture.name);
		Assert.Equal(0, PlayerPrefs.GetInt("Car2"));
	}

	[Fact]
	public void AnOwnedCarIsAlreadyActiveAndSelectLoadsTheLevel()
	{
		ToGarage("click BuyButton");
		Assert.Equal("This Car is already Active", GameObject.Find("LockText").GetComponent<GUIText>().text);
		Play.More("click SelectButton");
		Assert.Equal("Level", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("Banner"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car1"));
		Assert.Equal(1, SelectCar.SelectChingchiValue);
	}

	[Fact]
	public void BackReturnsToTheLevelSelectAndLanguageButtonsSetTheirFlags()
	{
		Assert.Contains("AdsManager: ShowStartApp", ToGarage("click BackButton"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(BackButtonAccordingToScene.EnableSelectLevel);

		ToGarage("click UrduButton");
		Assert.Equal("Chingchi", Application.loadedLevelName);
		Assert.True(SelectLanguage.Urdu);
		Assert.False(SelectLanguage.English);

		ToGarage("click LanguageBackButton");
		Assert.Null(GameObject.Find("LanguageSelectionCanvas"));
		Assert.NotNull(GameObject.Find("Cube"));
		Assert.NotNull(GameObject.Find("CarSelectionCanvas"));
	}
}
