// The example host: loads scene 0 (or the scene named on the command line) and types the player's
// commands to it, one a line from standard input, until its end or Application.Quit.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string seed = Environment.GetEnvironmentVariable("GAME_SEED");
		if (seed != null) UnityEngine.Random.seed = int.Parse(seed);
		if (!Host.Start(args.Length > 0 ? args[0] : "0")) return 1;
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Host.Execute(line);
		return 0;
	}
}
