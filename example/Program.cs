// The host: does the engine's part for the game's scripts. Starts at "Loading" and reads commands from standard input.
using System;
using System.IO;

public static class Program
{
	public static void Main(string[] args)
	{
		Host.Start(args.Length > 0 ? args[0] : null);
		string line;
		while ((line = Console.ReadLine()) != null && Host.Execute(line)) { }
	}
}
