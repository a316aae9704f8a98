/*
 * Turns on the level content for the saved "LevelSelected" preference. A value n from 1 to 15
 * activates Level_Points[n - 1] and deactivates every other entry. Awake first detaches this
 * object to the scene root and hides the GameOver panel. Any other value, including 0 when the
 * preference was never saved, matches no block and leaves every entry's active state as set in the
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelsHandler : MonoBehaviour
{

    public  GameObject[] Level_Points;
    public GameObject GameOver;
    void Awake()
    {
        // Setting the parent to null makes this a root object, so it no longer moves or toggles
        // with its former parent.
        transform.parent = null;
        
        // GameOver starts hidden whatever level is chosen.
        GameOver.SetActive(false);




        // The fifteen blocks test different values, so at most one runs. Each loops over the whole
        // array, so Level_Points must hold at least n entries. For example, LevelSelected 4 with
        // 10 entries leaves index 3 active and the other nine inactive. With only 3 entries, all
        // three are deactivated and none is activated.
        if (PlayerPrefs.GetInt("LevelSelected") == 1)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                // The index tested is always one less than the level number, because levels count
                // from 1 and the array from 0.
                if (i == 0)
                {
                    
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    // Every other entry is deactivated explicitly, so content that another level
                    // left active in the scene does not stay on.
                    Level_Points[i].SetActive(false);
                }
            }

           

        }

        if (PlayerPrefs.GetInt("LevelSelected") == 2)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {

                if (i == 1)
                {

                        Level_Points[i].SetActive(true);
                        // Only level 2 also detaches the first child of Level_Points[1] to the
                        // scene root, right after activating it. That child then stays active and
                        // keeps its position even if Level_Points[1] is later disabled or moved.
                        // The entry needs at least one child, or GetChild(0) throws.
                        Level_Points[i].transform.GetChild(0).parent = null;
                    }
                    else
                    {
                        Level_Points[i].SetActive(false);
                    }
               
                }

        }

        if (PlayerPrefs.GetInt("LevelSelected") == 3)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 2)
                {

                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }

        }

        if (PlayerPrefs.GetInt("LevelSelected") == 4)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 3)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }
        }

        if (PlayerPrefs.GetInt("LevelSelected") == 5)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 4)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }

        }


        if (PlayerPrefs.GetInt("LevelSelected") == 6)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 5)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }

        }

        if (PlayerPrefs.GetInt("LevelSelected") == 7)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 6)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }

        }


        if (PlayerPrefs.GetInt("LevelSelected") == 8)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 7)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }
        }

        if (PlayerPrefs.GetInt("LevelSelected") == 9)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 8)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }

        }

        if (PlayerPrefs.GetInt("LevelSelected") == 10)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 9)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }

        }


        if (PlayerPrefs.GetInt("LevelSelected") == 11)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 10)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }

        }


        if (PlayerPrefs.GetInt("LevelSelected") == 12)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 11)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }

        }


        if (PlayerPrefs.GetInt("LevelSelected") == 13)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 12)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }

        }

        if (PlayerPrefs.GetInt("LevelSelected") == 14)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 13)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }

        }
        // This is the highest value handled; 16 and above fall through like 0.
        if (PlayerPrefs.GetInt("LevelSelected") == 15)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 14)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }
            }

        }





    }



}
