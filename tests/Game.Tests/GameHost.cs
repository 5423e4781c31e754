using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Starts the game as the host does, on a fresh data folder, and drives it.</summary>
public static class GameHost
{
	/// <summary>What the game has logged since it last started.</summary>
	public static readonly List<string> Log = new List<string>();

	static GameHost()
	{
		Application.logMessageReceived += (text, stack, type) => Log.Add(text);
	}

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
		Log.Clear();
		// The stand-ins' test switches start as a player finds them: ads load, nothing is paid.
		GoogleMobileAds.Api.AdStandIn.FailToLoad = false;
		EasyMobile.InAppPurchasing.SetStandInAnswerPaid(false);
		UnityEngine.Purchasing.StandardPurchasingModule.TestAnswerPaid = false;
		// PlayerData.Load runs once a launch; a new launch starts with its per-layer table empty.
		PlayerData.SpeedUpByLayer.Clear();
		// So does the shop's full-screen ad gate: no visit counted, no ad shown yet.
		AudioSettings.LastIndex = 0;
		AudioSettings.FadeDuration = 0f;
		Scenes.Register();
		Engine.Start(scene);
	}

	/// <summary>Starts fresh and runs until the init scene has handed over to the game scene.</summary>
	public static void StartGame()
	{
		StartFresh();
		Engine.Run(3);
	}

	/// <summary>Starts fresh with every tutorial step done, as a player past the tutorial.</summary>
	public static void StartPastTutorial()
	{
		StartFresh();
		foreach (TutorialSteps.TutorialStep step in Enum.GetValues(typeof(TutorialSteps.TutorialStep)))
		{
			PlayerData.SetTutorialDone(step, true);
		}
		Engine.Run(3);
	}

	public static string ActiveScene => SceneManager.GetActiveScene().name;

	/// <summary>A player's command, as the host reads it; what it printed.</summary>
	public static string Do(string command)
	{
		StringWriter output = new StringWriter();
		Program.Execute(command, output);
		return output.ToString();
	}

	/// <summary>The player taps the wall's or a station's button of that kind on that layer.</summary>
	public static void Tap(ButtonSprites.ButtonAction action, int layer = 0)
	{
		ButtonSprites button = Engine.FindActive<ButtonSprites>().Find(b => b.buttonEnum == action && b._curLayer == layer);
		Assert.True(button != null, "no " + action + " button");
		Program.Tap(button.gameObject);
	}

	/// <summary>Runs the game frame by frame until done holds; fails if five minutes pass first.</summary>
	public static void RunUntil(Func<bool> done)
	{
		for (int frame = 0; frame < 30 * 300 && !done(); frame++)
		{
			Engine.Frame();
		}
		Assert.True(done());
	}

	/// <summary>The texts on screen, as the host's `screen` prints them.</summary>
	public static string ScreenText()
	{
		StringWriter output = new StringWriter();
		Program.Screen(output);
		return output.ToString();
	}

	/// <summary>The text of the Text a component's field holds.</summary>
	public static string TextOf(Component owner, string field)
	{
		return ((Text)SceneBinder.Get(owner, field)).text;
	}

	/// <summary>Whether the object a component's field holds is showing.</summary>
	public static bool Shown(Component owner, string field)
	{
		return ((Component)SceneBinder.Get(owner, field)).gameObject.activeInHierarchy;
	}
}
