// The host's scene builders, one file a scene: each builds the scene's objects with the game's scripts and wires their fields.
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.Register("Loading", Loading);
		Engine.Register("MainMenu", MainMenu);
		Engine.Register("CarSelection", CarSelection);
		Engine.Register("Level", Level);
	}

	static void Loading()
	{
		Host.Obj("LoadingToMenu").AddComponent<LoadingToMenu>();
	}
}
