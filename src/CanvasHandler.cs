/*
 * Shows end-of-game panels from static flags that other code can raise. Each frame the first
 * raised flag wins, in the order GameOver, GameComplete, GameQuit, Setting, and its panel is
 * activated. Awake clears all four so values left from an earlier scene do not carry over.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class CanvasHandler : MonoBehaviour {

    public GameObject GameComplete;
   public  GameObject GameOver;
    public GameObject Quit;
    public GameObject Setting;
    public GameObject[] CanvasesWhichYouWantToDisable;

    public static bool GameComplete_bool;
    public static bool GameOver_bool = false;
    public static bool GameQuit_bool;
    public static bool Setting_bool;
    void Awake()
    {
        GameOver_bool = false;
        GameComplete_bool = false;
        GameQuit_bool = false;
        Setting_bool = false;
    }


    void Update()
    {


        // The G and C keys raise the quit and complete flags directly.
        if(Input.GetKeyDown(KeyCode.G))
        {
            GameQuit_bool = true;
        }
        else if (Input.GetKeyDown(KeyCode.C))
        {
            GameComplete_bool = true;
        }





        // Flags are never cleared here, so while a flag stays raised its panel is re-activated,
        // and the listed canvases re-disabled, on every frame.
        if (GameOver_bool)
        {
            GameOver.SetActive(true);
            for (int i = 0; i < CanvasesWhichYouWantToDisable.Length; i++)
            {
                CanvasesWhichYouWantToDisable[i].SetActive(false);
            }
        }
       else  if(GameComplete_bool)
        {
            GameComplete.SetActive(true);
            for (int i = 0; i < CanvasesWhichYouWantToDisable.Length; i++)
            {
                CanvasesWhichYouWantToDisable[i].SetActive(false);
            }
        }

        else if (GameQuit_bool)
        {
            Quit.SetActive(true);
            for (int i = 0; i < CanvasesWhichYouWantToDisable.Length; i++)
            {
               
            }
        }

        else if (Setting_bool)
        {
            Setting.SetActive(true);
          
            
        }


    }
}
