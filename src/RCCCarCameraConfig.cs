using UnityEngine;

/// <summary>
/// Pushes its distance and height into the scene's chase camera when enabled.
/// </summary>
public class RCCCarCameraConfig : MonoBehaviour
{

    public float distance = 10f;
    public float height = 5f;

    void OnEnable()
    {

        // Throws if no RCCCarCamera exists in the scene, before the null check below.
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
