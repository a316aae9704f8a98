/*
 * On start, switches off RCCCarControllerV2.RunSound when this object is active in the hierarchy.
 */
using UnityEngine;

public class OffSound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
        if(gameObject.activeInHierarchy)
        RCCCarControllerV2.RunSound = false;
        

        
	}

	void Update () {
	
	}
}
