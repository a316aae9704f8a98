using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the host on a new player's saved data and types commands, as a player would; returns what the game printed.</summary>
public static class Play
{
	static string NewFolder() { return Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N")); }

	public static string Run(params string[] commands) { return RunIn(NewFolder(), commands); }

	/// <summary>A player whose saved data holds what save writes (a score, levels played), then the commands.</summary>
	public static string RunSaved(Action save, params string[] commands)
	{
		string folder = NewFolder();
		Application.persistentDataPath = folder;
		save();
		PlayerPrefs.Save();
		return RunIn(folder, commands);
	}

	static Dictionary<FieldInfo, object> firstStatics;

	/// <summary>Puts every settable static of the game and its stand-ins back to its value at the first launch, as a new process would have it.</summary>
	static void FreshStatics()
	{
		IEnumerable<FieldInfo> fields = typeof(ButtonScript).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsInitOnly && !f.IsLiteral);
		if (firstStatics == null) firstStatics = fields.ToDictionary(f => f, f => f.GetValue(null));
		foreach (KeyValuePair<FieldInfo, object> f in firstStatics) f.Key.SetValue(null, f.Value);
	}

	static string RunIn(string folder, params string[] commands)
	{
		FreshStatics();
		return Printed(() => Host.Start(folder)) + More(commands);
	}

	/// <summary>What the game prints while act runs.</summary>
	static string Printed(Action act)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try { act(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	/// <summary>What a new player types to open the stage screen: the loading ends, then Play, the mode and Next.</summary>
	public static readonly string[] StagesPath = { "wait 11", "click PlayButton", "click SnowButton", "click NextButton" };

	/// <summary>Then taps stage 1 and arrives in the garage.</summary>
	public static readonly string[] GaragePath = Then(StagesPath, "tap Stage1");

	/// <summary>Then selects car 1 and arrives in "Level".</summary>
	public static readonly string[] LevelPath = Then(GaragePath, "click SelectButton");

	/// <summary>Then, in "Level": the control choice, the tap to start and the countdown to GO.</summary>
	public static readonly string[] DrivingPath = Then(LevelPath, "wait 0.1", "click ButtonControl", "tap TapToStart", "wait 3.1");

	/// <summary>Then drives through level 1 to its finish, which completes it.</summary>
	public static readonly string[] LevelOneCompletePath = Then(DrivingPath, "drive 100", "wait 6", "drive 150", "wait 9");

	public static string[] Then(string[] path, params string[] more) { return path.Concat(more).ToArray(); }

	public static string ToStages(params string[] more) { return Run(Then(StagesPath, more)); }

	public static string ToGarage(params string[] more) { return Run(Then(GaragePath, more)); }

	public static string ToLevel(params string[] more) { return Run(Then(LevelPath, more)); }

	public static string Driving(params string[] more) { return Run(Then(DrivingPath, more)); }

	/// <summary>Types more commands into the running game.</summary>
	public static string More(params string[] commands)
	{
		return Printed(() => { foreach (string c in commands) Host.Execute(c); });
	}
}
