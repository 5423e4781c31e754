// The scene builders: what the engine player would load from the game's scene files, built in
// code. Each root object is built inactive, its components added and bound, then activated, so
// that Awake sees its serialized fields as a loaded scene would.
using System;
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene(SceneNames.GetName(SceneNames.CoroutineTag.SceneInit), BuildInit);
		Engine.RegisterScene(SceneNames.GetName(SceneNames.CoroutineTag.SceneDev), BuildGame);
		RegisterDemos();
	}

	/// <summary>A root object, inactive until <see cref="Activate"/>.</summary>
	public static GameObject Root(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<RectTransform>();
		go.SetActive(false);
		return go;
	}

	public static T Add<T>(GameObject go) where T : Component
	{
		T component = go.AddComponent<T>();
		SceneBinder.Bind(component);
		return component;
	}

	public static void Activate(params GameObject[] roots)
	{
		foreach (GameObject root in roots)
		{
			root.SetActive(true);
		}
	}

	/// <summary>The init scene: the game instance that hands over to the game scene, and the loading screen.</summary>
	private static void BuildInit()
	{
		GameObject loading = Root("LoadingManager");
		Add<LoadingManager>(loading);
		GameObject instance = Root("GameInstance");
		SceneBinder.Set(Add<GameInstance>(instance), "sceneID", SceneNames.CoroutineTag.SceneDev);
		Activate(loading, instance);
	}
}
