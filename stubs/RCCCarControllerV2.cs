// Stand-in for the RCC car-controller asset (RCCCarControllerV2, RCCCamManager), not the real asset: speed in km/h from the body, brakes slow it.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public static GameObject Player;
	public static bool RunSound;
	public static bool SideCollision;
	public static float CarSpeed;
	public static float SpeedStatic;

	public float brakeInput;
	public float handbrakeInput;
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;

	bool engineSoundOn;

	void OnEnable()
	{
		if (gameObject.tag == "Player")
			Player = gameObject;
	}

	void FixedUpdate()
	{
		Rigidbody body = GetComponent<Rigidbody>();
		if (!body)
			return;

		// Each step with a brake held takes 2% off the speed; the input is let go after the step.
		if (brakeInput > 0 || handbrakeInput > 0)
		{
			body.velocity = body.velocity * 0.98f;
			brakeInput = 0;
			handbrakeInput = 0;
		}

		if (gameObject == Player)
		{
			CarSpeed = Vector3.Dot(body.velocity, transform.forward) * 3.6f;
			SpeedStatic = CarSpeed;
			Sounds();
		}
	}

	// The engine sound follows RunSound; nothing is played, a change is printed.
	public void Sounds()
	{
		if (RunSound != engineSoundOn)
		{
			engineSoundOn = RunSound;
			Debug.Log("RCCCarControllerV2: engine sound " + (engineSoundOn ? "on" : "off"));
		}
	}
}

public class RCCCamManager : MonoBehaviour
{
	public Transform target;
}
