/*
 * Holds ten inspector-assigned GameObject arrays and exposes the most recently awoken instance
 * through the static Instance field.
 */
using UnityEngine;

public class ContinueHandling : MonoBehaviour {

    public GameObject[] Car1, Car2, Car3, Car4, Car5, Car6, Car7, Car8, Car9, Car10;
    public static ContinueHandling Instance;
    void Awake()
    {
        Instance = this;
    }

}
