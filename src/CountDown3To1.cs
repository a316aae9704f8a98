/*
 * Runs a 3-2-1-GO countdown. Start pauses time and hides the listed button images and objects.
 * Once time scale returns to 1, Update lowers the counter, shows its whole part and plays one
 * voice clip per stage. At GO it restores the objects, then clears the text and disables itself
 * half a second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountDown3To1 : MonoBehaviour {

	public static CountDown3To1 Instance;
	public Text txt;
	public GameObject[] ButtonsForRCC;
	public GameObject[] GameObjectsForDisabling;
	public float Speed = 0.1f;
	/// <summary>
	/// Starts at 4 so the truncated display reads 3, then 2, then 1.
	/// </summary>
	private float Counting = 4;
	public bool Once = true;
	private bool One = true;
	private bool Two = true;
	private bool Three = true;
	private bool Go = true;

	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 0;  Instance = this;
		DisableGameObjects();
	}

	
	// Update is called once per frame
	void Update () 
	{
		
		// Counting waits until other code sets the time scale to exactly 1.
		if(Time.timeScale == 1)
		{

		// Counting down and convert to string.
		if(Counting > 1)
		{
		// With Speed 0.1, each displayed number lasts about ten seconds.
		Counting -= Time.deltaTime * Speed;
		txt.text = ((int)Counting).ToString();		
		
		}
		else
		{
			if(Once)
			{
			// GO is set before the voice checks below, so its clip plays this frame.
			txt.text = "GO"; EnableGameObject(); Once = false;
			Invoke ("RemoveCountdown", 0.5f);
			}
		}

		// Three
		if(Counting > 2 && One)
		{SoundEffectsHelper.Instance.Voice1Effect(); One = false;}
		// Two
		else if(txt.text == "2" && Two)
		{SoundEffectsHelper.Instance.Voice2Effect(); Two = false;}
		// One
		else if(txt.text == "1" && Three)
		{SoundEffectsHelper.Instance.Voice3Effect(); Three = false;}
		// Go
		else if(txt.text == "GO" && Go)
		{SoundEffectsHelper.Instance.Voice4Effect(); Go = false;}
		}

	}



	public void DisableGameObjects()
	{	
		for(int j = 0; j < ButtonsForRCC.Length; j++)
		{
			ButtonsForRCC[j].gameObject.GetComponent<Image>().enabled = false;
		}

		for(int i = 0; i < GameObjectsForDisabling.Length; i++)
		{
			GameObjectsForDisabling[i].gameObject.SetActive(false);
		}
	}

	public void EnableGameObject()
	{
		for(int j = 0; j < ButtonsForRCC.Length; j++)
		{
			ButtonsForRCC[j].gameObject.GetComponent<Image>().enabled = true;
		}
		
		for(int i = 0; i < GameObjectsForDisabling.Length; i++)
		{
			GameObjectsForDisabling[i].gameObject.SetActive(true);
		}

		// Endless mode keeps these two hidden.
		if(PlayerPrefs.GetInt("Endless") != 0)
		{
		// Needs at least eight entries when the Endless preference is nonzero.
		GameObjectsForDisabling[6].gameObject.SetActive(false);
		GameObjectsForDisabling[7].gameObject.SetActive(false);

		}
	}

	// Remove countdown and disable necessary game objects.
	private void RemoveCountdown()
	{
	txt.text = string.Empty; GetComponent<CountDown3To1>().enabled = false;
	}



}
