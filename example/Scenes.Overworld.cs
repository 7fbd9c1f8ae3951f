// The 2D overworld levels: "Overworld" (index 3) and "Overworld2" (index 7).
using UnityEngine;

public static partial class Scenes
{
	static void Overworld()
	{
	}

	static void Overworld2()
	{
	}
}
