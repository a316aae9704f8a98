/*
 * Holds the game behind a start overlay. Start hides the listed canvases, except that for the one
 * named "RCCCanvas" it only disables the Image components of its direct children. Until the
 * overlay is pressed, Update keeps every active truck's Rigidbody kinematic. Pressing this
 * object's GUITexture restores the time scale, shows the canvases again, hides the overlay's
 * parent and releases the trucks. After one second, RCCCarControllerV2.RunSound is switched off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class EnableAndDisableCanvas : MonoBehaviour
{
    public GameObject[] CanvasObj;

    public GameObject[] Trucks;

    // =========================================================================================================================
    // =========================================================================================================================

    void Awake()
    {
       


    }


    // =========================================================================================================================
    // =========================================================================================================================
    private void Start()
    {
       
        // Runs once after one second of scaled game time, whether or not the overlay has been
        // pressed by then.
        Invoke("TurnOffSound", 1);


        for (int i = 0; i < CanvasObj.Length; i++)
        {
            if (CanvasObj[i].gameObject.name == "RCCCanvas")
            {
                // Iterating a Transform visits only its direct children; Images on grandchildren
                // are left as they are.
                foreach (Transform child in CanvasObj[i].transform)
                {
                    if (child.transform.GetComponent<Image>() != null)
                    {
                        child.transform.GetComponent<Image>().enabled = false; ;
                    }
                }
            }
            else
            {
                CanvasObj[i].gameObject.SetActive(false);
            }
        }



    }


    // =========================================================================================================================
    // =========================================================================================================================

    private void Update()
    {

        if (Input.GetMouseButton(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            Time.timeScale = 1;
            EnableGameObj();

            // Deactivating the parent ends further Update calls on this object, so the trucks are
            // not made kinematic again.
            transform.parent.gameObject.SetActive(false);
            for (int i = 0; i < Trucks.Length; i++)            {
                
                    // Trucks that are inactive in the hierarchy are skipped in both branches, so
                    // their Rigidbody setting is left unchanged.
                    if (Trucks[i].gameObject.activeInHierarchy)
                    {
                    Trucks[i].GetComponent<Rigidbody>().isKinematic = false;
                }
                    
            }
        }
        else
        {
            // Every frame without a press, active trucks are frozen as kinematic so physics does
            // not move them while the overlay is up.
            for (int i = 0; i < Trucks.Length; i++)
            {
                if (Trucks[i].gameObject.activeInHierarchy)
                {
                    Trucks[i].GetComponent<Rigidbody>().isKinematic = true;
                }
            }
        }
    }


   

    // =========================================================================================================================
    // =========================================================================================================================

    void TurnOffSound()
    {        
        RCCCarControllerV2.RunSound = false;
    }

    // =========================================================================================================================
    // =========================================================================================================================

    void EnableGameObj()        
    {
        print("ENABLE");

        for (int i = 0; i < CanvasObj.Length; i++)
        {
            if (CanvasObj[i].gameObject.name == "RCCCanvas")
            {
                foreach (Transform child in CanvasObj[i].transform)
                {
                    if (child.transform.GetComponent<Image>() != null )
                    {
                        // Handbrake, KMH, RPM and Camera keep the Image that Start disabled; every
                        // other child Image is switched back on.
                        if(child.transform.gameObject.name != "Handbrake" && child.transform.gameObject.name != "KMH" && child.transform.gameObject.name != "RPM" && child.transform.gameObject.name != "Camera")
                        child.transform.GetComponent<Image>().enabled = true;;
                       
                    }
                   
                }
            }
            else
            {
                // Canvases other than RCCCanvas are simply reactivated, undoing the
                // SetActive(false) from Start.
                CanvasObj[i].SetActive(true);
            }
        }

    }
}
