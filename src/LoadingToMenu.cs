/*
 * Resets a few saved flags and requests the MainMenu scene as soon as this object wakes.
 */
using UnityEngine;

public class LoadingToMenu : MonoBehaviour {
	
	void Awake () 
	{
		PlayerPrefs.SetInt("ShowGarage",1);
		PlayerPrefs.SetInt ("Snow", 0);
		PlayerPrefs.SetInt ("Hill", 0);

		Application.LoadLevel ("MainMenu");
		PlayerPrefs.SetInt ("Banner", 0);
	}
}
