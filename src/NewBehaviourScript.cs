/*
 * UI callbacks that turn on an assigned object's Animator: RateUsFunc animates PlayButton, and
 * QuitFunc animates RateUs.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	public GameObject PlayButton,RateUs,Quit;

	public void RateUsFunc()
	{
		if(PlayButton)
		{
			PlayButton.GetComponent<Animator> ().enabled = true;
		}
	}
	public void QuitFunc()
	{
		if(RateUs)
		{
			RateUs.GetComponent<Animator> ().enabled = true;
		}
	}
}
