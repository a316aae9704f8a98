/*
 * Drives a level-select screen made of GUITexture buttons. On the object named "Carrier", Start
 * unlocks stages from the saved WhichLevel1 value: unlocked stages get their own texture and
 * locked ones get LookTexture. It also starts the Animator on the last unlocked stage. Each frame
 * Update checks whether the mouse is held over a playable stage. If so it shows an ad, stores the
 * chosen level in PlayerPrefs, dims the button and defers LoadLevel, which hides the buttons and
 * opens the CarSelection scene.
 */
using UnityEngine;

public class StagesEnables1 : MonoBehaviour
{
    /// <summary>
    /// Update reads indices 0 through 7 directly, so this array needs at least eight entries.
    /// StageTexture must cover every unlocked index.
    /// </summary>
    public Transform[] StagesObjects;
    /// <summary>
    /// A stage whose texture is LookTexture counts as locked and is ignored when clicked, except
    /// stage 0.
    /// </summary>
    public Texture LookTexture;
    public Texture[] StageTexture;
    private string SceneName;
    /// <summary>
    /// Disable is shown and Enable hidden until LoadLevel swaps them just before the scene change.
    /// </summary>
    public GameObject Enable, Disable;
    bool OnlyOnce = true;
    void Awake()
    {
        Enable.gameObject.SetActive(false);
        Disable.gameObject.SetActive(true);

    }

    void Start()
    {
        // Unlock setup runs only on the object named "Carrier".
        if (gameObject.name == "Carrier")
        {
            // A saved value of 0 or -1 unlocks only the first stage.
            if (PlayerPrefs.GetInt("WhichLevel1") == 0 || PlayerPrefs.GetInt("WhichLevel1") == -1)
            {            
                    PlayerPrefs.SetInt("Menu", 1);
                    for (int i = 0; i < StagesObjects.Length; i++)
                    {
                        // The test i <= 0 matches only index 0, which gets its texture and a
                        // running Animator.
                        if (i <= 0)
                        {
                            StagesObjects[i].GetComponent<Animator>().enabled = true;
                            StagesObjects[i].GetComponent<GUITexture>().texture = StageTexture[i];                          
                        }
                        else
                        {
                            StagesObjects[i].GetComponent<GUITexture>().texture = LookTexture;

                        }
                    }
            }
            else
            {
                PlayerPrefs.SetInt("Menu", 1);
                for (int i = 0; i < StagesObjects.Length; i++)
                {
                    // Stages 0 through WhichLevel1 are unlocked. With WhichLevel1 = 2 and eight
                    // stages, 0 to 2 get their textures, 3 to 7 get LookTexture, and stage 2's
                    // Animator starts. If every stage is unlocked, no Animator is started.
                    if (i <= PlayerPrefs.GetInt("WhichLevel1"))
                    {
                        StagesObjects[i].GetComponent<GUITexture>().texture = StageTexture[i];
                    }
                    else
                    {
                        // Only the first locked index enables its predecessor's Animator.
                        if (OnlyOnce)
                        {
                            StagesObjects[i - 1].GetComponent<Animator>().enabled = true;
                            OnlyOnce = false;
                        }
                        StagesObjects[i].GetComponent<GUITexture>().texture = LookTexture;
                    }
                }

            }
        }
    }
    void Update()
    {
        gameObject.SetActive(true); 
        
        // Escape returns to the MainMenu scene from this screen.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("MainMenu");
        }

        // GetMouseButton is true on every frame the button is held, so these steps repeat on each
        // such frame until the scene changes.
        if (Input.GetMouseButton(0))
        {
            if (StagesObjects[0].GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                print("INS");
                // Both branches do the same work, so stage 0 can be started even when it shows
                // LookTexture.
                if (StagesObjects[0].GetComponent<GUITexture>().texture != LookTexture)
                {
                    ShowStartApp_ADD();
                  
                    PlayerPrefs.SetInt("Endless", 0);
                    // LevelSelected is the stage index plus one; stage 0 stores 1.
                    PlayerPrefs.SetInt("LevelSelected", 1);
                    print("LevelSelected: ---" + PlayerPrefs.GetInt("LevelSelected"));

                    // Invoke defers LoadLevel instead of calling it now, so ChangeOpacity below
                    // still runs first.
                    Invoke("LoadLevel", 0.0f);
                    ChangeOpacity(StagesObjects[0]);
                }
                else
                {
                    ShowStartApp_ADD();

                   
                    PlayerPrefs.SetInt("Endless", 0);
                    PlayerPrefs.SetInt("LevelSelected", 1);
                    print("LevelSelected: ---" + PlayerPrefs.GetInt("LevelSelected"));

                    Invoke("LoadLevel", 0.0f);
                    ChangeOpacity(StagesObjects[0]);
                }
                
            }

        }

        // Stages 1 to 7 only respond when they do not show LookTexture.
        if (Input.GetMouseButton(0))
        {
            if (StagesObjects[1].GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                if (StagesObjects[1].GetComponent<GUITexture>().texture != LookTexture)
                {
                    ShowStartApp_ADD();

                  
                    PlayerPrefs.SetInt("Endless", 0);
                    PlayerPrefs.SetInt("LevelSelected", 2);
                    print("LEVEl1");

                    Invoke("LoadLevel", 0.0f);
                    ChangeOpacity(StagesObjects[1]);
                }
            }
        }
        if (Input.GetMouseButton(0))
        {
            if (StagesObjects[2].GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                if (StagesObjects[2].GetComponent<GUITexture>().texture != LookTexture)
                {
                    ShowStartApp_ADD();
                
                    PlayerPrefs.SetInt("Endless", 0);
                    PlayerPrefs.SetInt("LevelSelected", 3);

                    Invoke("LoadLevel", 0.0f);
                    ChangeOpacity(StagesObjects[2]);
                }
            }
        }
        if (Input.GetMouseButton(0))
        {
            if (StagesObjects[3].GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                if (StagesObjects[3].GetComponent<GUITexture>().texture != LookTexture)
                {
                    ShowStartApp_ADD();
                  
                    PlayerPrefs.SetInt("Endless", 0);
                    PlayerPrefs.SetInt("LevelSelected", 4);

                    Invoke("LoadLevel", 0.0f);
                    ChangeOpacity(StagesObjects[3]);
                }
            }
        }
        if (Input.GetMouseButton(0))
        {
            if (StagesObjects[4].GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                if (StagesObjects[4].GetComponent<GUITexture>().texture != LookTexture)
                {
                    ShowStartApp_ADD();
                  
                    PlayerPrefs.SetInt("Endless", 0);
                    PlayerPrefs.SetInt("LevelSelected", 5);
                    Invoke("LoadLevel", 0.0f);
                    ChangeOpacity(StagesObjects[4]);
                }
            }
        }
        if (Input.GetMouseButton(0))
        {
            if (StagesObjects[5].GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                if (StagesObjects[5].GetComponent<GUITexture>().texture != LookTexture)
                {
                    ShowStartApp_ADD();
                  
                    PlayerPrefs.SetInt("Endless", 0);
                    PlayerPrefs.SetInt("LevelSelected", 6);
                    Invoke("LoadLevel", 0.0f);
                    ChangeOpacity(StagesObjects[5]);
                }
            }
        }
        if (Input.GetMouseButton(0))
        {
            if (StagesObjects[6].GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                if (StagesObjects[6].GetComponent<GUITexture>().texture != LookTexture)
                {
                    ShowStartApp_ADD();                  
                    PlayerPrefs.SetInt("Endless", 0);
                    PlayerPrefs.SetInt("LevelSelected", 7);
                    Invoke("LoadLevel", 0.0f);
                    ChangeOpacity(StagesObjects[6]);
                }
            }
        }
        if (Input.GetMouseButton(0))
        {
            if (StagesObjects[7].GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                if (StagesObjects[7].GetComponent<GUITexture>().texture != LookTexture)
                {
                    ShowStartApp_ADD();
                    PlayerPrefs.SetInt("Endless", 0);
                    PlayerPrefs.SetInt("LevelSelected", 8);
                    Invoke("LoadLevel", 0.0f);
                    ChangeOpacity(StagesObjects[7]);
                }
            }
        }
    }

    /// <summary>
    /// Shows an ad unless the remove_adds key holds 1.
    /// </summary>
    void ShowStartApp_ADD()
    {
        if (PlayerPrefs.GetInt("remove_adds") != 1)
        {
            AdsManager.Instance.ShowStartApp();
        }
    }
    /// <summary>
    /// Sets the Garage key to 1, hides every stage button, swaps Disable for Enable, then loads
    /// CarSelection.
    /// </summary>
    void LoadLevel()
    {
        PlayerPrefs.SetInt("Garage", 1);

        for (int i = 0; i < StagesObjects.Length; i++)
        {
            StagesObjects[i].gameObject.SetActive(false);
        }

        Disable.gameObject.SetActive(false);
        Enable.gameObject.SetActive(true); 

        Application.LoadLevel("CarSelection");
    }
    void LoadLevelNow()
    {
    }
    /// <summary>
    /// Dims the pressed stage to 40% opacity as feedback.
    /// </summary>
    void ChangeOpacity(Transform Obj)
    {
        // Color is a struct, so this is a copy and only takes effect once written back.
        Color color = Obj.GetComponent<GUITexture>().color;
        // Here you can change the color.
        color.a = 0.4f;

        Obj.GetComponent<GUITexture>().color = color; //Actual Change.
    }

}
