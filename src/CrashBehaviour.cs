/*
 * Plays a crash sequence when Brake is set. Update takes the car out of physics and movement, sets
 * CarCrashed, blinks both brake lights every 0.15 s and the car meshes every 0.25 s, and schedules
 * EnableScript for 3 s later. EnableScript adds a fresh Rigidbody and turns the collider and
 * movement scripts back on; it leaves the blink repeats running. DisableObj puts the lights back
 * to their default material and shows every mesh.
 */
using UnityEngine;
public class CrashBehaviour : MonoBehaviour
{
    [HideInInspector]
     public bool Brake;

    public GameObject LeftBrakeObj;
    public GameObject RightBrakeObj;
    public Material IndicatorOn;
    public Material IndicatorDefault;
    [HideInInspector]
    public bool LeftBrake = true;
    [HideInInspector]
    public bool RightBrake = true;
    public GameObject[] CarMeshes;
    [HideInInspector]
    public bool CarMeshActive = true;
    [HideInInspector]
    public bool CarCrashed;
    void Update()
    {
        if (Brake)
        {
            DisableScript();
            CarCrashed = true;
            InvokeRepeating("BrakeLight", 0.15f, 0.15f);
            InvokeRepeating("CarMesh", 0.25f, 0.25f);
            Invoke("EnableScript", 3f);
            // Clearing the flag means each setting of Brake starts one sequence; without it,
            // Update would stack new repeats every frame.
            Brake = false;
        }
    }
    public void EnableScript()
    {
        // DisableScript destroyed the old Rigidbody, so a new one is added with default settings,
        // and the constraint and drag are applied again below.
        transform.gameObject.AddComponent<Rigidbody>();
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
        GetComponent<Rigidbody>().angularDrag = 10;
        GetComponent<BoxCollider>().enabled = true;
        GetComponent<MovingCarAccordingToPlayer>().enabled = true;
        GetComponent<CanTurnLeftOrRight>().enabled = true;
    }

    public void DisableScript()
    {
        Destroy(GetComponent<Rigidbody>());
        GetComponent<BoxCollider>().enabled = false;
        GetComponent<MovingCarAccordingToPlayer>().enabled = false;
        GetComponent<CanTurnLeftOrRight>().enabled = false;
    }

    /// <summary>
    /// Each side flips its own flag. Both flags start true, so the left and right lights switch on
    /// and off in step, changing the first child and the material together.
    /// </summary>
    public void BrakeLight()
    {
        if(LeftBrake)
        {
            LeftBrakeObj.transform.GetChild(0).gameObject.SetActive(true);
            LeftBrakeObj.GetComponent<Renderer>().material = IndicatorOn;
            LeftBrake = false;
        }
        else
        {
            LeftBrakeObj.transform.GetChild(0).gameObject.SetActive(false);
            LeftBrakeObj.GetComponent<Renderer>().material = IndicatorDefault;
            LeftBrake = true;
        }
        if (RightBrake)
        {
            RightBrakeObj.transform.GetChild(0).gameObject.SetActive(true);
            RightBrakeObj.GetComponent<Renderer>().material = IndicatorOn;
            RightBrake = false;
        }
        else
        {
            RightBrakeObj.transform.GetChild(0).gameObject.SetActive(false);
            RightBrakeObj.GetComponent<Renderer>().material = IndicatorDefault;
            RightBrake = true;
        }
    }
    public void CarMesh()
    {
        if(CarMeshActive)
        {
            for(int i =0 ; i < CarMeshes.Length ; i++)
            {
                CarMeshes[i].gameObject.SetActive(false);
            }
            CarMeshActive = false;
        }
        else
        {
            for (int i = 0; i < CarMeshes.Length; i++)
            {
                CarMeshes[i].gameObject.SetActive(true);
            }
            CarMeshActive = true;
        }
    }
    /// <summary>
    /// Forces the lights off and all meshes visible without touching LeftBrake, RightBrake or
    /// CarMeshActive, so a later toggle starts from whatever those flags last held.
    /// </summary>
    public void DisableObj()
    {
            LeftBrakeObj.transform.GetChild(0).gameObject.SetActive(false);
            LeftBrakeObj.GetComponent<Renderer>().material = IndicatorDefault;
        RightBrakeObj.transform.GetChild(0).gameObject.SetActive(false);
        RightBrakeObj.GetComponent<Renderer>().material = IndicatorDefault;
        for (int i = 0; i < CarMeshes.Length; i++)
        {
            CarMeshes[i].gameObject.SetActive(true);
        }
    }
}
