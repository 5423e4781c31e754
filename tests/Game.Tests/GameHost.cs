using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>Starts the game as the host does, on a fresh data folder, and drives it.</summary>
public static class GameHost
{
	public static void StartFresh(string scene = "SceneInit")
	{
		string folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", folder);
		Restart(scene);
	}

	/// <summary>Quits (the game saves) and starts again on the same data folder.</summary>
	public static void QuitAndRestart(string scene = "SceneInit")
	{
		Engine.Quit();
		Restart(scene);
	}

	private static void Restart(string scene)
	{
		Engine.Reset();
		SceneBinder.Reset();
		// The stand-ins' test switches start as a player finds them: ads load, nothing is paid.
		GoogleMobileAds.Api.AdStandIn.FailToLoad = false;
		EasyMobile.InAppPurchasing.SetStandInAnswerPaid(false);
		UnityEngine.Purchasing.StandardPurchasingModule.TestAnswerPaid = false;
		// PlayerData.Load runs once a launch; a new launch starts with its per-layer table empty.
		PlayerData.SpeedUpByLayer.Clear();
		Scenes.Register();
		Engine.Start(scene);
	}

	/// <summary>Starts fresh and runs until the init scene has handed over to the game scene.</summary>
	public static void StartGame()
	{
		StartFresh();
		Engine.Run(3);
	}

	public static string ActiveScene => SceneManager.GetActiveScene().name;
}
