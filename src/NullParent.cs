using UnityEngine;

public class NullParent : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Detaches at start. World position is kept, but it no longer follows the parent.
        transform.parent = null;
	
	}
    void Update()
    {

     
    }

}
