/*
 * Returns from the level-select view in two ways. While the mouse is held over this object's
 * GUITexture, Update swaps the level-select panel for the main panel in the same scene. BackButton
 * instead reloads the MainMenu scene with EnableSelectLevel raised. Both paths first show a
 * StartApp ad unless the "remove_adds" preference equals 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class BackButtonAccordingToScene : MonoBehaviour
{
    public bool SelectLevel_To_Main, ChingchiSelection_To_SelectLevel, LanguageSelection_To_ChingchiSelection;
    public GameObject MainCanvas, Loading, MainPanel, SelectLevelPanel;
    /// <summary>
    /// Static, so the value BackButton sets survives the scene load; Awake clears it again on each
    /// wake.
    /// </summary>
    public static bool EnableSelectLevel;
    
    void Awake ()
    {
        EnableSelectLevel = false;
    }


    void Update()
    {

        if (SelectLevel_To_Main
            )
        {
            if (Input.GetMouseButton(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                if (PlayerPrefs.GetInt("remove_adds") != 1)
                {
                    AdsManager.Instance.ShowStartApp();
                }
                MainCanvas.gameObject.SetActive(true);
                Loading.gameObject.SetActive(false);
                SelectLevelPanel.gameObject.SetActive(false);
                MainPanel.gameObject.SetActive(true);
            }
        }

    }


    public void BackButton()
    {
        if (PlayerPrefs.GetInt("remove_adds") != 1)
        {
            AdsManager.Instance.ShowStartApp();
        }
        EnableSelectLevel = true;
        Application.LoadLevel("MainMenu");
   }




}
