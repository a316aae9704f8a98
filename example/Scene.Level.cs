// The host's builder of the scene "Level".
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static void Level()
	{
	}
}
