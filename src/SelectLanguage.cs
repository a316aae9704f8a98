/*
 * Sets the static English or Urdu flag from the language buttons and then loads the Chingchi
 * scene. Awake clears both flags and turns off BackButtonAccordingToScene.EnableSelectLevel.
 * BackButton swaps the language canvas for the chingchi selection canvas and shows Cube.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectLanguage : MonoBehaviour
{
    bool UrduButton;
    bool EnglishButton;
    public static bool English = false;
    public static bool Urdu;

    public GameObject ChingchiSelection_Canvas;
    public GameObject LanguageSelection_Canvas;

    public GameObject Cube;

    void Awake()
    {
        //Disable select level script
        BackButtonAccordingToScene.EnableSelectLevel = false;

        English = false;
        Urdu = false;
    }

    public void UrduButtonControl()
    {
        // Both flags are written, so exactly one is true when Chingchi loads.
        Urdu = true;
        English = false;
        Application.LoadLevel("Chingchi");
    }

    public void EnglishButtonControl()
    {
        Urdu = false;
        English = true;
        Application.LoadLevel("Chingchi");
    }


    public void BackButton()
    {
        Cube.gameObject.SetActive(true);
        LanguageSelection_Canvas.gameObject.SetActive(false);
        ChingchiSelection_Canvas.gameObject.SetActive(true);
    }
}
