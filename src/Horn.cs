/*
 * Lights the headlight and checks for cars ahead when the Z key or the on-screen button is
 * pressed. Each check casts a ray forward from every RayCastObj up to Range, and any hit object
 * with CanTurnLeftOrRight whose OnlyOnceChecking is true gets Checking called. OnOffHeadLight,
 * repeated every 0.3 s while pressed, blinks the light and repeats the check on each on phase.
 * Release cancels it and turns the light off.
 */
using UnityEngine;
using UnityEngine.UI;


public class Horn : MonoBehaviour {

    public static Horn Instance;
    public GameObject[] RayCastObj;
    public GameObject HeadLight;
    public float Range = 30;
    /// <summary>
    /// True means the light is currently off and the next OnOffHeadLight tick turns it on.
    /// </summary>
    bool LightOn;
    bool  Once = true;
  void Awake()
    {
        Instance = this;
    }

    void Update () {

     if(Input.GetKeyDown(KeyCode.Z))
        {
            HeadLight.gameObject.SetActive(true);
            // With no delay, the first tick runs at once with LightOn false and turns the light
            // off. 0.3 s later it comes back on and casts again, so the light blinks on a 0.6 s
            // cycle.
            InvokeRepeating("OnOffHeadLight",0,0.3f);
            for (int i = 0; i < RayCastObj.Length; i++)
            {
                Debug.DrawRay(RayCastObj[i].transform.position, RayCastObj[i].transform.forward * Range,Color.green, 3f);
                RaycastHit hit;
                if (Physics.Raycast(RayCastObj[i].transform.position, RayCastObj[i].transform.forward, out hit, Range))
                {
                    if (hit.transform.gameObject.GetComponent<CanTurnLeftOrRight>() != null && hit.transform.gameObject.GetComponent<CanTurnLeftOrRight>().OnlyOnceChecking)
                    {

                        hit.transform.gameObject.GetComponent<CanTurnLeftOrRight>().Checking();

                    }
                }
            }
        }
     if(Input.GetKeyUp(KeyCode.Z))
        {
            CancelInvoke("OnOffHeadLight");
            LightOn = false;
            HeadLight.gameObject.SetActive(false);
          
	    }





	}
    public void HornButtonPressed()
    {
        // A press arriving during an off phase of the blink, when LightOn is true, is ignored.
        if (!LightOn)
        {
            HeadLight.gameObject.SetActive(true);
            InvokeRepeating("OnOffHeadLight", 0, 0.3f);
            for (int i = 0; i < RayCastObj.Length; i++)
            {
                Debug.DrawRay(RayCastObj[i].transform.position, RayCastObj[i].transform.forward *  Range, Color.green, 3f);
                RaycastHit hit;
                if (Physics.Raycast(RayCastObj[i].transform.position, RayCastObj[i].transform.forward, out hit, Range))
                {
                    if (hit.transform.gameObject.GetComponent<CanTurnLeftOrRight>() != null && hit.transform.gameObject.GetComponent<CanTurnLeftOrRight>().OnlyOnceChecking)
                    {

                        hit.transform.gameObject.GetComponent<CanTurnLeftOrRight>().Checking();

                    }
                }
            }
        }
    }
    public void HornButtonReleased()
    {
        CancelInvoke("OnOffHeadLight");
        // Resetting LightOn lets the next press pass the check in HornButtonPressed.
        LightOn = false;
        HeadLight.gameObject.SetActive(false);
    }
    void OnOffHeadLight()
    {
        if (LightOn)
        {
            HeadLight.gameObject.SetActive(true);
            LightOn = false;
            for (int i = 0; i < RayCastObj.Length; i++)
            {
                Debug.DrawRay(RayCastObj[i].transform.position, RayCastObj[i].transform.forward *  Range, Color.green, 3f);
                RaycastHit hit;
                if (Physics.Raycast(RayCastObj[i].transform.position, RayCastObj[i].transform.forward, out hit, Range))
                {
                    if (hit.transform.gameObject.GetComponent<CanTurnLeftOrRight>() != null && hit.transform.gameObject.GetComponent<CanTurnLeftOrRight>().OnlyOnceChecking)
                    {

                        hit.transform.gameObject.GetComponent<CanTurnLeftOrRight>().Checking();

                    }
                }
            }
        }
        else
        {
            HeadLight.gameObject.SetActive(false);
            LightOn =true;
           
        }


    }
}
