// The host's builder of the scene "MainMenu".
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static void MainMenu()
	{
	}
}
