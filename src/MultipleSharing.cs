/*
 * Shares a screenshot. ButtonShare hides the on-screen buttons and shows ButtonImage; the
 * coroutine then saves the rendered frame as a PNG in persistent storage and, outside the editor,
 * hands it to Android through an ACTION_SEND intent together with the message text. Afterwards it
 * brings the buttons back. isProcessing keeps a second capture from starting while one is still
 * running.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.IO;
using System;

public class MultipleSharing : MonoBehaviour {
	private bool isProcessing = false;
	public Image buttonShare;
	public  string mensaje;
	public GameObject[] Buttons;

	public GameObject ButtonImage;
	public Sprite ShareButtonImage;

	public void ButtonShare()
	{
		Color Colour;
		// Buttons are hidden by setting their image alpha to zero and turning off a child label,
		// so they stay active but do not appear in the screenshot.
		for (int i = 0; i < Buttons.Length; i++)
		{
			Colour = Buttons [i].gameObject.GetComponent<Image> ().color;
			Colour.a = 0;
			Buttons [i].gameObject.GetComponent<Image> ().color = Colour;

			if(Buttons[i].transform.childCount > 0)
			{
				Buttons [i].transform.GetChild (0).GetComponent<Text> ().enabled = false;
			}
		}
		ButtonImage.gameObject.SetActive (true);
		buttonShare.enabled = false;

		// The buttons are hidden even when a capture is already running, and the end of that
		// capture shows them again.
		if (!isProcessing)
		{
			StartCoroutine(ShareScreenshot());
		}
	}

	public IEnumerator ShareScreenshot()
	{
		isProcessing = true;

		// ReadPixels must run after the frame has finished rendering, so the capture waits for the
		// end of the frame.
		yield return new WaitForEndOfFrame();

		Texture2D screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
		screenTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		screenTexture.Apply();

		byte[] dataToSave = screenTexture.EncodeToPNG();
		// The texture is only needed to encode the PNG, so it is destroyed right away to free its
		// memory.
		Destroy(screenTexture);

		string destination = Path.Combine(Application.persistentDataPath, System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
		File.WriteAllBytes(destination, dataToSave);


		if (!Application.isEditor)
		{
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");

			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
			// setType is called twice; the later image/png value is the one the intent keeps.
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "" + mensaje);
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "SUBJECT");
			intentObject.Call<AndroidJavaObject>("setType", "image/png");

			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity", intentObject);
		}

		isProcessing = false;

		buttonShare.enabled =true;
		ButtonImage.gameObject.SetActive (false);

		Color Colour;
		for (int i = 0; i < Buttons.Length; i++)
		{
			Colour = Buttons [i].gameObject.GetComponent<Image> ().color;
			Colour.a = 1;
			Buttons [i].gameObject.GetComponent<Image> ().color = Colour;

			if(Buttons[i].transform.childCount > 0)
			{
				Buttons [i].transform.GetChild (0).GetComponent<Text> ().enabled = true;
			}
		}



	}


}
