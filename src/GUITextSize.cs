/*
 * Sets this GUIText's font size from the screen width, picking a divisor by the object's name:
 * size = (int)(18 × width / divisor / 100). Names not listed use divisor 3.
 */
using UnityEngine;

public class GUITextSize : MonoBehaviour {

	private float difference;
	void Start () {

		if(this.gameObject.name =="PointsEffect")
		{
			// Example at 1920 pixels wide: 1920 / 3 / 100 = 6.4, and 18 × 6.4 = 115.2, truncated
			// to 115.
			difference = Screen.width / 3f / 100f;
			this.GetComponent<GUIText>().fontSize = (int) (18 * difference );
		}
        else if (this.gameObject.name == "LockText")
        {
            difference = Screen.width / 6f / 100f;
            this.GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }
        else if (this.gameObject.name == "Timer")
        {
            // At 1920 wide the timer gets 1920 / 7 / 100 ≈ 2.74, giving 18 × 2.74 ≈ 49.4,
            // truncated to 49.
            difference = Screen.width /7f/ 100f;
            this.GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }
        else if (this.gameObject.name == "Text")
        {
            difference = Screen.width / 4f / 100f;
            this.GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }
        else if (this.gameObject.name == "TextSmall")
        {
            difference = Screen.width / 4f / 100f;
            this.GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }
        else if (this.gameObject.name == "TextSmall1")
        {
            difference = Screen.width / 4f / 100f;
            this.GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }
        else if (this.gameObject.name == "TotalScore")
        {
            difference = Screen.width / 6f / 100f;
            this.GetComponent<GUIText>().fontSize = (int)(18 * difference);
        }

        else
        {
            difference = Screen.width / 3f / 100f;
            this.GetComponent<GUIText>().fontSize = (int)(18 * difference);

       }

	} 

}
