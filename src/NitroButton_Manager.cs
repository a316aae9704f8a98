/*
 * Runs a nitro boost driven by two static flags and the NitroFill image. NitroButtonIsPressed
 * turns on the blur and sets UseNitro. Update then raises the fill, shows the selected car's nitro
 * object and the sound, and ends the boost when the fill is full. After that it drains the fill at
 * the same rate, and a new boost may start only when the fill is back at 0. NitroOff cancels a
 * boost at any time.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class NitroButton_Manager : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so it points at the most recently awakened manager.
    /// </summary>
    public static NitroButton_Manager Instance;

    /// <summary>
    /// UseNitro asks for a boost; RunNitro allows one to run and stays false until the fill has
    /// drained to 0.
    /// </summary>
    public static bool UseNitro;
    public static bool RunNitro = true;
    /// <summary>
    /// Seconds for the fill to go from 0 to 1, and also from 1 back to 0; with time = 2 the fill
    /// moves 0.5 per second.
    /// </summary>
    public float time;
    public Image NitroFill;
    public GameObject NitroObject_Car1;
    public GameObject NitroObject_Car2;
    public GameObject NitroObject_Car3;
    public GameObject NitroObject_Car4;
    public GameObject NitroObject_Car5;
    public GameObject NitroObject_Car6;
    public GameObject NitroObject_Car7;
    public GameObject NitroObject_Car8;
    public GameObject NitroObject_Car9;
    public GameObject NitroObject_Car10;
    public GameObject NitroSound;
    public GameObject CameraBlurEffect;
    int i;
    void Awake()
    {
        Instance = this;
    }
    /// <summary>
    /// Static flags keep their values across scene loads, so they are reset here along with the
    /// fill.
    /// </summary>
    void Start () {
        UseNitro = false;
        RunNitro = true;
        NitroFill.fillAmount = 0;
	}
	
	// Update is called once per frame
	void Update () {

        // Both flags must be true; otherwise the else branch drains the fill.
        if (UseNitro && RunNitro)
        {
            

            
                // Image clamps fillAmount to 0..1, so this holds on every boosting frame and the
                // effect objects are re-shown each frame.
                if (NitroFill.fillAmount <= 1)
                {
                    NitroFill.fillAmount += 1 / time * Time.deltaTime;

                    // Picks the effect object by SelectCar.SelectChingchiValue (1 to 10), and only
                    // if the matching CarN PlayerPrefs key is nonzero; no object is shown when
                    // nothing matches.
                    if (PlayerPrefs.GetInt("Car1") != 0 && SelectCar.SelectChingchiValue == 1)
                    {
                        NitroObject_Car1.gameObject.SetActive(true);
                    }
                    else if (PlayerPrefs.GetInt("Car2") != 0 && SelectCar.SelectChingchiValue == 2)
                    {
                        NitroObject_Car2.gameObject.SetActive(true);
                    }
                    else if (PlayerPrefs.GetInt("Car3") != 0 && SelectCar.SelectChingchiValue == 3)
                    {
                        NitroObject_Car3.gameObject.SetActive(true);
                    }
                    else if (PlayerPrefs.GetInt("Car4") != 0 && SelectCar.SelectChingchiValue == 4)
                    {
                        NitroObject_Car4.gameObject.SetActive(true);
                    }
                    else if (PlayerPrefs.GetInt("Car5") != 0 && SelectCar.SelectChingchiValue == 5)
                    {
                        NitroObject_Car5.gameObject.SetActive(true);
                    }
                    else if (PlayerPrefs.GetInt("Car6") != 0 && SelectCar.SelectChingchiValue == 6)
                    {
                        NitroObject_Car6.gameObject.SetActive(true);
                    }
                    else if (PlayerPrefs.GetInt("Car7") != 0 && SelectCar.SelectChingchiValue == 7)
                    {
                        NitroObject_Car7.gameObject.SetActive(true);
                    }
                    else if (PlayerPrefs.GetInt("Car8") != 0 && SelectCar.SelectChingchiValue == 8)
                    {
                        NitroObject_Car8.gameObject.SetActive(true);
                    }
                    else if (PlayerPrefs.GetInt("Car9") != 0 && SelectCar.SelectChingchiValue == 9)
                    {
                        NitroObject_Car9.gameObject.SetActive(true);
                    }
                    else if (PlayerPrefs.GetInt("Car10") != 0 && SelectCar.SelectChingchiValue == 10)
                    {
                        NitroObject_Car10.gameObject.SetActive(true);
                    }


                NitroSound.SetActive(true);

                    i = 0;
                }


                // Because of the clamp the fill lands on exactly 1, which ends the boost on that
                // frame.
                if (NitroFill.fillAmount == 1)
                {

                    CameraViewHandlingButton.Instance.Disable_Blur_Effect();
                    if (PlayerPrefs.GetInt("Car1") != 0 && SelectCar.SelectChingchiValue == 1)
                    {
                        NitroObject_Car1.gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("Car2") != 0 && SelectCar.SelectChingchiValue == 2)
                    {
                        NitroObject_Car2.gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("Car3") != 0 && SelectCar.SelectChingchiValue == 3)
                    {
                        NitroObject_Car3.gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("Car4") != 0 && SelectCar.SelectChingchiValue == 4)
                    {
                        NitroObject_Car4.gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("Car5") != 0 && SelectCar.SelectChingchiValue == 5)
                    {
                        NitroObject_Car5.gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("Car6") != 0 && SelectCar.SelectChingchiValue == 6)
                    {
                        NitroObject_Car6.gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("Car7") != 0 && SelectCar.SelectChingchiValue == 7)
                    {
                        NitroObject_Car7.gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("Car8") != 0 && SelectCar.SelectChingchiValue == 8)
                    {
                        NitroObject_Car8.gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("Car9") != 0 && SelectCar.SelectChingchiValue == 9)
                    {
                        NitroObject_Car9.gameObject.SetActive(false);
                    }
                    else if (PlayerPrefs.GetInt("Car10") != 0 && SelectCar.SelectChingchiValue == 10)
                    {
                        NitroObject_Car10.gameObject.SetActive(false);
                    }

                    NitroSound.SetActive(false);

                    i = 0;
                    // Clearing UseNitro sends the next frames into the drain branch.
                    UseNitro = false;
            }
        }

        else
        {
            // Runs whenever a boost is not active. With time = 2 the fill drops 0.5 per second,
            // and it stays at 0 once empty.
            NitroFill.fillAmount -= 1 /time* Time.deltaTime;
            // RunNitro is false while any fill remains. A press during the drain leaves UseNitro
            // set, so the boost starts on the frame after the fill reaches 0.
            if (NitroFill.fillAmount == 0)
            {
                RunNitro = true;
            
            }
            else
            {
                RunNitro = false;
            }
        }




    }



    /// <summary>
    /// Cancels a boost right away. It resets the fill to 0, turns off the blur and the sound, and
    /// hides every car's effect object.
    /// </summary>
    public void NitroOff()
    {
        CameraViewHandlingButton.Instance.Disable_Blur_Effect();
        NitroFill.fillAmount = 0;
        // The next Update finds the fill at 0 in the drain branch and sets RunNitro true again, so
        // a new press works one frame later.
        RunNitro = false;
        UseNitro = false;
        NitroSound.SetActive(false);
        NitroObject_Car1.gameObject.SetActive(false);
        NitroObject_Car2.gameObject.SetActive(false);
        NitroObject_Car3.gameObject.SetActive(false);
        NitroObject_Car4.gameObject.SetActive(false);
        NitroObject_Car5.gameObject.SetActive(false);
        NitroObject_Car6.gameObject.SetActive(false);
        NitroObject_Car7.gameObject.SetActive(false);
        NitroObject_Car8.gameObject.SetActive(false);
        NitroObject_Car9.gameObject.SetActive(false);
        NitroObject_Car10.gameObject.SetActive(false);

    }

    /// <summary>
    /// Only requests the boost; whether it runs now depends on RunNitro in Update.
    /// </summary>
    public void NitroButtonIsPressed()
    {
        CameraViewHandlingButton.Instance.Blur_Effect();
        UseNitro = true;
    }

}
