// Test helper: starts the example host on a scene with a fresh data folder and a fixed seed, and
// types commands to it as a player would.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	public static void Start(string scene, int seed = 1)
	{
		Engine.dataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		UnityEngine.Random.seed = seed;
		DialogUI.ended = true;
		DialogUI.tokens.Clear();
		Assert.True(Host.Start(scene));
	}

	public static void Do(params string[] commands)
	{
		foreach (string c in commands) Host.Execute(c);
	}

	public static T Get<T>(string name) where T : Component
	{
		GameObject g = GameObject.Find(name);
		Assert.True(g != null, "no active object " + name);
		return g.GetComponent<T>();
	}

	public static bool Printed(string text) { return Engine.log.Any(l => l.Contains(text)); }

	public static bool Active(string name) { return GameObject.Find(name) != null; }

	/// <summary>A free-play match of the length the button names, from the start menu.</summary>
	public static deal_CardsV2 Match(string button, float wait = 1)
	{
		Start("StartMenu");
		Do("click FreePlay", "click " + button, "wait " + wait);
		return Get<deal_CardsV2>("gameManager");
	}
}
