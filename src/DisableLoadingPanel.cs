/*
 * Drives a loading slider with a scripted gear-shift animation. Start begins a chain of Invoke
 * calls that alternates Stop and Run steps. Each step sets the fill rate Speed and the tyre's spin
 * speed, and the chain ends in Run3, which leaves both running. Update adds Speed per second to
 * the slider and shows an interstitial once at 0.83. At 1 it activates MainMenu and hides the
 * loading panel.
 */
using UnityEngine;
using UnityEngine.UI;


// ============================================================================================================
// ============================================================================================================


public class DisableLoadingPanel : MonoBehaviour
{


    public GameObject MainMenu, Tyre;
    public float Speed;
    bool OnlyOnce=true;
    // ============================================================================================================
    // ============================================================================================================

    void Start()
    {
        // Resets the time scale because Invoke delays and Time.deltaTime both scale with it; a
        // value of 0 left from a previous scene would freeze the whole sequence.
        Time.timeScale = 1;
        SoundEffectsHelper.Instance.GearShiftSoundEffect();
        // Chain timing: Stop at 0.2 s, Run at 0.5 s, Stop2 at 1.3 s, Run2 at 1.6 s, Stop3 at 2.4 s
        // and Run3 at 2.7 s.
        Invoke("Stop", 0.2f);

    }

    // ============================================================================================================
    // ============================================================================================================
    void Stop()
    {
        Speed = 0;
        Tyre.GetComponent<RotationForTyreAtLoading>().Speed = 0;
        Invoke("Run", 0.3f);
    }



    // ============================================================================================================
    // ============================================================================================================
    void Run()
    {
        SoundEffectsHelper.Instance.GearShiftSoundEffect();
        // Each Run phase fills 0.2 * 0.8 = 0.16 of the slider before its Stop; the negative tyre
        // speed goes to RotationForTyreAtLoading.
        Speed = 0.2f;
        Tyre.GetComponent<RotationForTyreAtLoading>().Speed = -250;
        Invoke("Stop2", 0.8f);
    }


    // ============================================================================================================
    // ============================================================================================================
    void Stop2()
    {
        Speed = 0;
        Tyre.GetComponent<RotationForTyreAtLoading>().Speed = 0;
        Invoke("Run2", 0.3f);
    }



    // ============================================================================================================
    // ============================================================================================================
    void Run2()
    {
        SoundEffectsHelper.Instance.GearShiftSoundEffect();
        Speed = 0.2f;
       Tyre.GetComponent<RotationForTyreAtLoading>().Speed = -250;
        Invoke("Stop3", 0.8f);
    }


    // ============================================================================================================
    // ============================================================================================================
    void Stop3()
    {
        Speed = 0;
         Tyre.GetComponent<RotationForTyreAtLoading>().Speed = 0;
        Invoke("Run3", 0.3f);
    }



    // ============================================================================================================
    // ============================================================================================================
    void Run3()
    {
        SoundEffectsHelper.Instance.EngineSoundEffect();
        // Final phase, with no further Invoke. Assume the slider starts at 0 and ignore the
        // inspector Speed during the first 0.2 s. After the two Run phases the slider is at 0.32,
        // so it reaches 0.83 about 5.1 s later and 1 about 6.8 s later.
        Speed = 0.1f;
         Tyre.GetComponent<RotationForTyreAtLoading>().Speed = -650;
    }

    // ============================================================================================================
    // ============================================================================================================
    void Update()
    {
        
        // The fill grows with Speed per second, so it stands still during each Stop step.
        GetComponent<Slider>().value += Speed * Time.deltaTime;
        if (GetComponent<Slider>().value >= 1 )
        {
            // Removes the object named "One shot audio", which is the name Unity gives sounds
            // played through PlayClipAtPoint, before the menu opens, if that sound still plays.
            GameObject oneShotAudio = GameObject.Find("One shot audio");
            if (oneShotAudio != null)
                Destroy(oneShotAudio);
            DisableLoadingPanelFunc();

        }

        // OnlyOnce limits the interstitial to a single call even though the slider stays above
        // 0.83 on later frames.
        if( GetComponent<Slider>().value>=0.83f && OnlyOnce)
       
        {
            LoadInterstitial();
            OnlyOnce = false;

        }
    }









    // ============================================================================================================
    // ============================================================================================================

    public void DisableLoadingPanelFunc()
    {

        MainMenu.SetActive(true); // open main meu
        // Deactivating the parent also stops this component's Update, which ends the per-frame
        // checks.
        transform.parent.gameObject.SetActive(false); //disable loading panel


    }

    // ============================================================================================================
    // ============================================================================================================
    public void LoadInterstitial()
    {
        // No ad is shown when the "remove_adds" preference equals 1.
        if (PlayerPrefs.GetInt("remove_adds") != 1)
        {
            AdsManager.Instance.ShowInterstitial();
        }
    }
}
