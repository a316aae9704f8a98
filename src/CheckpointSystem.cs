/*
 * Advances a UI slider each frame at a rate chosen from the player car's speed. Once the slider
 * reaches 0.839, it moves the hidden ending point 150 units ahead of the player on z, shows it and
 * stops itself. ReturnSpeed reads the static RCCCarControllerV2.CarSpeed and returns a per-second
 * rate, which Update scales by frame time and BarSpeed. The ending point stays inactive from Awake
 * until then, so it can only be reached after the bar fills far enough.
 */
using UnityEngine;

public class CheckpointSystem : MonoBehaviour {

    public GameObject CheckpointBar;
    public float Speed;
    public GameObject EndingPoint;
    public float BarSpeed = 0.01f;
    /// <summary>
    /// Guards the completion block so it runs at most once, even in the frame where the component
    /// disables itself.
    /// </summary>
    bool OnlyOnce = true;
    void Awake()
    {
        // Hidden at load; Update activates it only after moving it ahead of the player.
        EndingPoint.gameObject.SetActive(false);
    }

    void Update()
    {

        // The threshold test runs before this frame's increment, so the bar is checked against the
        // value left by the previous frame.
        if(CheckpointBar.GetComponent<UnityEngine.UI.Slider>().value >=  0.839f && OnlyOnce)
        {
            print("WTF Game Complete");
            Vector3 v = EndingPoint.transform.position;
            // Only z is changed, and x and y keep the ending point's placed values, so it appears
            // 150 units down the track from wherever the player is at that moment.
            v.z = RCCCarControllerV2.Player.transform.position.z  + 150;
            EndingPoint.transform.position = v;
            EndingPoint.gameObject.SetActive(true);
            // Disabling the first CheckpointSystem on this object (this one, when it is the only
            // one) stops Unity calling Update, so the bar stops filling after completion.
            GetComponent<CheckpointSystem>().enabled = false;
            OnlyOnce =false;
        }
        // Growth per frame is rate × deltaTime × BarSpeed. At speed 60 the rate is 0.000005; at 60
        // frames per second (deltaTime ≈ 0.0167) and the default BarSpeed of 0.01, this adds about
        // 8.3e-10 per frame, so BarSpeed and the bands together set how long the bar takes.
        CheckpointBar.GetComponent<UnityEngine.UI.Slider>().value += (ReturnSpeed() * Time.deltaTime) * BarSpeed;

    }

    /// <summary>
    /// Maps CarSpeed to a fill rate. Each band starts just above the one before it (the first two
    /// overlap at 10), so fractional speeds such as 20.5 take the higher band; speeds up to 10,
    /// reversing included, take the first, and only speeds above 220 fall to the last branch.
    /// </summary>
    float ReturnSpeed()
    {
        //FIRST STAGE
        if (RCCCarControllerV2.CarSpeed <= 10)
        {
            return 0.0000009f;
        }
        else if ((RCCCarControllerV2.CarSpeed>=10) && (RCCCarControllerV2.CarSpeed <=20))
        {
            return 0.000001f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 20) && (RCCCarControllerV2.CarSpeed <= 30))
        {
            return 0.000002f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 30) && (RCCCarControllerV2.CarSpeed <= 40))
        {
            return 0.000003f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 40) && (RCCCarControllerV2.CarSpeed <= 50))
        {
            return 0.000004f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 50) && (RCCCarControllerV2.CarSpeed <= 60))
        {
            return 0.000005f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 60) && (RCCCarControllerV2.CarSpeed <= 70))
        {
            return 0.000006f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 70) && (RCCCarControllerV2.CarSpeed <= 80))
        {
            return 0.000007f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 80) && (RCCCarControllerV2.CarSpeed <= 90))
        {
            return 0.000008f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 90) && (RCCCarControllerV2.CarSpeed <= 100))
        {
            return 0.000009f;
        }

        //2nd Stage
        else if ((RCCCarControllerV2.CarSpeed > 100) && (RCCCarControllerV2.CarSpeed <= 105))
        {
            // The second stage narrows the bands to 5 units and raises the rate from 0.00001 at
            // 100–105 up to 0.00008 at 135–140, then 0.0001 for 140–145.
            return 0.00001f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 105) && (RCCCarControllerV2.CarSpeed <= 110))
        {
            return 0.00002f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 110) && (RCCCarControllerV2.CarSpeed <= 115))
        {
            return 0.00003f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 115) && (RCCCarControllerV2.CarSpeed <= 120))
        {
            return 0.00004f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 120) && (RCCCarControllerV2.CarSpeed <= 125))
        {
            return 0.00005f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 125) && (RCCCarControllerV2.CarSpeed <= 130))
        {
            return 0.00006f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 130) && (RCCCarControllerV2.CarSpeed <= 135))
        {
            return 0.00007f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 135) && (RCCCarControllerV2.CarSpeed <= 140))
        {
            return 0.00008f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 140) && (RCCCarControllerV2.CarSpeed <= 145))
        {
            return 0.0001f;
        }
        //3rd Stage
        else if ((RCCCarControllerV2.CarSpeed > 145) && (RCCCarControllerV2.CarSpeed <= 150))
        {
            // The third stage jumps to 0.0003 just above 145 and climbs by 0.0001 per 5 units, up
            // to 0.0009 at 175–180.
            return 0.0003f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 150) && (RCCCarControllerV2.CarSpeed <= 155))
        {
            return 0.0004f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 155) && (RCCCarControllerV2.CarSpeed <= 160))
        {
            return 0.0005f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 160) && (RCCCarControllerV2.CarSpeed <= 165))
        {
            return 0.0006f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 165) && (RCCCarControllerV2.CarSpeed <= 170))
        {
            return 0.0007f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 170) && (RCCCarControllerV2.CarSpeed <= 175))
        {
            return 0.0008f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 175) && (RCCCarControllerV2.CarSpeed <= 180))
        {
            return 0.0009f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 180) && (RCCCarControllerV2.CarSpeed <= 185))
        {
            // From 180 to 220 every band returns the same 0.0009, so speed in this range does not
            // change the fill rate; only passing 220 raises it.
            return 0.0009f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 185) && (RCCCarControllerV2.CarSpeed <= 190))
        {
            return 0.0009f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 190) && (RCCCarControllerV2.CarSpeed <= 200))
        {
            return 0.0009f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 200) && (RCCCarControllerV2.CarSpeed <= 210))
        {
            return 0.0009f;
        }
        else if ((RCCCarControllerV2.CarSpeed > 210) && (RCCCarControllerV2.CarSpeed <= 220))
        {
            return 0.0009f;
        }
        else
        {
            // Any speed above 220 gets this rate.
            return 0.006f;
        }


    }
}
