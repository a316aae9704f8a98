/*
 * Re-enables the StagesEnables1 component on EnableScript every frame.
 */
using UnityEngine;

public class EnableStagesScript : MonoBehaviour {

	public GameObject EnableScript;

	void Update () {
		EnableScript.GetComponent<StagesEnables1>().enabled = true;

	}
}
