/*
 * Each frame sets this object's rotation according to its name. "FrontHandle" keeps only its local
 * y Euler angle. "Tyre" takes the Tyre object's rotation with the quaternion's y and z components
 * zeroed, then keeps only its local x Euler angle. Any other object copies Tyre's world rotation
 * exactly.
 */
using UnityEngine;

public class TyreRotation : MonoBehaviour {
    public GameObject Tyre;
    Quaternion TempRot;
    Quaternion TempRot2;
    void Update()
    {
        if(gameObject.name=="FrontHandle")
        {


            Vector3 temp = transform.localEulerAngles;
            temp.x = 0;
            temp.z = 0;
            transform.localEulerAngles = temp;
        }

       else if (gameObject.name == "Tyre")
        {
            TempRot2 = Tyre.transform.rotation;
            

            TempRot.x = TempRot2.y;
            TempRot2.y = 0;
            TempRot2.z = 0;
           
            

          

            transform.rotation = TempRot2;

            
            Vector3 temp = transform.localEulerAngles;
          
            temp.y = 0;
            temp.z = 0;

            

            transform.localEulerAngles = temp;
           
        }


        else
        {
            transform.rotation = Tyre.transform.rotation;
        }
      
    }
}
