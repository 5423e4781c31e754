// The game scene's builder: the objects of the game scene whose files are in the build.
using UnityEngine;

public static partial class Scenes
{
	private static void BuildGame()
	{
	}
}
