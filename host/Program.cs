// The start: does what the engine player does with this game's build. It registers a builder for
// each scene, runs the RuntimeInitializeOnLoadMethods, loads the first scene and runs the frame
// loop, reading a player's commands from standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string firstScene = SceneNames.GetName(SceneNames.CoroutineTag.SceneInit);
		double seconds = -1;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--seconds" && i + 1 < args.Length)
			{
				seconds = double.Parse(args[++i], CultureInfo.InvariantCulture);
			}
			else if (args[i] == "--scene" && i + 1 < args.Length)
			{
				firstScene = args[++i];
			}
		}
		Scenes.Register();
		Engine.Start(firstScene);
		if (seconds >= 0)
		{
			Engine.Run(seconds);
		}
		else
		{
			string line;
			while ((line = Console.In.ReadLine()) != null)
			{
				Execute(line, Console.Out);
			}
		}
		Engine.Quit();
		// The engine logs and keeps what the game's code threw, as Unity does; any of it fails the run.
		return Engine.Exceptions.Count == 0 ? 0 : 1;
	}

	/// <summary>Runs one player command (see README.md).</summary>
	public static void Execute(string line, TextWriter output)
	{
		line = line.Trim();
		if (line.Length == 0 || line.StartsWith("#"))
		{
			return;
		}
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (words[0] == "wait")
			{
				Engine.Run(double.Parse(words[1], CultureInfo.InvariantCulture));
			}
			else if (words[0] == "screen")
			{
				Screen(output);
			}
			else if (words[0] == "tap")
			{
				Tap(Find(words[1]).gameObject);
			}
			else if (words[0] == "drag")
			{
				Drag(Find(words[1]).gameObject, Find(words[2]).gameObject);
			}
			else
			{
				int dot = words[0].LastIndexOf('.');
				Component target = Find(words[0].Substring(0, dot));
				string handler = words[0].Substring(dot + 1);
				string off = OffButton(target, handler);
				if (off != null)
				{
					output.WriteLine("? " + line + ": its button " + off);
					return;
				}
				object result = Call(target, handler, words.Skip(1).ToArray());
				if (result != null)
				{
					output.WriteLine(result);
				}
			}
		}
		catch (TargetInvocationException e)
		{
			// The handler threw: the engine logs and keeps it, as it does for the game's callbacks.
			Debug.LogException(e.InnerException);
			Engine.Exceptions.Add(e.InnerException);
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is MissingMethodException)
		{
			output.WriteLine("? " + line + ": " + e.Message);
		}
	}

	/// <summary>
	/// A tap on the object: the pointer goes down over it for a frame, then up (with a click for
	/// UI elements); the object gets the pointer messages colliders get while it has an enabled one.
	/// </summary>
	public static void Tap(GameObject target)
	{
		bool collider = target.GetComponents<Collider>().Any(c => c.enabled) || target.GetComponents<Collider2D>().Any(c => c.enabled);
		Input.s_Position = Camera.main.WorldToScreenPoint(target.transform.position);
		Input.s_DownFrame = Time.frameCount + 1;
		UnityEngine.EventSystems.PointerEventData pointer = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
		if (collider)
		{
			Engine.SendToAll(target, "OnMouseDown");
		}
		UnityEngine.EventSystems.ExecuteEvents.Execute(target, pointer, UnityEngine.EventSystems.ExecuteEvents.pointerDownHandler);
		Engine.Frame();
		Input.s_UpFrame = Time.frameCount + 1;
		if (collider)
		{
			Engine.SendToAll(target, "OnMouseUp");
		}
		UnityEngine.EventSystems.ExecuteEvents.Execute(target, pointer, UnityEngine.EventSystems.ExecuteEvents.pointerUpHandler);
		if (collider)
		{
			Engine.SendToAll(target, "OnMouseUpAsButton");
		}
		UnityEngine.EventSystems.ExecuteEvents.Execute(target, pointer, UnityEngine.EventSystems.ExecuteEvents.pointerClickHandler);
		Engine.Frame();
	}

	/// <summary>
	/// A drag: the pointer goes down over one object, moves to the other over a few frames, held,
	/// and comes up over it.
	/// </summary>
	public static void Drag(GameObject from, GameObject to)
	{
		Vector3 start = Camera.main.WorldToScreenPoint(from.transform.position);
		Vector3 end = Camera.main.WorldToScreenPoint(to.transform.position);
		Input.s_Position = start;
		Input.s_DownFrame = Time.frameCount + 1;
		for (int i = 0; i <= DragFrames; i++)
		{
			Engine.Frame();
			Input.s_Position = Vector3.Lerp(start, end, (i + 1) / (float)DragFrames);
		}
		Input.s_UpFrame = Time.frameCount + 1;
		Engine.Frame();
	}

	private const int DragFrames = 5;

	/// <summary>
	/// Why the player can't reach the handler: it is bound to buttons (as in the editor), and each
	/// of them is hidden or not interactable; null when it can be reached.
	/// </summary>
	private static string OffButton(Component target, string handler)
	{
		UnityEngine.UI.Button[] bound = UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Button>(true).Where(b => b.onClick.HasPersistentCall(target, handler)).ToArray();
		if (bound.Length == 0 || bound.Any(b => b.IsActive() && b.IsInteractable()))
		{
			return null;
		}
		return bound[0].name + (bound[0].IsActive() ? " is not interactable" : " is hidden");
	}

	/// <summary>
	/// "Type[i]": the i-th active component of that type, in hierarchy order; or, where no type has
	/// that name, the transform of the i-th active object of that name.
	/// </summary>
	public static Component Find(string reference)
	{
		int index = 0;
		string typeName = reference;
		int bracket = reference.IndexOf('[');
		if (bracket >= 0)
		{
			typeName = reference.Substring(0, bracket);
			index = int.Parse(reference.Substring(bracket + 1, reference.Length - bracket - 2));
		}
		Type type = FindType(typeName);
		List<Component> found = type != null ? Engine.FindActive(type) : Engine.FindActive(typeof(Transform)).Where(t => t.name == typeName).ToList();
		if (index >= found.Count)
		{
			throw new ArgumentException("no active " + reference);
		}
		return found[index];
	}

	private static Type FindType(string name)
	{
		foreach (Assembly assembly in new[] { typeof(Program).Assembly })
		{
			Type type = assembly.GetTypes().FirstOrDefault(t => t.Name == name || t.FullName == name);
			if (type != null)
			{
				return type;
			}
		}
		return null;
	}

	private static object Call(Component target, string name, string[] args)
	{
		for (Type t = target.GetType(); t != null; t = t.BaseType)
		{
			foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				ParameterInfo[] parameters = method.GetParameters();
				if (method.Name != name || parameters.Length < args.Length || parameters.Skip(args.Length).Any(p => !p.IsOptional))
				{
					continue;
				}
				object[] values = new object[parameters.Length];
				for (int i = 0; i < parameters.Length; i++)
				{
					values[i] = i < args.Length ? Convert(args[i], parameters[i].ParameterType) : parameters[i].DefaultValue;
				}
				return method.Invoke(target, values);
			}
		}
		throw new MissingMethodException(target.GetType().Name, name);
	}

	private static object Convert(string text, Type type)
	{
		if (type.IsEnum)
		{
			return Enum.Parse(type, text);
		}
		if (type == typeof(string) || type == typeof(object))
		{
			return text;
		}
		return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	/// <summary>What the screen would show: each active object's texts, in hierarchy order.</summary>
	public static void Screen(TextWriter output)
	{
		foreach (GameObject root in Engine.RootObjects)
		{
			Print(root.transform, output);
		}
	}

	private static void Print(Transform node, TextWriter output)
	{
		if (!node.gameObject.activeInHierarchy)
		{
			return;
		}
		foreach (Component component in node.GetComponents<Component>())
		{
			string text = component is UnityEngine.UI.Text ui ? ui.text : (component as TextMesh)?.text;
			if (!string.IsNullOrEmpty(text))
			{
				output.WriteLine(node.name + ": " + text);
			}
		}
		for (int i = 0; i < node.childCount; i++)
		{
			Print(node.GetChild(i), output);
		}
	}
}
