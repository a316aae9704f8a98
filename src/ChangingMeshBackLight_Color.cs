using UnityEngine;

public class ChangingMeshBackLight_Color : MonoBehaviour {

    public bool Red;
    public bool Yellow;
	// Use this for initialization
	void Start ()
    {
        // Red wins when both are ticked. With neither ticked, the material is left unchanged.
        if(Red)
        {

            GetComponent<MeshRenderer>().material.color = Color.red;
        }
        else if(Yellow)
        {
            GetComponent<MeshRenderer>().material.color = Color.yellow;
        }
        
           
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
