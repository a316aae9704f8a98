/*
 * Holds the game's UI panels and shares them through a static Instance that is set in Start.
 */
using UnityEngine;

public class PanelHandling : MonoBehaviour {
	public GameObject Game,GameOver,LevelComplete,Continue,Control,Pause;
	public static PanelHandling Instance;

	void Start()
	{
		Instance = this;
	}
}
