using UnityEngine;

public class TyreRotation1 : MonoBehaviour {

    public GameObject Tyre;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Mirrors Tyre's world rotation every frame.
        transform.rotation = Tyre.transform.rotation;
	}
}
