/*
 * Loads the saved points into a static total. While the player's speed is above 120, it adds 25
 * points per second, shows the whole part and saves the total.
 */
using UnityEngine;

public class ScoreAtSpeed : MonoBehaviour
{
    private float Speed = 25f;
    public static float Counting = 0f;

    void Awake()
    {
        Counting = PlayerPrefs.GetFloat("Points");
        GetComponent<UnityEngine.UI.Text>().text = ((int)Counting).ToString();
    }

	// Update is called once per frame
	void Update ()
    {
        if (RCCCarControllerV2.CarSpeed > 120)
        {
            // A 0.02 s frame adds 0.5 points, and the casts drop the fraction.
            Counting += Time.deltaTime * Speed;
            GetComponent<UnityEngine.UI.Text>().text = ((int)Counting).ToString();

            PlayerPrefs.SetFloat("Points", Counting);
        }
	}
}
