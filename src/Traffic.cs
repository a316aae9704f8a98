/*
 * Drives a traffic car and handles its crash with the player car. Each physics step pins the car
 * to road height and moves it forward. When ChangePath is set, it yaws left or right for
 * TurningTime seconds, then the straight phase turns it back toward the heading saved when the
 * turn began. On contact with the player, a hit below speed 120 brakes the player briefly. A
 * faster hit disables the player car, records the crash in static fields, and 2 seconds later
 * pauses the game, opens the continue panel and may show an ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;

public class Traffic : MonoBehaviour
{
    public float Speed = 10;
    /// <summary>
    /// RotSpeed is degrees per second of yaw while changing lane; FRotSpeed is degrees per second
    /// when turning back to TempRot.
    /// </summary>
    public float RotSpeed = 5;
    public float FRotSpeed = 10;
    /// <summary>
    /// Seconds that each phase, turning or straightening, lasts before its Invoke ends it.
    /// </summary>
    public float TurningTime = 2f;
    public bool ChangePath = false;
    public bool Left, Right;
    [HideInInspector]
    public bool RunUpdate = true;
    /// <summary>
    /// True while the car straightens toward TempRot. BackToNormal_StraightCar clears it, and the
    /// next turn sets it again along with a new TempRot.
    /// </summary>
    bool OnlyOnce = true;
    Quaternion TempRot;
    Vector3 Temp;
    public GameObject[] Tyres;
    /// <summary>
    /// Shared with other scripts: SpecialEffect sets them on a fast crash and Start clears them.
    /// </summary>
    public static bool HighSpeedCrash;
    public static float PlayerCrashSpeed = 0;
    /// <summary>
    /// These flags make each phase schedule its ending Invoke only once, and each phase re-arms the
    /// other's flag.
    /// </summary>
    bool BackToNormal_Car_bool = true;
    bool BackToNormal_StraightCar_bool = true;
    public bool ApplyBrake;
    public GameObject RefilContinueBar;
    bool LeftIndicatorbool = true;
    bool RightIndicatorbool = true;
    public static Traffic Instance;
    admob.Admob ad;


    /// <summary>
    /// Resets the static crash state for the new scene and prefetches video and interstitial ads so
    /// they may be ready by Quit.
    /// </summary>
    void Start()
    {
        ad = admob.Admob.Instance();
        Instance = this;
        PlayerCrashSpeed =0;
        HighSpeedCrash = false ;
        HZVideoAd.Fetch();
        HZInterstitialAd.Fetch();
    }



    void FixedUpdate()
    {
        // While ApplyBrake is on, the player gets full handbrake, plus full brake above speed 80.
        // DisableBrake ends this 0.5 s later.
        if (ApplyBrake == true)
        {
            if (RCCCarControllerV2.SpeedStatic > 80)
            {
                RCCCarControllerV2.Player.GetComponent<RCCCarControllerV2>().brakeInput = 1;
            }
            RCCCarControllerV2.Player.GetComponent<RCCCarControllerV2>().handbrakeInput = 1;
            Invoke("DisableBrake", 0.5f);
        }


      
        if (RunUpdate == true)
        {
          
            ConnectToTheGround();

            if (ChangePath == false)
            {
                transform.Translate(Vector3.forward * Speed * Time.deltaTime);

                if (OnlyOnce == true)
                {
                    AdjustChangingLaneSpeed();
                    // Example: with RotSpeed 11 over a 1.1 s turn, the car yaws about 12 degrees.
                    // Straightening at FRotSpeed 14 for 1.1 s allows up to 15.4 degrees, enough to
                    // face TempRot again.
                    transform.rotation = Quaternion.RotateTowards(transform.rotation, TempRot, FRotSpeed * Time.deltaTime);

                    if (BackToNormal_StraightCar_bool == true)
                    {
                        Invoke("BackToNormal_StraightCar", TurningTime);
                        BackToNormal_StraightCar_bool = false;
                        BackToNormal_Car_bool = true;
                    }
                }
            }
            else
                if (ChangePath == true)
                {

                    // A pending random indicator forces fixed turn values instead of the
                    // speed-based tier, and the request is then cleared.
                    if (GetComponent<CanTurnLeftOrRight>().RandomIndicator == true)
                    {
                        RotSpeed = 7f;
                        TurningTime = 1.0f;
                        FRotSpeed = 10f;
                        GetComponent<CanTurnLeftOrRight>().RandomIndicator = false;

                    }
                    else
                    {
                        AdjustChangingLaneSpeed();
                    }

                    if (BackToNormal_Car_bool == true)
                    {
                        Invoke("BackToNormal_Car", TurningTime);
                        BackToNormal_Car_bool = false;
                        BackToNormal_StraightCar_bool = true;

                    }

                    // This is the first turning step after straightening finished, so the current
                    // heading is stored as the one to return to.
                    if (OnlyOnce == false)
                    {
                        TempRot = transform.rotation;


                        OnlyOnce = true;

                    }
                    // Left yaws by -up and Right by -down, which is +up, so the two turn opposite
                    // ways. With neither set, the car only drives forward.
                    if (Left == true)
                    {
                        transform.Rotate(-Vector3.up * RotSpeed * Time.deltaTime);
                    }
                    else
                        if (Right == true)
                        {
                            transform.Rotate(-Vector3.down * RotSpeed * Time.deltaTime);
                        }
                    transform.Translate(Vector3.forward * Speed * Time.deltaTime);
                }

        }


    }

    /// <summary>
    /// Takes the player car out of play after a fast crash. It untags the player so "Player" tag
    /// checks stop matching it, then resets its rotation and freezes rotation and height. It also
    /// hides its first three children, switches off its box collider and stores the crash speed.
    /// </summary>
    public void SpecialEffect()
    {
         CameraViewHandlingButton.Instance.BlackAndWhite_Effect();
        CountDown3To1.Instance.DisableGameObjects();
        RCCCarControllerV2.RunSound = false;
        RCCCarControllerV2.Player.GetComponent<RCCCarControllerV2>().Sounds();

        RCCCarControllerV2.Player.gameObject.name = "Untagged";
        RCCCarControllerV2.Player.gameObject.tag = "Untagged";
        RCCCarControllerV2.Player.transform.rotation = Quaternion.identity;
        RCCCarControllerV2.Player.transform.eulerAngles = Vector3.zero;


        RCCCarControllerV2.Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;


        RCCCarControllerV2.Player.transform.GetChild(0).gameObject.SetActive(false);
        RCCCarControllerV2.Player.transform.GetChild(1).gameObject.SetActive(false);
        RCCCarControllerV2.Player.transform.GetChild(2).gameObject.SetActive(false);
        RCCCarControllerV2.Player.GetComponent<BoxCollider>().enabled = false;

       
        PlayerCrashSpeed = RCCCarControllerV2.CarSpeed;
        HighSpeedCrash = true;

        GetComponent<CrashBehaviour>().Brake = true;

        transform.gameObject.tag = "Untagged";




        // For the selected car index whose Car key in PlayerPrefs is nonzero, element 4 of a
        // ContinueHandling car array is hidden.
        if (PlayerPrefs.GetInt("Car1") != 0)
        {
            if (SelectCar.SelectChingchiValue == 1)
            {
                ContinueHandling.Instance.Car1[4].gameObject.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Car2") != 0)
        {
            if (SelectCar.SelectChingchiValue == 2)
            {
                ContinueHandling.Instance.Car2[4].gameObject.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Car3") != 0)
        {
            if (SelectCar.SelectChingchiValue == 3)
            {
                ContinueHandling.Instance.Car3[4].gameObject.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Car4") != 0)
        {
            if (SelectCar.SelectChingchiValue == 4)
            {
                ContinueHandling.Instance.Car4[4].gameObject.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Car5") != 0)
        {
            if (SelectCar.SelectChingchiValue == 5)
            {
                ContinueHandling.Instance.Car5[4].gameObject.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Car6") != 0)
        {
            if (SelectCar.SelectChingchiValue == 6)
            {
                ContinueHandling.Instance.Car4[4].gameObject.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Car7") != 0)
        {
            if (SelectCar.SelectChingchiValue == 7)
            {
                ContinueHandling.Instance.Car4[4].gameObject.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Car8") != 0)
        {
            if (SelectCar.SelectChingchiValue == 8)
            {
                ContinueHandling.Instance.Car4[4].gameObject.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Car9") != 0)
        {
            if (SelectCar.SelectChingchiValue == 9)
            {
                ContinueHandling.Instance.Car4[4].gameObject.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Car10") != 0)
        {
            if (SelectCar.SelectChingchiValue == 10)
            {
                ContinueHandling.Instance.Car4[4].gameObject.SetActive(false);
            }
        }

    }


    void OnTriggerEnter(Collider col)
    {
        // Reacts only while this car is still tagged TrafficCar. Both outcomes untag it, so one
        // car causes at most one crash.
        if (col.gameObject.tag == "Player" && gameObject.tag == "TrafficCar")
        {

            // Speeds below 120 count as a light crash; 120 and above end the run.
            if (RCCCarControllerV2.CarSpeed < 120)
            {

                SoundEffectsHelper.Instance.LowCrashEffect();
                CrashImageShow();

                ApplyBrake = true;
                GetComponent<CrashBehaviour>().Brake = true;

                transform.gameObject.tag = "Untagged";

            }

            else
            {

                SpecialEffect();


                SoundEffectsHelper.Instance.HighCrashEffect();
                CrashImageShow();
                // Quit and DisableCrashImage both fire 2 s after the crash.
                Invoke("Quit", 2f);


            }



        }



    }
    
    /// <summary>
    /// Clears the camera effects, pauses with timeScale 0 and swaps the game panel for the continue
    /// panel with an empty refill bar. Unless remove_adds is 1, it shows the first ad source that
    /// reports ready, falling back to AdsManager.
    /// </summary>
    void Quit()
    {
        CameraViewHandlingButton.Instance.Disable_BlackAndWhite_Effect();
        CameraViewHandlingButton.Instance.Disable_Blur_Effect();

        RCCCarControllerV2.Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;


        Time.timeScale = 0;


        PanelHandling.Instance.Game.SetActive(false);
        RefilContinueBar.GetComponent<UnityEngine.UI.Image>().fillAmount = 0f;

        PanelHandling.Instance.Continue.SetActive(true);


        if (PlayerPrefs.GetInt("remove_adds") != 1)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else if (ad.isInterstitialReady())
            {
                ad.showInterstitial();
            }
            else if (HZVideoAd.IsAvailable())
            {
                HZVideoAd.Show();
            }
            else if (HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.Show();
            }
            else
            {
                AdsManager.Instance.ShowStartApp();
            }
        }

    }

    /// <summary>
    /// Ends the turning phase TurningTime after it began.
    /// </summary>
    void BackToNormal_Car()
    {
        ChangePath = false;
    }

    /// <summary>
    /// Ends the straightening phase.
    /// </summary>
    void BackToNormal_StraightCar()
    {
        OnlyOnce = false;
    }


    /// <summary>
    /// Pins the height to 1.17 and zeroes the quaternion's x and z parts, leaving only a turn about
    /// the vertical axis.
    /// </summary>
    void ConnectToTheGround()
    {
        Temp = transform.position;
        Temp.y = 1.17f;
        transform.position = Temp;

        Quaternion Temp1 = transform.rotation;
        Temp1.x = 0;
        Temp1.z = 0;
        transform.rotation = Temp1;
    }

    void DisableBrake()
    {
        ApplyBrake = false;
    }

    /// <summary>
    /// Picks turn values from the player speed tiers (0,50], (50,100] and (100,150]. Anything else,
    /// including 0 or above 150, gets the fastest values. For example, speed 120 gives 15 deg/s,
    /// 0.95 s and 18 deg/s.
    /// </summary>
    void AdjustChangingLaneSpeed()
    {
        if (RCCCarControllerV2.SpeedStatic > 0 && RCCCarControllerV2.SpeedStatic <=50)
        {
            RotSpeed = 7f;
            TurningTime = 1.5f;
            FRotSpeed = 10f;
        }
        else if (RCCCarControllerV2.SpeedStatic > 50 && RCCCarControllerV2.SpeedStatic <=100)
        {
            RotSpeed = 11f;
            TurningTime = 1.1f;
            FRotSpeed = 14f;
        }
        else if (RCCCarControllerV2.SpeedStatic > 100 && RCCCarControllerV2.SpeedStatic <= 150)
        {
            RotSpeed = 15f;
            TurningTime = 0.95f;
            FRotSpeed = 18f;
        }
        else
        {
            RotSpeed = 18f;
            TurningTime = 0.85f;
            FRotSpeed = 21f;
        }
    }


    /// <summary>
    /// Shows the player's crash image for 2 seconds.
    /// </summary>
    void CrashImageShow()
    {
        RCCCarControllerV2.Player.GetComponent<GUITEXTEFFECT>().CrashImgage.gameObject.SetActive(true);
        Invoke("DisableCrashImage", 2f);
    }

    void DisableCrashImage()
    {
        RCCCarControllerV2.Player.GetComponent<GUITEXTEFFECT>().CrashImgage.gameObject.SetActive(false);
    }
}
