using UnityEngine;
using UnityEngine.UI;
public class MeshCombiner : MonoBehaviour {
    

    // Use this for initialization
    void Start () {
        // Batches this object's child meshes. They can no longer be moved individually, though the
        // root can.
        StaticBatchingUtility.Combine(gameObject);
    }

}
