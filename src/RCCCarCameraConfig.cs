/*
 * When enabled, copies its own distance and height onto the RCCCarCamera found in the scene,
 * provided that camera object also carries a Camera component.
 */
using UnityEngine;

public class RCCCarCameraConfig : MonoBehaviour
{

    public float distance = 10f;
    public float height = 5f;

    void OnEnable()
    {

        // A scene with no RCCCarCamera has nothing to set.
        if (!FindObjectOfType<RCCCarCamera>())
            return;
        Camera cam = FindObjectOfType<RCCCarCamera>().GetComponent<Camera>();

        if (!cam)
            return;

        if (cam.GetComponent<RCCCarCamera>())
        {
            cam.GetComponent<RCCCarCamera>().distance = distance;
            cam.GetComponent<RCCCarCamera>().height = height;
        }


    }

}
