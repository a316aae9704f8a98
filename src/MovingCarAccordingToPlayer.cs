/*
 * Recycles a traffic car. Once the car's body has been seen by a camera and then leaves view, the
 * car jumps ahead of the furthest traffic car into a random lane, and its driving, physics and
 * crash state are reset. The gap comes from the static ZValues table, widened by the difficulty
 * flags that LevelManager sets. Tags are restored two seconds later so the car's NearPoint
 * children can score passes again.
 */
using UnityEngine;

public class MovingCarAccordingToPlayer : MonoBehaviour {
	float MiddleLane, LeftLane, RightLane;
	float LeftLane2,RightLane2;
	public GameObject CarBody;
	public GameObject[] NearPoint;

	/// <summary>
	/// RunIf arms detection of the next visible moment, and BecomeVisible records that the car has
	/// been seen since it was last placed.
	/// </summary>
	bool BecomeVisible,RunIf=true;
	public GameObject CityEnviroment;

	Vector3 Temp;

	public static MovingCarAccordingToPlayer Instance;
	void Awake()
	{
		Instance = this;
	}
		
	public static bool Easy, Medium, Hard;
	void Start () 
	{
		counter = 0;

		LeftLane = 1.99f;
		RightLane = 6.08f;

		LeftLane2 = -6.08f;
		RightLane2 = -1.99f;
	}
	public static int counter=0;
	public static int[] ZValues = {20,10,40,35,50};
	void Update()
	{
		// Together the two flags make one respawn per seen-then-hidden cycle, and GivePosition
		// sets RunIf again to re-arm it.
		if(CarBody.transform.GetComponent<Renderer>().isVisible && RunIf)
		{
			BecomeVisible = true;
			RunIf = false;
		}
		else if(!CarBody.transform.GetComponent<Renderer>().isVisible && BecomeVisible )
		{
			BecomeVisible = false;
			Temp = transform.position;
			if(CityEnviroment && CityEnviroment.activeInHierarchy)
			{
				// Random.Range with ints excludes the upper bound, so this picks 1, 2 or 3;
				// MiddleLane keeps its default of 0.
				int i = Random.Range (1, 4);
				if (i == 1) 
				{
					Temp.x = MiddleLane;
					GivePosition ();
				}
				else if(i==2)
				{
					Temp.x = LeftLane;
					GivePosition ();
				}
				else 
				{
					Temp.x = RightLane;
					GivePosition ();
				}
			}
			else 
			{
				// Outside the city, four lanes are used, two on each side of x = 0.
				int i = Random.Range (1, 5);
				if (i == 1) 
				{
					Temp.x = LeftLane;
					GivePosition ();
				}
				else if(i==2)
				{
					Temp.x = RightLane;
					GivePosition ();
				}
				else if(i==3)
				{
					Temp.x = LeftLane2;
					GivePosition ();
				}
				else 
				{
					Temp.x = RightLane2;
					GivePosition ();
				}
			}

			transform.position = Temp;
			transform.rotation = Quaternion.identity;
			GetComponent<Traffic> ().enabled = true;
			GetComponent<CanTurnLeftOrRight> ().enabled = true;
			GetComponent<Traffic> ().RunUpdate = true;
			GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation;
			GetComponent<Rigidbody> ().angularDrag = 10;

			if (GetComponent<CrashBehaviour> ())
			{
				GetComponent<CrashBehaviour> ().CancelInvoke ("BrakeLight");
				GetComponent<CrashBehaviour> ().CancelInvoke ("CarMesh");
				GetComponent<CrashBehaviour> ().DisableObj ();
				GetComponent<CrashBehaviour> ().CarCrashed = false;
			}
			
			Invoke ("RestoreTags", 2.0f);


		}




	}

	/// <summary>
	/// Every branch applies the same rule: ZValues[counter], plus 80 if Easy or else plus 50 if
	/// Medium. Easy is tested first, so it wins when both flags are set. For example, counter 2
	/// with Medium gives 40 + 50 = 90.
	/// </summary>
	public static int ZValue()
	{
		if (counter == 0) 
		{
			if(Easy)
			{
				return ZValues [counter] + 80;
			}
			else if(Medium)
			{
				return ZValues [counter] + 50;
			}
			return ZValues [counter];
		}
		else if (counter == 1) 
		{
			if(Easy)
			{
				return ZValues [counter] + 80;
			}
			else if(Medium)
			{
				return ZValues [counter] + 50;
			}
			return ZValues [counter];
		} 
		else if (counter == 2)
		{
			if(Easy)
			{
				return ZValues [counter] + 80;
			}
			else if(Medium)
			{
				return ZValues [counter] + 50;
			}
			return ZValues [counter];
		}
		else if(counter==3)
		{
			if(Easy)
			{
				return ZValues [counter] + 80;
			}
			else if(Medium)
			{
				return ZValues [counter] + 50;
			}
			return ZValues [counter];
		}
		if(Easy)
		{
			return ZValues [counter] + 80;
		}
		else if(Medium)
		{
			return ZValues [counter] + 50;
		}
		return ZValues [counter];
	}
	void GivePosition()
	{
		// BiggestZ starts at 0, so if every listed car is at or behind z = 0 the car goes to
		// ZValue() itself. For example, a furthest car at z 300 with counter 0 and Easy gives 300
		// + 20 + 80 = 400.
		float BiggestZ = 0; int Counter = 0;
		for(int i=0;i<IndicatorAfterSomeTime.CarsStatic.Length;i++)
		{
			if (BiggestZ < IndicatorAfterSomeTime.CarsStatic [i].transform.position.z)
			{
				BiggestZ = IndicatorAfterSomeTime.CarsStatic [i].transform.position.z;
				Counter = i;
			}
		}

		Temp.z = BiggestZ + ZValue ();
		RunIf = true;
	}
	/// <summary>
	/// Sets the tags that NearPoint.AwardPassPoints checks: Coins on each near point and TrafficCar
	/// on this car.
	/// </summary>
	void RestoreTags () 
	{ 
		for(int i=0;i<NearPoint.Length;i++)
		{
			NearPoint [i].gameObject.tag = "Coins";
		}
		transform.gameObject.tag = "TrafficCar"; 
	}

}
