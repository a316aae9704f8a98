using UnityEngine;

public class RotationForTyreAtLoading : MonoBehaviour
{
    public float Speed;

	// Update is called once per frame
	void Update ()
    {
        // Speed is in degrees per second about local Z, so it holds regardless of frame rate.
        transform.Rotate(0, 0, Speed * Time.deltaTime);
	
	}
}
