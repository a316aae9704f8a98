/*
 * Sets up a race scene once at start from two saved preferences: an endless flag, or otherwise a
 * level number from 1 to 8. Each level picks a skybox, sometimes dims the directional light or
 * turns on snow or rain particles, enables one environment and one checkpoint set, and raises one
 * static difficulty flag on MovingCarAccordingToPlayer that later widens traffic gaps. Endless
 * mode skips all of that and only turns on the endless environment and hides the end point.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameObject GreenEnvironment, DesertEnvironment, SnowEnvironment, EndlessEnvironment, EndingPointObj;
	public GameObject[] LevelsCheckpoint;
	public GameObject[] SnowParticles, RainParticles;
	public Material Day_Skybox, Raining_Skybox, Snow_Skybox, Desert_Skybox;
	public GameObject DirectionLight;
	void Start()
	{
		// Time scale carries over between scenes, so it is reset to normal speed here in case
		// something earlier paused or slowed it.
		Time.timeScale = 1;
		// GetInt returns 0 for a missing key, so the level branch runs when no Endless flag has
		// been saved.
		if(PlayerPrefs.GetInt("Endless")!=1)
		{
			// A LevelSelected outside 1 to 8 matches no branch, so the scene keeps its editor
			// setup.
			if(PlayerPrefs.GetInt("LevelSelected") == 1)
			{
				RenderSettings.skybox = Day_Skybox;

				// Easy adds 80 to each traffic gap in MovingCarAccordingToPlayer.ZValue, Medium
				// adds 50, and Hard adds nothing.
				MovingCarAccordingToPlayer.Easy = true;
				GreenEnvironment.gameObject.SetActive (true);
				LevelsCheckpoint [0].gameObject.SetActive (true);
				DesertEnvironment.gameObject.SetActive ( false);
			}
			else if(PlayerPrefs.GetInt("LevelSelected") == 2)
			{
				// Only levels 2, 3 and 4 change the light intensity; the other levels keep the
				// scene's value.
				DirectionLight.GetComponent<Light>().intensity = 0.4f;
				RenderSettings.skybox = Snow_Skybox;

				for(int i=0;i<SnowParticles.Length;i++)
				{
					SnowParticles [i].gameObject.SetActive (true);
				}

				MovingCarAccordingToPlayer.Medium = true;
				SnowEnvironment.gameObject.SetActive(true);
				LevelsCheckpoint [2].gameObject.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("LevelSelected") == 3)
			{
				DirectionLight.GetComponent<Light>().intensity = 0.8f;
				RenderSettings.skybox = Desert_Skybox;

				MovingCarAccordingToPlayer.Medium = true;
				DesertEnvironment.gameObject.SetActive(true);
				LevelsCheckpoint [2].gameObject.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("LevelSelected") == 4)
			{
				DirectionLight.GetComponent<Light> ().intensity = 0.3f;
				RenderSettings.skybox = Raining_Skybox;

				for(int i=0;i<RainParticles.Length;i++)
				{
					RainParticles [i].gameObject.SetActive (true);
				}

				MovingCarAccordingToPlayer.Medium = true;
				GreenEnvironment.gameObject.SetActive(true);
				LevelsCheckpoint [3].gameObject.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("LevelSelected") == 5)
			{
				RenderSettings.skybox = Day_Skybox;

				MovingCarAccordingToPlayer.Medium = true;
				DesertEnvironment.gameObject.SetActive(true);
				LevelsCheckpoint [4].gameObject.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("LevelSelected") == 6)
			{
				RenderSettings.skybox = Snow_Skybox;

				MovingCarAccordingToPlayer.Hard = true;
				SnowEnvironment.gameObject.SetActive(true);
				LevelsCheckpoint [5].gameObject.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("LevelSelected") == 7)
			{
				RenderSettings.skybox = Day_Skybox;

				MovingCarAccordingToPlayer.Hard = true;
				GreenEnvironment.gameObject.SetActive(true);
				LevelsCheckpoint [5].gameObject.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("LevelSelected") == 8)
			{
				RenderSettings.skybox = Day_Skybox;

				MovingCarAccordingToPlayer.Hard = true;
				DesertEnvironment.gameObject.SetActive(true);
				LevelsCheckpoint [5].gameObject.SetActive (true);
			}
		}
		else 
		{
			EndlessEnvironment.gameObject.SetActive (true);
			EndingPointObj.gameObject.SetActive (false);
		}
	}
}
