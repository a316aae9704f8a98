using UnityEngine;
using UnityEngine.UI;

public class TotalCoins : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Check is UI type GUI.
		if(transform.GetComponent<Text>())
		{
			// Points is a float; the cast truncates, so 12.9 shows 12.
			transform.GetComponent<Text>().text = "Score: " + (int)PlayerPrefs.GetFloat("Points");
		}
		else
		{
			transform.GetComponent<GUIText>().text = "Total Score: " + (int)PlayerPrefs.GetFloat("Points");
		}
		
	}
	

}
