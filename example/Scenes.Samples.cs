// The sample scene "Main (JS)".
using UnityEngine;

public static partial class Scenes
{
	static void MainJS()
	{
	}
}
