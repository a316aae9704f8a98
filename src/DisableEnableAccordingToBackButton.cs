/*
 * On wake, reads the flag that BackButtonAccordingToScene.BackButton raises. An object named
 * "Canvas" hides itself when the flag is set; any other object is shown only when it is set.
 */
using UnityEngine;

public class DisableEnableAccordingToBackButton : MonoBehaviour {
    void Awake ()
    {
        if(gameObject.name == "Canvas")
        {
            if (BackButtonAccordingToScene.EnableSelectLevel)
            {
                gameObject.SetActive(false);
              
            }

        }


     


        else
        {
            if (BackButtonAccordingToScene.EnableSelectLevel)
            {
                gameObject.SetActive(true);
            }

            else
            {
                gameObject.SetActive(false);
            }





        }
        
    }
}
