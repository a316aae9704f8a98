/*
 * Handles the select and buy buttons of the car chooser, both keyed on
 * Button_Which_Show_Car_OneByOne.CounterForCar from 0 to 7. SelectButton checks the PlayerPrefs
 * unlock key for that position. If the car is unlocked, it stores the chosen car number in the
 * static SelectChingchiValue and loads the Level scene; otherwise it writes a lock message into
 * LockText. BuyButton reports an already active car, or, once GameBillingManagerExample.isInited
 * is true, requests a purchase by product id and reloads the current scene. Awake calls the
 * billing init only when the Garage pref is not 1.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class SelectCar : MonoBehaviour
{
    /// <summary>
    /// Must carry a GUIText component. Lock and already-active messages are written into it and it
    /// is switched on, but nothing here switches it off again.
    /// </summary>
    public GameObject LockText;

    /// <summary>
    /// Car number chosen by the last successful SelectButton, not the display position: positions 0
    /// to 7 store 1, 2, 7, 4, 5, 3, 10 and 6. Being static, it keeps its value through the scene
    /// load that follows.
    /// </summary>
    public static int SelectChingchiValue;

    public GameObject LevelSelectCanvas;

    void Awake()
    {
        // Billing init is skipped whenever Garage is 1.
        if (PlayerPrefs.GetInt("Garage") != 1)
        {
            GameBillingManagerExample.init();
        }
    }

    public void SelectButton()
    {
        // The Banner pref is set on every press, whether or not the car turns out to be locked.
        PlayerPrefs.SetInt("Banner", 1);
        //Button Click sound.
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();


        //1st Car.
        if (Button_Which_Show_Car_OneByOne.CounterForCar == 0)
        {
            // Position 0 needs no unlock check. Its key is written as 1 and the level loads
            // straight away.
            PlayerPrefs.SetInt("Car1", 1);
            SelectChingchiValue = 1;
            LoadLevelFunc();
        }

        //2nd Car.
        else if (Button_Which_Show_Car_OneByOne.CounterForCar == 1)
        {
            // Only the exact value 1 counts as unlocked here, while BuyButton treats any non-zero
            // value as active. A saved 2 would therefore be locked for selection yet reported as
            // already active.
            if (PlayerPrefs.GetInt("Car2") == 1)
            {
                PlayerPrefs.SetInt("Car2", 1);
                SelectChingchiValue = 2;
                LoadLevelFunc();
            }
            else
            {
                // A locked car never changes SelectChingchiValue or loads a scene. The message
                // names what unlocks the car.
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "Unlock at Level 2";
                print("Car is locked");
            }
        }

        //3rd Car.
        else if (Button_Which_Show_Car_OneByOne.CounterForCar == 2)
        {
            if (PlayerPrefs.GetInt("Car7") == 1)
            {
                PlayerPrefs.SetInt("Car7", 1);
                SelectChingchiValue = 7;
                LoadLevelFunc();
            }
            else
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "Unlock at Level 3";
                print("Car is locked");
            }
        }

        //4th Car.
        else if (Button_Which_Show_Car_OneByOne.CounterForCar == 3)
        {
            if (PlayerPrefs.GetInt("Car4") == 1)
            {
                PlayerPrefs.SetInt("Car4", 1);
                SelectChingchiValue = 4;
                LoadLevelFunc();
            }
            else
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "Unlock at Level 4";
                print("Car is locked");
            }
        }

        //5th Car.
        else if (Button_Which_Show_Car_OneByOne.CounterForCar == 4)
        {
            if (PlayerPrefs.GetInt("Car5") == 1)
            {
                PlayerPrefs.SetInt("Car5", 1);
                SelectChingchiValue = 5;
                LoadLevelFunc();
            }
            else
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "Unlock at Level 5";
                print("Car is locked");
            }
        }

        //6th Car.
        else if (Button_Which_Show_Car_OneByOne.CounterForCar == 5)
        {
            // Position 5 checks key Car3 and stores 3, and its lock message gives a score
            // threshold rather than a level.
            if (PlayerPrefs.GetInt("Car3") == 1)
            {
                PlayerPrefs.SetInt("Car3", 1);
                SelectChingchiValue = 3;
                LoadLevelFunc();
            }
            else
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "Unlock When You Have 50000 Score";
                print("Car is locked");
            }
        }

        //7th Car.
        else if (Button_Which_Show_Car_OneByOne.CounterForCar == 6)
        {
            // Position 6 uses key Car10 and stores 10.
            if (PlayerPrefs.GetInt("Car10") == 1)
            {
                PlayerPrefs.SetInt("Car10", 1);
                SelectChingchiValue = 10;
                LoadLevelFunc();
            }
            else
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "Unlock When You Have 100000 Score";
                print("Car is locked");
            }
        }

        //8th Car.
        else if (Button_Which_Show_Car_OneByOne.CounterForCar == 7)
        {
            if (PlayerPrefs.GetInt("Car6") == 1)
            {
                PlayerPrefs.SetInt("Car6", 1);
                SelectChingchiValue = 6;
                LoadLevelFunc();
            }
            else
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "Unlock When You Have 200000 Score";
                print("Car is locked");
            }
        }
    }

    /// <summary>
    /// Each position has its own if rather than an else-if chain, and a body runs only when
    /// CounterForCar equals that position at the moment it is tested.
    /// </summary>
    public void BuyButton()
    {
        //Button click sound.
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        //1st Car.
        if (Button_Which_Show_Car_OneByOne.CounterForCar == 0)
        {
            // Position 0 has no purchase path and is always reported as already active.
            LockText.gameObject.SetActive(true);
            LockText.GetComponent<GUIText>().text = "This Car is already Active";
        }

        //2nd Car.
        if (Button_Which_Show_Car_OneByOne.CounterForCar == 1)
        {
            if (PlayerPrefs.GetInt("Car2") != 0)
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "This Car is already Active";
            }
            else
            {
                // When billing is not ready, the press does nothing beyond the click sound.
                var billingReady = GameBillingManagerExample.isInited;
                if (billingReady)
                {
                    // Product ids follow the display position, car_2 to car_8, while the pref keys
                    // follow the car mapping. For example, position 5 checks Car3 but requests
                    // car_6.
                    GameBillingManagerExample.purchase("car_2");
                    // The current scene is reloaded straight after the request. This method
                    // neither waits for nor checks the purchase result.
                    Application.LoadLevel(Application.loadedLevelName);
                }
            }
        }

        //3rd Car.
        if (Button_Which_Show_Car_OneByOne.CounterForCar == 2)
        {
            if (PlayerPrefs.GetInt("Car7") != 0)
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "This Car is already Active";
            }
            else
            {
                var billingReady = GameBillingManagerExample.isInited;
                if (billingReady)
                {
                    GameBillingManagerExample.purchase("car_3");
                    Application.LoadLevel(Application.loadedLevelName);
                }
            }
        }

        //4th Car.
        if (Button_Which_Show_Car_OneByOne.CounterForCar == 3)
        {
            if (PlayerPrefs.GetInt("Car4") != 0)
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "This Car is already Active";
            }
            else
            {
                var billingReady = GameBillingManagerExample.isInited;
                if (billingReady)
                {
                    GameBillingManagerExample.purchase("car_4");
                    Application.LoadLevel(Application.loadedLevelName);
                }
            }
        }

        //5th Car.
        if (Button_Which_Show_Car_OneByOne.CounterForCar == 4)
        {
            if (PlayerPrefs.GetInt("Car5") != 0)
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "This Car is already Active";
            }
            else
            {
                var billingReady = GameBillingManagerExample.isInited;
                if (billingReady)
                {
                    GameBillingManagerExample.purchase("car_5");
                    Application.LoadLevel(Application.loadedLevelName);
                }
            }
        }

        //6th Car.
        if (Button_Which_Show_Car_OneByOne.CounterForCar == 5)
        {
            if (PlayerPrefs.GetInt("Car3") != 0)
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "This Car is already Active";
            }
            else
            {
                var billingReady = GameBillingManagerExample.isInited;
                if (billingReady)
                {
                    GameBillingManagerExample.purchase("car_6");
                    Application.LoadLevel(Application.loadedLevelName);
                }
            }
        }

        //7th Car.
        if (Button_Which_Show_Car_OneByOne.CounterForCar == 6)
        {
            if (PlayerPrefs.GetInt("Car10") != 0)
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "This Car is already Active";
            }
            else
            {
                var billingReady = GameBillingManagerExample.isInited;
                if (billingReady)
                {
                    // Position 6 checks Car10 but requests car_7.
                    GameBillingManagerExample.purchase("car_7");
                    Application.LoadLevel(Application.loadedLevelName);
                }
            }
        }

        //8th Car.
        if (Button_Which_Show_Car_OneByOne.CounterForCar == 7)
        {
            if (PlayerPrefs.GetInt("Car6") != 0)
            {
                LockText.gameObject.SetActive(true);
                LockText.GetComponent<GUIText>().text = "This Car is already Active";
            }
            else
            {
                var billingReady = GameBillingManagerExample.isInited;
                if (billingReady)
                {
                    // The last position checks Car6 and requests car_8.
                    GameBillingManagerExample.purchase("car_8");
                    Application.LoadLevel(Application.loadedLevelName);
                }
            }
        }
    }

    void LoadLevelFunc()
    {
        // Loads the scene named Level. SelectButton sets SelectChingchiValue before each call, so
        // the choice is in place when that scene starts.
        Application.LoadLevel("Level");
    }

    void GoToLanguagePanel()
    {
        // Only hides the level select canvas; this method shows no other panel.
        LevelSelectCanvas.gameObject.SetActive(false);
    }
}
