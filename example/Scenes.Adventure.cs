// The top-down 3D adventure: "menu" and "playerhouse".
using UnityEngine;

public static partial class Scenes
{
	static void Menu()
	{
	}

	static void PlayerHouse()
	{
	}
}
