/*
 * Fills this object's Image by Speed × 0.002 each frame, not scaled by frame time, so at Speed 1
 * it fills in 500 frames. At a full fill it clears the car sound flag and swaps the continue panel
 * for the game-over panel; UnFill restarts the countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinueTime : MonoBehaviour {

    public float Speed;
    public static ContinueTime Instance;
    void Awake() {
        Instance = this;
    }

    public void UnFill()
    {
        GetComponent<Image>().fillAmount = 0;
    }
    void Update () {
        GetComponent<Image>().fillAmount += Speed * 0.002f;
        if(GetComponent<Image>().fillAmount >= 1)
        {
            RCCCarControllerV2.RunSound = false;
            PanelHandling.Instance.Continue.gameObject.SetActive(false);
            PanelHandling.Instance.GameOver.gameObject.SetActive(true);
            SoundEffectsHelper.Instance.ButtonClickSoundEffect();
        }
	}
}
