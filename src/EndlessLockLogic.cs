/*
 * Shows the locked texture until WhichLevel1 progress reaches 5. While the enabled texture is
 * showing, holding the mouse button over it loads the CarSelection scene.
 */
using UnityEngine;

public class EndlessLockLogic : MonoBehaviour {

    public Texture LookTexture, EnableTexture;
	void Start () {

        if(PlayerPrefs.GetInt("WhichLevel1")  < 5)
        {
            GetComponent<GUITexture>().texture = LookTexture;
        }
        else
        {
            GetComponent<GUITexture>().texture = EnableTexture;

        }
    }
	
	void Update () {

        if (Input.GetMouseButton(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) && GetComponent<GUITexture>().texture != LookTexture)
        {
            Application.LoadLevel("CarSelection");
        }
    }
}
