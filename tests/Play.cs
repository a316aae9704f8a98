using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the host on a new player's saved data and types commands, as a player would; returns what the game printed.</summary>
public static class Play
{
	public static string NewFolder() { return Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N")); }

	public static string Run(params string[] commands) { return RunIn(NewFolder(), commands); }

	public static string RunIn(string folder, params string[] commands)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			Host.Start(folder);
			foreach (string c in commands) Host.Execute(c);
		}
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	/// <summary>Types more commands into the running game.</summary>
	public static string More(params string[] commands)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try { foreach (string c in commands) Host.Execute(c); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}
}
