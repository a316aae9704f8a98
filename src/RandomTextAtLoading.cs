/*
 * Shows a random loading tip on this object's Text and replaces it every 2 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomTextAtLoading : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
        // The zero delay shows a first tip at once.
        InvokeRepeating("RandomText", 0f, 2f);
	
    }
	
    void RandomText()
    {
       // The integer overload excludes its upper bound, so Value runs 0 to 4 and every branch
       // below can be chosen. The same tip may come up twice in a row.
       int Value = Random.Range(0, 5);

       if (Value == 0)
       {
           GetComponent<Text>().text = "You can Remove ADDs.";
       }
       else if (Value == 1)
       {
           GetComponent<Text>().text = "Pressing Horn Remove the Traffic on your way.";
       }
       else if (Value == 2)
       {
           GetComponent<Text>().text = "Overtaking Traffic closely give you extra points.";
       }
       else if (Value == 3)
       {
           GetComponent<Text>().text = "You can also Buy Cars.";
       }
       else if (Value == 4)
       {
           GetComponent<Text>().text = "Please Rate Us 5 Stars.";
       }

    }
}
