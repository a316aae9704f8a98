/*
 * Fills the loadingbar image from empty at speed per second; with speed 0.5 it reaches full after
 * about two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingBar : MonoBehaviour
{

    public Image loadingbar;

    public float speed;
	
	void Awake () {

        loadingbar.fillAmount = 0;
		
	}
	
	void Update () {
        loadingbar.fillAmount += speed * Time.deltaTime;

	}
}
