/*
 * Drives the car-selection garage with scripted commands and checks the shown car index, lock
 * icon, stat bars, camera swing, locked and owned messages, billing, scene changes and score-based
 * unlocks. Runs start through Play.ToGarage, Play.Run or Play.RunSaved and continue with
 * Play.More, whose returned log text is searched for sounds and service calls; state is read back
 * through GameObject.Find, static fields and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class CarSelectionTests
{
	static Transform Find(string name) { return GameObject.Find(name).transform; }
	/// <summary>
	/// Rounds the bar's fill to two places so it can be compared exactly with short literals such
	/// as 0.38.
	/// </summary>
	static float Fill(string bar) { return (float)System.Math.Round(GameObject.Find(bar).GetComponent<UnityEngine.UI.Image>().fillAmount, 2); }

	[Fact]
	public void GarageStepsThroughTheCarsWithLockBarsAndCamera()
	{
		Play.ToGarage("wait 1");
		Assert.Equal(0, Button_Which_Show_Car_OneByOne.CounterForCar);
		Assert.Null(GameObject.Find("Lock").GetComponent<GUITexture>().texture);

		string output = Play.More("click NextButton", "wait 2");
		Assert.Contains("Sound: ButtonClick\n", output.Replace("\r", ""));
		Assert.Equal("Lock", GameObject.Find("Lock").GetComponent<GUITexture>().texture.name);
		Assert.Equal(new[] { 0.38f, 0.81f, 0.47f }, new[] { Fill("Bar1"), Fill("Bar2"), Fill("Bar3") });
		Vector3 car = Find("Car2").position, point = Find("Car2CamPos").position, before = Find("Main Camera").position;
		// Before it moves, the camera is already within half a unit of the distance between Car2
		// and its camera point.
		Assert.InRange(Vector3.Distance(before, car), Vector3.Distance(point, car) - 0.5f, Vector3.Distance(point, car) + 0.5f);
		Play.More("wait 1");
		Vector3 after = Find("Main Camera").position;
		Assert.True(Vector3.Distance(before, after) > 3);
		// One second later the camera has moved more than 3 units but sits at the same distance
		// from Car2 to two decimals, so it swung around the car rather than toward it.
		Assert.Equal(Vector3.Distance(before, car), Vector3.Distance(after, car), 2);

		Play.More("click PreviousButton", "click PreviousButton");
		// After one Next, two Previous clicks end on 7: the index steps back to 0 and then wraps
		// to the last car.
		Assert.Equal(7, Button_Which_Show_Car_OneByOne.CounterForCar);
	}

	[Fact]
	public void SelectOnALockedCarTellsHowToUnlockAndBuyAsksBillingAndReloads()
	{
		Play.ToGarage("click NextButton", "click SelectButton");
		Assert.Equal("CarSelection", Application.loadedLevelName);
		Assert.Equal("Unlock at Level 2", GameObject.Find("LockText").GetComponent<GUIText>().text);

		// Billing not woken (the stage tap never wakes it): Buy does nothing.
		Assert.DoesNotContain("purchase", Play.More("click BuyButton", "wait 0.1"));
		// Woken by the Shop's garage earlier in the run: the purchase is asked, unpaid, and the scene reloads.
		// (The Shop's garage opens on car 8, and a garage with no owned car keeps the car it showed last.)
		Play.Run("wait 11", "click ShopButton", "click BackButton", "tap Stage1", "click NextButton", "click NextButton");
		string output = Play.More("click BuyButton", "wait 0.1");
		Assert.Contains("GameBillingManagerExample: purchase car_2 (unpaid)", output);
		Assert.Null(GameObject.Find("LockText"));
		Assert.Equal(1, Button_Which_Show_Car_OneByOne.CounterForCar);
		Assert.Equal("Lock", GameObject.Find("Lock").GetComponent<GUITexture>().texture.name);
		// An unpaid purchase leaves the Car2 flag at 0.
		Assert.Equal(0, PlayerPrefs.GetInt("Car2"));
	}

	[Fact]
	public void AnOwnedCarIsAlreadyActiveAndSelectLoadsTheLevel()
	{
		// Buy on the first car the garage shows gives the already-active message.
		Play.ToGarage("click BuyButton");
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
		Assert.Contains("AdsManager: ShowStartApp", Play.ToGarage("click BackButton"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Canvas"));
		Assert.NotNull(GameObject.Find("Stage1"));

		Play.ToGarage("click UrduButton");
		Assert.Equal("Chingchi", Application.loadedLevelName);
		Assert.True(SelectLanguage.Urdu);
		Assert.False(SelectLanguage.English);

		Play.ToGarage("click LanguageBackButton");
		Assert.Null(GameObject.Find("LanguageSelectionCanvas"));
		Assert.NotNull(GameObject.Find("Cube"));
		Assert.NotNull(GameObject.Find("CarSelectionCanvas"));
	}

	/// <summary>A player whose saved score is points taps stage 1.</summary>
	static void ToGarageWithScore(float points)
	{
		Play.RunSaved(() => PlayerPrefs.SetFloat("Points", points), Play.Then(Play.GaragePath, "wait 0.5"));
	}

	/// <summary>
	/// A null texture means the lock is hidden; any texture counts as shown.
	/// </summary>
	static bool LockShown() { return GameObject.Find("Lock").GetComponent<GUITexture>().texture != null; }

	[Fact]
	public void ScoresUnlockTheirCarsAndTheGarageOpensOnTheGreatestOwned()
	{
		// With 50000 points Car3 is owned and Car10 is not, and the garage opens unlocked on index
		// 5 with the index after it locked; with 200000, Car6 and Car10 are owned too and it opens
		// on index 7, the greatest owned.
		ToGarageWithScore(50000);
		Assert.Equal(1, PlayerPrefs.GetInt("Car3"));
		Assert.Equal(0, PlayerPrefs.GetInt("Car10"));
		Assert.Equal(5, Button_Which_Show_Car_OneByOne.CounterForCar);
		Assert.False(LockShown());
		Play.More("click NextButton", "wait 0.1");
		Assert.True(LockShown());

		ToGarageWithScore(200000);
		Assert.Equal(1, PlayerPrefs.GetInt("Car10"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car6"));
		Assert.Equal(7, Button_Which_Show_Car_OneByOne.CounterForCar);
		Assert.False(LockShown());
	}
}
