/*
 * Scores near passes. A trigger on a traffic car notices the player car, and half a second later
 * points are awarded by the player's speed band and the new total is saved to PlayerPrefs. A
 * second pass in the same band before the shared Timer falls to 1 counts as a combo. Timer, Point
 * and CheckCombo are static, so all near points in the scene share one combo state.
 */
using UnityEngine;

public class NearPoint : MonoBehaviour {

	public static float Timer = 15f;
	public float TimerValue;

	public static float Point;

	/// <summary>
	/// Holds the speed band of the last pass, 0 to 4, or -1 right after a combo, when no band
	/// matches.
	/// </summary>
	public static int CheckCombo;

	void Awake()
	{
		// Timer is static, so the last NearPoint to wake sets the shared value from its own
		// TimerValue.
		Timer = TimerValue;
		Point = 0;
		CheckCombo = 0;

	}

	void OnTriggerEnter(Collider col)
	{
		if (col.GetComponent<RCCCarControllerV2> () != null) 
		{
			
			// The half second lets the car's tags settle before AwardPassPoints checks them.
			Invoke ("AwardPassPoints",0.5f);


		}
	}
	bool RunTimer;
	void Update()
	{
		if (RunTimer) 
		{
			// The countdown runs at four times real time; for example, with TimerValue 15, Timer
			// reaches 1 after 3.5 seconds.
			Timer -= Time.deltaTime*4;
			if (Timer <= 0) 
			{
				RunTimer = false;
			}
		}
	}
	void AwardPassPoints()
	{
		// These are the tags that MovingCarAccordingToPlayer.RestoreTags sets on the car and its
		// near points.
		if (transform.parent.parent.gameObject.tag == "TrafficCar" && RCCCarControllerV2.Player.gameObject.tag != "Untagged" && transform.gameObject.tag == "Coins") 
		{




		// Bands are open at the bottom and closed at the top, so a speed of exactly 90 scores in
		// this band and a speed of 70 or less scores nothing.
		if(RCCCarControllerV2.SpeedStatic > 70 && RCCCarControllerV2.SpeedStatic <= 90)
		{

				// Two passes in a row in the same speed band while Timer is above 1 form a
				// combo, after which CheckCombo goes to -1.
				if (CheckCombo == 0 && Timer > 1) 
				{
					CheckCombo = -1;
					RunTimer = false;
					GUITEXTEFFECT.Combo = 1;
				} 
				else 
				{
					CheckCombo = 0;
					Timer = TimerValue;
					RunTimer = true;
					GUITEXTEFFECT.Combo = 0;
				}

		// Point is rebuilt from ScoreAtSpeed.Counting each time rather than added to its earlier
		// value, so the saved Points is that count plus this pass's bonus.
		Point = ScoreAtSpeed.Counting;
		Point +=  12.58f;
			
				PlayerPrefs.SetFloat ("Points", Point);

				GUITEXTEFFECT.Instance.Point ("+12.58", new Color (0, 255, 0), gameObject);
		}
			else if(RCCCarControllerV2.SpeedStatic > 90 && RCCCarControllerV2.SpeedStatic <= 110)
		{
				if (CheckCombo == 1 && Timer > 1) 
				{
					CheckCombo = -1;
					RunTimer = false;
					GUITEXTEFFECT.Combo = 1;
				} 
				else 
				{
					CheckCombo = 1;
					Timer = TimerValue;
					RunTimer = true;
					GUITEXTEFFECT.Combo = 0;
				}
			Point = ScoreAtSpeed.Counting;
			Point +=  14.21f;
			
				PlayerPrefs.SetFloat ("Points", Point);
				GUITEXTEFFECT.Instance.Point ("+14.21", new Color (255, 255, 0), gameObject);
		}
			else if(RCCCarControllerV2.SpeedStatic > 110 && RCCCarControllerV2.SpeedStatic <= 130)
		{
				if (CheckCombo == 2 && Timer > 1) 
				{
					CheckCombo = -1;
					RunTimer = false;
					GUITEXTEFFECT.Combo = 1;
				} 
				else 
				{
					CheckCombo = 2;
					Timer = TimerValue;
					RunTimer = true;
					GUITEXTEFFECT.Combo = 0;
				}
			Point = ScoreAtSpeed.Counting;
			Point +=  24.21f;
			
				PlayerPrefs.SetFloat ("Points", Point);
				GUITEXTEFFECT.Instance.Point ("+24.21", new Color (0, 0, 255), gameObject);
		}
			else if(RCCCarControllerV2.SpeedStatic > 130 && RCCCarControllerV2.SpeedStatic <= 160)
		{
				if (CheckCombo == 3 && Timer > 1) 
				{
					CheckCombo = -1;
					RunTimer = false;
					GUITEXTEFFECT.Combo = 1;
				} 
				else 
				{
					CheckCombo = 3;
					Timer = TimerValue;
					RunTimer = true;
					GUITEXTEFFECT.Combo = 0;
				}
			Point = ScoreAtSpeed.Counting;
			Point +=  35.21f;
			
				PlayerPrefs.SetFloat ("Points", Point);
				GUITEXTEFFECT.Instance.Point ("+35.21", new Color (0, 255, 0), gameObject);
		}
			else if(RCCCarControllerV2.SpeedStatic > 160)
			{
				if (CheckCombo == 4 && Timer > 1) 
				{
					CheckCombo = -1;
					RunTimer = false;
					GUITEXTEFFECT.Combo = 1;
				} 
				else 
				{
					CheckCombo = 4;
					Timer = TimerValue;
					RunTimer = true;
					GUITEXTEFFECT.Combo = 0;
				}
			Point = ScoreAtSpeed.Counting;
			Point +=  46.99f;
			
				PlayerPrefs.SetFloat ("Points", Point);
				GUITEXTEFFECT.Instance.Point ("+46.99", new Color (255, 0, 0), gameObject);
		}

		}
	}
}
