/*
 * Shows the Lock texture on this object's GUITexture while the car chosen by
 * Button_Which_Show_Car_OneByOne.CarSelectedIndex has a PlayerPrefs unlock value of 0, and clears
 * it otherwise. Start clears the texture, and Update re-checks every frame, but only while the
 * Garage pref equals 1.
 */
using UnityEngine;

public class Lock_And_Unlock_Car : MonoBehaviour {

	public Texture Lock;

	void Start () {
		// Clearing at start keeps the lock hidden until Update decides, and it stays hidden when
		// Garage is not 1 because Update then never changes it.
		transform.GetComponent <GUITexture>().texture = null;
	}
	
	void Update ()
	{
		// When Garage is not 1 the whole check is skipped and the texture keeps whatever it last
		// held.
		if (PlayerPrefs.GetInt ("Garage") == 1) {
			// The CarSelectedIndex to pref key mapping is not sequential: 1 uses Car2, 2 uses
			// Car7, 3 uses Car4, 4 uses Car5, 5 uses Car3, 6 uses Car10 and 7 uses Car6. A key
			// that was never saved reads as 0, which shows the lock.
			if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 1) {
				// Any saved value other than 0 counts as unlocked here.
				if (PlayerPrefs.GetInt ("Car2") == 0) {
					transform.GetComponent <GUITexture>().texture = Lock;
				}
				else
					transform.GetComponent <GUITexture>().texture=null;
			}
			
			else if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 2) {
				if (PlayerPrefs.GetInt ("Car7") == 0) {
					transform.GetComponent <GUITexture>().texture = Lock;
				}
				else
					transform.GetComponent <GUITexture>().texture=null;
			}
			
			else if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 3) {
				if (PlayerPrefs.GetInt ("Car4") == 0) {
					transform.GetComponent <GUITexture>().texture = Lock;
				}
				else
					transform.GetComponent <GUITexture>().texture=null;
			}
			
			else if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 4) {
				if (PlayerPrefs.GetInt ("Car5") == 0) {
					transform.GetComponent <GUITexture>().texture = Lock;
				}
				else
					transform.GetComponent <GUITexture>().texture=null;
			}
			
			else if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 5) {
				if (PlayerPrefs.GetInt ("Car3") == 0) {
					transform.GetComponent <GUITexture>().texture = Lock;
				}
				else
					transform.GetComponent <GUITexture>().texture=null;
			}
			
			else if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 6) {
				if (PlayerPrefs.GetInt ("Car10") == 0) {
					transform.GetComponent <GUITexture>().texture = Lock;
				}
				else
					transform.GetComponent <GUITexture>().texture=null;
			}
			
			else if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 7) {
				if (PlayerPrefs.GetInt ("Car6") == 0) {
					transform.GetComponent <GUITexture>().texture = Lock;
				}
				else
					transform.GetComponent <GUITexture>().texture=null;
			}
			
			else if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 0)
			{
				// Index 0 is never locked. An index outside 0 to 7 matches no branch and leaves
				// the texture unchanged.
				transform.GetComponent<GUITexture>().texture=null;
			}
		}
	}
}
