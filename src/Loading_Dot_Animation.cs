/*
 * Animates a loading indicator by moving this object's local x through 0, 253 and 501 every half
 * second, starting half a second after Start.
 */
using UnityEngine;

public class Loading_Dot_Animation : MonoBehaviour
{
    Vector3 TempPos;
    bool First=true;
    bool Second;
    bool Third;
    // Use this for initialization
    void Start () 
    {
        TempPos = transform.localPosition;
        InvokeRepeating("Change_Dot_Position", 0.5f, 0.5f);
    }
	
    void Change_Dot_Position()
    {
        // Re-reads the position on each call so only x is overwritten and y and z keep any changes
        // made elsewhere.
        TempPos = transform.localPosition;

        // Exactly one flag is true at a time, and each branch hands the turn to the next.
        if(First)
        {
            First = false;
            Second = true;
            Third = false;
            TempPos.x = 0;
            transform.localPosition = TempPos;
            // Change Position
        }

       else if (Second)
        {
            Second = false;
            Third = true;
            First = false;
            TempPos.x = 253;
            transform.localPosition = TempPos;
            // Change Position 
        }

        else if (Third)
        {
            Third = false;
            Second = false;
            First = true;
            TempPos.x = 501;
            transform.localPosition = TempPos;
            // Change Position 
        }












    }
}
