// Stand-in for the CameraFilterPack asset's filters, not the real asset: components with nothing but enabled.
using UnityEngine;

public class CameraFilterPack_Blur_Focus : MonoBehaviour
{
}

public class CameraFilterPack_Color_GrayScale : MonoBehaviour
{
}
