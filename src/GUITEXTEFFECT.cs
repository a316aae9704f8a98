/*
 * Drives two score displays. Update counts the static ScoreAtSpeed.Counting up toward
 * NearPoint.Point minus 2 at Speed per second, shows it as a whole number, and plays the score
 * sound and animation once when it catches up. Point places a floating GUIText on the left or
 * right, makes it opaque, untags the given object and starts Fade, which raises and fades the text
 * and then clears Combo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GUITEXTEFFECT : MonoBehaviour {

	public static GUITEXTEFFECT Instance =null;
	private bool PointShown;
	public UnityEngine.UI.Text TextForScore;
	private  GameObject NameOfGameObjectWhichYouWantToUntagge;
    public GameObject CrashImgage;
    private float Counting =4f;

    public float Speed  =1f;
    public UnityEngine.Color color;
    public GameObject GuiTextGameObject;
    private Vector3 TempPosition;
    private Color TempColor;
    private bool RunAnim;
    public static int Combo;

    void Update()
    {
        // Example: with Point 10, Counting 0 and Speed 1, the count reaches 8 in about 8 seconds.
        // RunAnim makes the else branch play its sound and animation only on the first frame after
        // the count catches up.
        if (ScoreAtSpeed.Counting < (NearPoint.Point - 2))
        {
            TextForScore.transform.GetChild(0).gameObject.SetActive(true);
            RunAnim = true;
            ScoreAtSpeed.Counting += Time.deltaTime * Speed;
            TextForScore.text = ((int)ScoreAtSpeed.Counting).ToString();
        }
        else
        {
            if(RunAnim)
            {
                SoundEffectsHelper.Instance.ScoreSoundEffect();
                TextForScore.transform.GetChild(0).gameObject.SetActive(false);
                TextForScore.transform.parent.gameObject.GetComponent<Animator>().Play("ScoreAnim");
                RunAnim = false;
            }
        }

    }

   

	public void Point(string PointText , Color color1 , GameObject col)
	{
        // Integer Random.Range excludes the upper bound, so this is 1 or 2, an even choice between
        // x 0.7 and x 0.3.
        int RandomPoint = Random.Range(1, 3);
        if(RandomPoint == 1)
        {
            GuiTextGameObject.transform.position = new Vector3(0.7f, 0.5f, 0.5f);
        }
        else
        {
            GuiTextGameObject.transform.position = new Vector3(0.3f, 0.5f, 0.5f);
        }
        // Alpha is forced to 1 after copying color1, so the text shows even when color1 is
        // transparent, and Fade's loop has alpha to fade from.
        GuiTextGameObject.GetComponent<GUIText>().material.color = color1;
        Color  color2 = GuiTextGameObject.GetComponent<GUIText>().material.color;
        color2.a =1;
        GuiTextGameObject.GetComponent<GUIText>().material.color = color2;
        PointShown = true;
        col.gameObject.tag = "Untagged";
        // Each Point starts another Fade, so overlapping calls move and fade the same text
        // together.
        StartCoroutine(Fade(PointText, color1));
    }
   void Awake()
    {
        Instance = this;
        Color OriginalColor = GuiTextGameObject.GetComponent<GUIText>().material.color;
        OriginalColor.a = 0;
        GuiTextGameObject.GetComponent<GUIText>().material.color = OriginalColor;
        GUITEXTEFFECT.Combo = 0;
    }

    IEnumerator Fade(string text1, Color color1)
    {

        if (Combo == 0)
        {
            GuiTextGameObject.GetComponent<GUIText>().text = text1;
        }
        else
        {
            SoundEffectsHelper.Instance.WhooshSoundEffect();
         
            GuiTextGameObject.GetComponent<GUIText>().text = ("COMBO");
        }
        GuiTextGameObject.GetComponent<GUIText>().color = color1;
        while (GuiTextGameObject.GetComponent<GUIText>().material.color.a > 0.0)
        {
            TempPosition = GuiTextGameObject.GetComponent<GUIText>().transform.position;
            // The text rises 0.06 per second while alpha drops 0.3 per second, so from alpha 1 it
            // lasts about 3.3 seconds and climbs about 0.2.
            TempPosition.y += 0.30f * Time.deltaTime *0.2f;
            GuiTextGameObject.GetComponent<GUIText>().transform.position = TempPosition;
            Color colr = GuiTextGameObject.GetComponent<GUIText>().material.color;
            colr.a -= 0.30f * Time.deltaTime * 1f;
            GuiTextGameObject.GetComponent<GUIText>().material.color = colr;
            yield return 0;
        }
        Combo = 0;
    }
}
