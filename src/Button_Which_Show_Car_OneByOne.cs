/*
 * Shows a garage one car at a time. The static CounterForCar, from 0 to 7, picks a car and its
 * camera mount, and Next and Previous step it with wrap-around. FixedUpdate moves the camera to
 * that mount and then circles the car. Awake first grants car unlocks from the saved "Points"
 * score. When the "Garage" preference is 1 it starts on the last unlocked car in
 * AtStart_FocusOnGreaterCar's order, otherwise on index 7. Awake and ChangeCar turn the counter
 * into ActiveCar and ActiveCarCamPos, which FixedUpdate reads on every step.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 

public class Button_Which_Show_Car_OneByOne : MonoBehaviour {
    #region Fields
    public GameObject Car1CamPos, Car2CamPos, Car3CamPos, Car4CamPos, Car5CamPos, Car6CamPos, Car7CamPos,Car8CamPos;
    public GameObject Car1, Car2, Car3, Car4, Car5, Car6, Car7,Car8;

    public GameObject CameraObj;
    /// <summary>
    /// Static, so it keeps its value across scene loads. Awake keeps the old value only when
    /// "Garage" is 1 and none of the car preferences checked by AtStart_FocusOnGreaterCar equals 1.
    /// </summary>
    public static int CounterForCar=0;
    /// <summary>
    /// Public static copy of the index that Awake or ChangeCar last applied; it equals
    /// CounterForCar after either one runs.
    /// </summary>
    public static int CarSelectedIndex;
    public GameObject LockText;



    GameObject ActiveCarCamPos;
    GameObject ActiveCar;

    public float Speed;

    /// <summary>
    /// True while the camera is still travelling to ActiveCarCamPos; false switches FixedUpdate to
    /// orbiting ActiveCar.
    /// </summary>
    bool Do_Lerp=true;

    #endregion
    #region ButtonMethods

    // ******************************************************************************************
    // ******************************************************************************************

    void Awake()
    {

        // The thresholds add up and only ever set unlocks, never clear them. For example, 120000
        // points sets both "Car3" and "Car10", and 250000 sets all three.
        if (PlayerPrefs.GetFloat("Points") >= 50000)
        {
            PlayerPrefs.SetInt("Car3", 1);
        }
        if (PlayerPrefs.GetFloat("Points") >= 100000)
        {
            PlayerPrefs.SetInt("Car10", 1);
        }
        if (PlayerPrefs.GetFloat("Points") >= 200000)
        {
            PlayerPrefs.SetInt("Car6", 1);
        }
        Do_Lerp = true;
        LockText.gameObject.SetActive(false);

      

        if(PlayerPrefs.GetInt("Garage")==1)
        {
            AtStart_FocusOnGreaterCar();
        }
        else
        {
            CounterForCar = 7;

        }
     

        // If CounterForCar is outside 0 to 7 here, no branch matches and ActiveCar and
        // ActiveCarCamPos stay unassigned.
        if (CounterForCar==0)
        {
            CarSelectedIndex = 0;
            ActiveCarCamPos = Car1CamPos;
            ActiveCar = Car1;
        }
        else if (CounterForCar == 1)
        {
            CarSelectedIndex = 1;
            ActiveCarCamPos = Car2CamPos;
            ActiveCar = Car2;
        }
        else if (CounterForCar == 2)
        {
            CarSelectedIndex = 2;
            ActiveCarCamPos = Car3CamPos;
            ActiveCar = Car3;
        }
        else if (CounterForCar == 3)
        {
            CarSelectedIndex = 3;
            ActiveCarCamPos = Car4CamPos;
            ActiveCar = Car4;
        }
        else if (CounterForCar == 4)
        {
            CarSelectedIndex = 4;
            ActiveCarCamPos = Car5CamPos;
            ActiveCar = Car5;
        }
        else if (CounterForCar == 5)
        {
            CarSelectedIndex = 5;
            ActiveCarCamPos = Car6CamPos;
            ActiveCar = Car6;
        }
        else if (CounterForCar == 6)
        {
            CarSelectedIndex = 6;
            ActiveCarCamPos = Car7CamPos;
            ActiveCar = Car7;
        }
        else if (CounterForCar == 7)
        {
            CarSelectedIndex = 7;
            ActiveCarCamPos = Car8CamPos;
            ActiveCar = Car8;
        }

    }


    // ******************************************************************************************
    // ******************************************************************************************

    void ChangeCar()
    {
        // Each branch hides LockText and sets the same three values as the matching branch of
        // Awake. For example, CounterForCar 5 selects Car6 and Car6CamPos with index 5.
        if (CounterForCar == 0)
        {
            LockText.gameObject.SetActive(false);
            CarSelectedIndex = 0;
            ActiveCarCamPos = Car1CamPos;
            ActiveCar = Car1;
        }
        else if (CounterForCar == 1)
        {
            LockText.gameObject.SetActive(false);
            CarSelectedIndex = 1;
            ActiveCarCamPos = Car2CamPos;
            ActiveCar = Car2;
        }
        else if (CounterForCar == 2)
        {
            LockText.gameObject.SetActive(false);
            CarSelectedIndex = 2;
            ActiveCarCamPos = Car3CamPos;
            ActiveCar = Car3;
        }
        else if (CounterForCar == 3)
        {
            LockText.gameObject.SetActive(false);
            CarSelectedIndex = 3;
            ActiveCarCamPos = Car4CamPos;
            ActiveCar = Car4;
        }
        else if (CounterForCar == 4)
        {
            LockText.gameObject.SetActive(false);
            CarSelectedIndex = 4;
            ActiveCarCamPos = Car5CamPos;
            ActiveCar = Car5;
        }
        else if (CounterForCar == 5)
        {
            LockText.gameObject.SetActive(false);
            CarSelectedIndex = 5;
            ActiveCarCamPos = Car6CamPos;
            ActiveCar = Car6;
        }
        else if (CounterForCar == 6)
        {
            LockText.gameObject.SetActive(false);
            CarSelectedIndex = 6;
            ActiveCarCamPos = Car7CamPos;
            ActiveCar = Car7;
        }
        else if (CounterForCar == 7)
        {
            LockText.gameObject.SetActive(false);
            CarSelectedIndex = 7;
            ActiveCarCamPos = Car8CamPos;
            ActiveCar = Car8;
        }
    }
    // ******************************************************************************************
    // ******************************************************************************************

    public void NextButton()
    {
        // Cancels any pending DoLerpFunc so a queued call cannot stop the new camera move early;
        // Do_Lerp then restarts the flight toward the new mount.
        CancelInvoke("DoLerpFunc");
        Do_Lerp = true;
        // Both static CarInfo flags are cleared on every car change.
        CarInfo.Up = false;
        CarInfo.Down = false;
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();
        // Wraps forward: 7 goes to 0, and anything below 7 adds one.
        if (CounterForCar < 7)
        {
            CounterForCar++;
        }
        else
        {
            CounterForCar = 0;
        }


        // ChangeCar is queued through Invoke with zero delay instead of being called directly; it
        // runs after the counter has already changed.
        Invoke("ChangeCar", 0f);


    }



    // ******************************************************************************************
    // ******************************************************************************************

    public void PreviousButton()
    {

        CancelInvoke("DoLerpFunc");
        Do_Lerp = true;
        CarInfo.Up = false;
        CarInfo.Down = false;
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();
        // Wraps backward: 0 goes to 7, and anything above 0 subtracts one.
        if (CounterForCar > 0)
        {

            CounterForCar--;
        }
        else
        {

            CounterForCar = 7;
        }



        Invoke("ChangeCar", 0f);

    }


    #endregion

    // ******************************************************************************************
    // ******************************************************************************************

    // ******************************************************************************************
    // ******************************************************************************************

    void DoLerpFunc()
    {
        Do_Lerp = false;
    }
    // ******************************************************************************************
    // ******************************************************************************************

    void FixedUpdate()
    {
        
        if (Do_Lerp)
        {
            // The distance test runs before the move, so the step that ends the flight still
            // applies one more lerp.
            if(Vector3.Distance(CameraObj.transform.position, ActiveCarCamPos.transform.position)<0.5f)
            {
                Do_Lerp = false;
            }
            // The camera closes in by a fixed fraction of the remaining gap each step. With Speed
            // 1 and a 0.02 s step the factor is 0.04, so each step covers 4 percent of the gap,
            // and the 0.5 threshold ends the flight.
            CameraObj.transform.position = Vector3.Lerp(CameraObj.transform.position, ActiveCarCamPos.transform.position, Time.deltaTime * Speed*2);
            CameraObj.transform.rotation = Quaternion.Lerp(CameraObj.transform.rotation, ActiveCarCamPos.transform.rotation, Time.deltaTime * Speed*2);
        }
        else
        {
            
            // Orbits the camera around the car's vertical axis at Speed * 60 degrees per second;
            // for example, Speed 0.5 gives 30 degrees per second.
            CameraObj.transform.RotateAround(ActiveCar.transform.position, Vector3.up, Speed * 60 * Time.deltaTime);
            // Turns this component's own transform toward the car, not CameraObj.
            transform.LookAt(ActiveCar.transform.position);
        }
    
    }

    // ******************************************************************************************
    // ******************************************************************************************
    // ******************************************************************************************
    // ******************************************************************************************

    public  void AtStart_FocusOnGreaterCar()
    {
        // Checks run in this fixed order, and the last unlocked car wins. For example, Car1, Car5
        // and Car3 unlocked gives 5, because Car3 is checked after Car5. With nothing unlocked,
        // CounterForCar keeps its previous value.
        if (PlayerPrefs.GetInt("Car1") == 1)
        {
            CounterForCar = 0;
        }

        if (PlayerPrefs.GetInt("Car2") == 1)
        {
            CounterForCar = 1;
        }

        // The preference keys do not follow index order: "Car7" maps to index 2, "Car3" to 5,
        // "Car10" to 6 and "Car6" to 7, matching the unlocks that Awake grants.
        if (PlayerPrefs.GetInt("Car7") == 1)
        {

            CounterForCar = 2;

        }

        if (PlayerPrefs.GetInt("Car4") == 1)
        {

            CounterForCar = 3;

        }


        if (PlayerPrefs.GetInt("Car5") == 1)
        {

            CounterForCar = 4;

        }



        if (PlayerPrefs.GetInt("Car3") == 1)
        {
            CounterForCar = 5;
        }

        if (PlayerPrefs.GetInt("Car10") == 1)
        {
            CounterForCar = 6;
        }


        if (PlayerPrefs.GetInt("Car6") == 1)
        {
            CounterForCar = 7;
        }



    }





}
