/*
 * Sets the car controller's static side-collision flag while a Player-tagged collider stays inside
 * this trigger, and clears it when that collider leaves.
 */
using UnityEngine;

public class WallCollisionWithPlayer : MonoBehaviour
{
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {

            print("COL");
            RCCCarControllerV2.SideCollision = true;
        }
    
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
        
            RCCCarControllerV2.SideCollision = false;
        }      
    }
}
