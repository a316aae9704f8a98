/*
 * Waits for MenuButtons.NextButtonIsPressed, then hides MainCanvas, shows LevelSelection a single
 * time and clears the flag.
 */
using UnityEngine;

public class NextButtonIsPressed : MonoBehaviour
{
    public GameObject MainCanvas;
    public GameObject LevelSelection;

    
    void Start()
    {
       
        // Clears the shared static flag so a press left from an earlier scene does not switch
        // panels at once.
        MenuButtons.NextButtonIsPressed = false;
    }

    /// <summary>
    /// Set false after the first switch, so later presses are ignored by this object.
    /// </summary>
    bool Once=true;
    // Update is called once per frame
    void Update()
    {
        if (Once && MenuButtons.NextButtonIsPressed)
        {
                MainCanvas.SetActive(false);
                LevelSelection.SetActive(true);
            Once = false;
            MenuButtons.NextButtonIsPressed = false;
        }

    }
}
