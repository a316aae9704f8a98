// The host's builder of the scene "CarSelection".
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static void CarSelection()
	{
	}
}
