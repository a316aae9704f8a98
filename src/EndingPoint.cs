/*
 * When an object tagged Player enters this trigger, runs the traffic special effect and calls
 * LevelComplete two seconds later. LevelComplete records progress in PlayerPrefs, freezes time and
 * swaps the game panel for the level-complete panel. Unless ads are removed, it then shows the
 * first ready ad from a fixed fallback order.
 */
using UnityEngine;

public class EndingPoint : MonoBehaviour {

	void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {

            Traffic.Instance.SpecialEffect();
            Invoke("LevelComplete", 2f);
         
        }
    }

    public void LevelComplete()
    {
        // Levels 1 to 4 each set one car key to 1; other levels unlock no car here.
        if (PlayerPrefs.GetInt("LevelSelected") == 1)
        {
            PlayerPrefs.SetInt("Car2", 1);
        }
        if (PlayerPrefs.GetInt("LevelSelected") == 2)
        {
            PlayerPrefs.SetInt("Car7", 1);
        }
        if (PlayerPrefs.GetInt("LevelSelected") == 3)
        {
            PlayerPrefs.SetInt("Car4", 1);
        }
        if (PlayerPrefs.GetInt("LevelSelected") == 4)
        {
            PlayerPrefs.SetInt("Car5", 1);
        }
        // WhichLevel1 moves forward only when the finished level is the one right after the stored
        // value, so replays and skips leave it unchanged. Example: stored 2 with LevelSelected 3
        // stores 3, while stored 2 with LevelSelected 1 stores nothing. Missing keys read as 0.
        if (PlayerPrefs.GetInt("WhichLevel1") == 0 && PlayerPrefs.GetInt("LevelSelected") == 1 )
        {
            PlayerPrefs.SetInt("WhichLevel1", 1);
        }
        else if (PlayerPrefs.GetInt("WhichLevel1") == 1 && PlayerPrefs.GetInt("LevelSelected") == 2)
        {
            PlayerPrefs.SetInt("WhichLevel1", 2);
        }
        else if (PlayerPrefs.GetInt("WhichLevel1") == 2 && PlayerPrefs.GetInt("LevelSelected") == 3)
        {
            PlayerPrefs.SetInt("WhichLevel1", 3);
        }
        else if (PlayerPrefs.GetInt("WhichLevel1") == 3 && PlayerPrefs.GetInt("LevelSelected") == 4)
        {
            PlayerPrefs.SetInt("WhichLevel1", 4);
        }
        else if (PlayerPrefs.GetInt("WhichLevel1") == 4 && PlayerPrefs.GetInt("LevelSelected") == 5)
        {
            PlayerPrefs.SetInt("WhichLevel1", 5);
        }
        else if (PlayerPrefs.GetInt("WhichLevel1") == 5 && PlayerPrefs.GetInt("LevelSelected") == 6)
        {
            PlayerPrefs.SetInt("WhichLevel1", 6);
        }
        else if (PlayerPrefs.GetInt("WhichLevel1") == 6 && PlayerPrefs.GetInt("LevelSelected") == 7)
        {
            PlayerPrefs.SetInt("WhichLevel1", 7);
        }
        else if (PlayerPrefs.GetInt("WhichLevel1") == 7 && PlayerPrefs.GetInt("LevelSelected") == 8)
        {
            // Finishing level 8 from progress 7 stores 9, not 8.
            PlayerPrefs.SetInt("WhichLevel1", 9);
        }
        // Time is frozen after the progress is saved, so the level-complete panel shows over a
        // paused game.
        Time.timeScale = 0;
        RCCCarControllerV2.RunSound = false;
        NitroButton_Manager.Instance.gameObject.SetActive(false);
        PanelHandling.Instance.Game.gameObject.SetActive(false);
        PanelHandling.Instance.LevelComplete.gameObject.SetActive(true);
        // Tries Unity Ads first, then the AdMob interstitial, then Heyzap video and Heyzap
        // interstitial, and falls back to AdsManager when none is ready.
        if (PlayerPrefs.GetInt("remove_adds") != 1)
        {
            admob.Admob a = admob.Admob.Instance();
            if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }
            else if (a.isInterstitialReady())
            {

                a.showInterstitial();
            }
            else if (Heyzap.HZVideoAd.IsAvailable())
            {

                Heyzap.HZVideoAd.Show();


            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();


            }
            else
            {
                AdsManager.Instance.ShowStartApp();
            }
        }
    }

}
