// Stand-in for UnityEngine.SceneManagement (SceneManager, Scene, LoadSceneMode) (Unity engine, not available here): a scene is built by the builder the host registered with Engine.RegisterScene; loading one destroys the old scene's root objects except those kept by DontDestroyOnLoad.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single = 0,
		Additive = 1
	}

	public struct Scene : IEquatable<Scene>
	{
		internal int m_Handle;
		internal Scene(int handle) { m_Handle = handle; }

		public string name { get { SceneManager.SceneData d = SceneManager.Data(m_Handle); return d == null ? null : d.name; } }

		public static bool operator ==(Scene a, Scene b) { return a.m_Handle == b.m_Handle; }
		public static bool operator !=(Scene a, Scene b) { return a.m_Handle != b.m_Handle; }
		public bool Equals(Scene other) { return m_Handle == other.m_Handle; }
		public override bool Equals(object other) { return other is Scene s && Equals(s); }
		public override int GetHashCode() { return m_Handle; }
	}

	public static class SceneManager
	{
		internal const int DontDestroyOnLoadHandle = -1;

		internal sealed class SceneData
		{
			public string name;
			public int buildIndex;
		}

		sealed class Builder
		{
			public string name;
			public int buildIndex;
			public Action build;
		}

		sealed class PendingLoad
		{
			public string name;
			public LoadSceneMode mode;
			public AsyncOperation op;
		}

		static readonly List<Builder> s_Builders = new List<Builder>();
		static readonly Dictionary<int, SceneData> s_Loaded = new Dictionary<int, SceneData>();
		static readonly List<PendingLoad> s_Pending = new List<PendingLoad>();
		static readonly List<PendingLoad> s_Async = new List<PendingLoad>();
		static int s_NextHandle;
		static int s_ActiveHandle;
		static int s_BuildingHandle;

		static SceneManager() { ResetLoaded(); }

		internal static void ResetLoaded()
		{
			s_Loaded.Clear();
			s_Pending.Clear();
			s_Async.Clear();
			s_Loaded[DontDestroyOnLoadHandle] = new SceneData { name = "DontDestroyOnLoad", buildIndex = -1 };
			s_NextHandle = 1;
			s_ActiveHandle = s_NextHandle++;
			s_Loaded[s_ActiveHandle] = new SceneData { name = "", buildIndex = -1 };
			s_BuildingHandle = 0;
		}

		internal static SceneData Data(int handle)
		{
			SceneData d;
			return s_Loaded.TryGetValue(handle, out d) ? d : null;
		}

		internal static int CreationHandle { get { return s_BuildingHandle != 0 ? s_BuildingHandle : s_ActiveHandle; } }

		internal static void Register(string name, Action build)
		{
			foreach (Builder b in s_Builders)
				if (b.name == name) { b.build = build; return; }
			s_Builders.Add(new Builder { name = name, buildIndex = s_Builders.Count, build = build });
		}

		static Builder Find(string name)
		{
			foreach (Builder b in s_Builders)
				if (b.name == name) return b;
			return null;
		}

		public static Scene GetActiveScene() { return new Scene(s_ActiveHandle); }

		// Loading is done at the end of the current frame (or at the start of the next frame when asked between frames), as Unity does.
		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			if (Find(sceneName) == null) { NotInBuild(sceneName); return; }
			s_Pending.Add(new PendingLoad { name = sceneName, mode = mode });
		}

		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			if (Find(sceneName) == null) { NotInBuild(sceneName); return null; }
			AsyncOperation op = new AsyncOperation();
			s_Async.Add(new PendingLoad { name = sceneName, mode = mode, op = op });
			return op;
		}

		static void NotInBuild(string sceneName)
		{
			Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
		}

		// Called by Engine: at the start of a frame (only plain loads asked between frames) and at the end of a frame.
		internal static void ProcessPending(bool frameEnd)
		{
			while (s_Pending.Count > 0)
			{
				PendingLoad p = s_Pending[0];
				s_Pending.RemoveAt(0);
				LoadNow(p.name, p.mode, false);
			}
			if (!frameEnd) return;
			foreach (PendingLoad p in s_Async.ToArray())
			{
				if (p.op.m_Progress < 0.9f) { p.op.m_Progress = 0.9f; continue; }
				if (!p.op.allowSceneActivation) continue;
				s_Async.Remove(p);
				LoadNow(p.name, p.mode, false);
				p.op.Complete();
			}
		}

		// Names the active (still empty) scene after the first scene, before the BeforeSceneLoad methods run.
		internal static void PrepareFirst(string name)
		{
			Builder b = Find(name);
			if (b != null) s_Loaded[s_ActiveHandle] = new SceneData { name = b.name, buildIndex = b.buildIndex };
		}

		internal static void LoadNow(string name, LoadSceneMode mode, bool first)
		{
			Builder b = Find(name);
			if (b == null) { NotInBuild(name); return; }
			Debug.Log("Loading scene " + name);
			int oldActive = s_ActiveHandle;
			if (mode == LoadSceneMode.Single && !first)
			{
				foreach (GameObject root in Engine.RootObjects)
					if (root.m_SceneHandle != DontDestroyOnLoadHandle) Engine.DestroyNow(root);
				List<int> old = new List<int>(s_Loaded.Keys);
				foreach (int h in old)
					if (h != DontDestroyOnLoadHandle) s_Loaded.Remove(h);
			}
			// The first scene is the one already active (objects made by BeforeSceneLoad methods belong to it).
			int handle = first ? oldActive : s_NextHandle++;
			s_Loaded[handle] = new SceneData { name = b.name, buildIndex = b.buildIndex };
			if (mode == LoadSceneMode.Single) s_ActiveHandle = handle;
			Time.s_LevelLoadTime = Time.s_Time;
			int prevBuilding = s_BuildingHandle;
			s_BuildingHandle = handle;
			Engine.BeginDeferAwake();
			try
			{
				if (b.build != null) b.build();
			}
			catch (Exception e)
			{
				Engine.ReportException(e);
			}
			finally
			{
				s_BuildingHandle = prevBuilding;
				Engine.EndDeferAwake();
			}
		}
	}
}
