using UnityEngine;

/// <summary>
/// Turns a prompted traffic car toward the other lane of its side of the road: 1.99 and 6.08 on
/// one side, -1.99 and -6.08 on the other.
/// </summary>
public class CanTurnLeftOrRight : MonoBehaviour {

	// True while the car can take a prompt; false from a prompt until Traffic ends the lane change.
	public bool OnlyOnceChecking = true;
	// Set by IndicatorAfterSomeTime with its prompt; Traffic reads and clears it.
	public bool RandomIndicator;

	void Update()
	{
		if (!OnlyOnceChecking && !GetComponent<Traffic>().ChangePath)
		{
			OnlyOnceChecking = true;
		}
	}

	public void Checking()
	{
		// A disabled turner (a crashed car) or a car already changing lane takes no prompt.
		if (!enabled || !OnlyOnceChecking)
			return;

		float x = transform.position.x;
		float Target;
		if (x >= 0)
		{
			// Nearer the inner lane goes out, nearer the outer lane comes in.
			Target = (x < 4.035f) ? 6.08f : 1.99f;
		}
		else
		{
			Target = (x > -4.035f) ? -6.08f : -1.99f;
		}

		// The side is taken in the car's own frame, so a car facing back turns the right way too.
		Vector3 Side = transform.InverseTransformDirection(new Vector3(Target - x, 0, 0));

		Traffic traffic = GetComponent<Traffic>();
		traffic.Right = Side.x > 0;
		traffic.Left = !traffic.Right;
		traffic.ChangePath = true;
		OnlyOnceChecking = false;
	}
}
