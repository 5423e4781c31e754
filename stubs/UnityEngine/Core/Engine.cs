// The engine player's part of Unity (not a Unity API): the host's driver for the stand-in engine. It keeps the live objects, runs the lifecycle (Awake/OnEnable/Start/Update/LateUpdate/OnDisable/OnDestroy), coroutines and Invokes on a fixed-step frame loop, and loads scenes from builders the host registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static partial class Engine
	{
		/// <summary>Game time added by each frame, in seconds (unscaled).</summary>
		public static float FrameStep = 1f / 30f;

		/// <summary>Exceptions thrown by game callbacks (logged and swallowed, as Unity does), oldest first.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();

		/// <summary>Set by Application.Quit(); Run() stops when set. The host then calls Quit().</summary>
		public static bool QuitRequested { get; private set; }
		public static int ExitCode { get; private set; }

		internal static bool s_Paused;
		static bool s_InFrame;
		static int s_Order;
		static int s_BehaviourOrder;
		static int s_DeferDepth;
		static readonly List<MonoBehaviour> s_Deferred = new List<MonoBehaviour>();
		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static readonly List<Object> s_PendingDestroy = new List<Object>();
		static readonly List<KeyValuePair<Object, double>> s_TimedDestroy = new List<KeyValuePair<Object, double>>();

		[ThreadStatic] internal static GameObject s_ConstructingFor;

		sealed class InvokeEntry
		{
			public MonoBehaviour target;
			public string method;
			public double time;
			public float repeat;
		}

		// =====================================================================
		// Host API
		// =====================================================================

		/// <summary>Registers the code that builds a scene; build indexes follow registration order.</summary>
		public static void RegisterScene(string name, Action build) { SceneManager.Register(name, build); }

		/// <summary>Runs the RuntimeInitializeOnLoadMethods (BeforeSceneLoad ones first), loads the first scene, then the AfterSceneLoad ones.</summary>
		public static void Start(string firstScene)
		{
			SceneManager.PrepareFirst(firstScene);
			RunInitMethods(RuntimeInitializeLoadType.SubsystemRegistration);
			RunInitMethods(RuntimeInitializeLoadType.AfterAssembliesLoaded);
			RunInitMethods(RuntimeInitializeLoadType.BeforeSplashScreen);
			RunInitMethods(RuntimeInitializeLoadType.BeforeSceneLoad);
			SceneManager.LoadNow(firstScene, LoadSceneMode.Single, true);
			RunInitMethods(RuntimeInitializeLoadType.AfterSceneLoad);
		}

		/// <summary>One frame: pending Starts, Update, Invokes, coroutines, LateUpdate, OnRenderImage on cameras, end-of-frame coroutines, deferred destroys, scene loads.</summary>
		public static void Frame()
		{
			if (s_InFrame) throw new InvalidOperationException("Engine.Frame() called from inside a frame.");
			s_InFrame = true;
			try
			{
				SceneManager.ProcessPending(false);
				Time.s_FrameCount++;
				// Each frame adds exactly FrameStep of unscaled time, whatever the wall clock
				// does, while Unity measures the real frame time. For example, with FrameStep 1/30
				// and timeScale 0.5, deltaTime is about 0.0167 and Time.time grows by that much
				// each frame.
				Time.s_UnscaledDeltaTime = FrameStep;
				Time.s_UnscaledTime += FrameStep;
				Time.s_DeltaTime = FrameStep * Time.timeScale;
				Time.s_Time += Time.s_DeltaTime;

				// Frame calls no FixedUpdate and runs no physics step, unlike Unity's player loop.
				RunStarts();
				ForEachStarted("Update");
				RunInvokes();
				RunCoroutines(false);
				ForEachStarted("LateUpdate");
				RenderCameras();
				RunCoroutines(true);
				ProcessDestroys();
				SceneManager.ProcessPending(true);
				ProcessDestroys();
			}
			finally
			{
				s_InFrame = false;
			}
		}

		/// <summary>Runs frames until that much unscaled game time has passed (or Application.Quit was called).</summary>
		public static void Run(double seconds)
		{
			int frames = (int)Math.Ceiling(seconds / FrameStep - 1e-6);
			for (int i = 0; i < frames && !QuitRequested; i++) Frame();
		}

		/// <summary>The player leaves (true) or comes back to (false) the app: OnApplicationPause, then OnApplicationFocus.</summary>
		public static void Pause(bool paused)
		{
			s_Paused = paused;
			SendToLive("OnApplicationPause", paused);
			SendToLive("OnApplicationFocus", !paused);
		}

		/// <summary>Quits as the player does: pause and focus loss (if not paused yet), OnApplicationQuit, then every object is destroyed (OnDisable/OnDestroy) and PlayerPrefs are saved.</summary>
		public static void Quit()
		{
			if (!s_Paused) Pause(true);
			SendToLive("OnApplicationQuit");
			foreach (GameObject root in RootObjectsIncludingAssets()) DestroyNow(root);
			QuitRequested = true;
			PlayerPrefs.Save();
		}

		/// <summary>For tests: destroys every object, clears coroutines/invokes/pending loads, resets Time and Random, and makes PlayerPrefs re-read from Application.persistentDataPath. Scene builders stay registered.</summary>
		public static void Reset()
		{
			s_InFrame = false;
			s_DeferDepth = 0;
			s_Deferred.Clear();
			foreach (GameObject root in RootObjectsIncludingAssets()) DestroyNow(root);
			s_Objects.Clear();
			s_Behaviours.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			s_PendingDestroy.Clear();
			s_TimedDestroy.Clear();
			Exceptions.Clear();
			QuitRequested = false;
			ExitCode = 0;
			s_Paused = false;
			Time.Reset();
			Input.s_DownFrame = Input.s_UpFrame = -1;
			Random.Reset();
			PlayerPrefs.Unload();
			Resources.ClearCache();
			SceneManager.ResetLoaded();
		}

		/// <summary>Live root objects (scenes and DontDestroyOnLoad), in creation order.</summary>
		public static IEnumerable<GameObject> RootObjects
		{
			get
			{
				List<GameObject> list = new List<GameObject>();
				foreach (GameObject go in s_Objects)
					if (!go.m_Destroyed && go.m_Transform.m_Parent == null && !go.m_IsAsset) list.Add(go);
				return list;
			}
		}

		/// <summary>Active components of a type (enabled, on objects active in the hierarchy), in hierarchy order.</summary>
		public static List<Component> FindActive(Type type)
		{
			List<Component> list = new List<Component>();
			foreach (GameObject root in RootObjects) CollectActive(root, type, list);
			return list;
		}
		public static List<T> FindActive<T>() where T : class
		{
			List<T> list = new List<T>();
			foreach (Component c in FindActive(typeof(T))) list.Add(c as T);
			return list;
		}

		static void CollectActive(GameObject go, Type type, List<Component> list)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.m_Components)
				if (type.IsInstanceOfType(c) && !c.m_Destroyed && (!(c is Behaviour b) || b.enabled)) list.Add(c);
			foreach (Transform child in go.m_Transform.m_Children) CollectActive(child.gameObject, type, list);
		}

		/// <summary>Calls a method by name (Unity's message rules: private too, most-derived first) on every MonoBehaviour of the object; returns how many had it. The host's tap: OnMouseDown, OnMouseUp, OnMouseUpAsButton.</summary>
		public static int SendToAll(GameObject go, string method, params object[] args)
		{
			if (go == null || !go.activeInHierarchy) return 0;
			int n = 0;
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_Destroyed) continue;
				MethodInfo m = FindMethod(mb.GetType(), method, args);
				if (m == null) continue;
				n++;
				Invoke(mb, m, args, method);
			}
			return n;
		}

		/// <summary>Makes an object that stands for a prefab/asset: it is in no scene and never gets lifecycle calls; Instantiate makes live copies of it. Build its children under it before adding their components.</summary>
		public static GameObject NewPrefab(string name, params Type[] components)
		{
			GameObject go = new GameObject(name, true, false);
			if (components != null)
				foreach (Type t in components) go.AddComponent(t);
			return go;
		}

		// =====================================================================
		// Registration and lifecycle (internal)
		// =====================================================================

		internal static void RegisterGameObject(GameObject go)
		{
			go.m_Order = ++s_Order;
			go.m_SceneHandle = SceneManager.CreationHandle;
			go.m_Live = !go.m_IsAsset && !go.m_Building && go.m_ActiveSelf;
			s_Objects.Add(go);
		}

		internal static IEnumerable<GameObject> SceneObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in s_Objects)
				if (!go.m_Destroyed && !go.m_Transform.root.gameObject.m_IsAsset) list.Add(go);
			return list;
		}

		static List<GameObject> RootObjectsIncludingAssets()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in s_Objects)
				if (!go.m_Destroyed && go.m_Transform.m_Parent == null) list.Add(go);
			return list;
		}

		internal static IEnumerable<Object> FindObjects(Type type, bool includeInactive)
		{
			List<Object> list = new List<Object>();
			foreach (GameObject go in SceneObjects())
			{
				if (!includeInactive && !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) list.Add(go);
				foreach (Component c in go.m_Components)
					if (type.IsInstanceOfType(c) && !c.m_Destroyed) list.Add(c);
			}
			return list;
		}

		internal static void BeginDeferAwake() { s_DeferDepth++; }
		internal static void EndDeferAwake()
		{
			if (--s_DeferDepth > 0) return;
			s_DeferDepth = 0;
			while (s_Deferred.Count > 0)
			{
				MonoBehaviour[] batch = s_Deferred.ToArray();
				s_Deferred.Clear();
				foreach (MonoBehaviour mb in batch) Activate(mb);
			}
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (go.m_Destroyed) return null;
			if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface)
			{
				Debug.LogError("AddComponent: " + (type == null ? "null" : type.FullName) + " is not a component type that can be added.");
				return null;
			}
			if (type == typeof(Transform)) return go.m_Transform;
			if (type == typeof(RectTransform)) return MakeRectTransform(go);
			if (type.IsDefined(typeof(DisallowMultipleComponent), true) && go.GetComponent(type) != null)
			{
				Debug.LogWarning("The component " + type.Name + " can't be added because " + go.name + " already contains the same component.");
				return null;
			}
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
					if (req != null && go.GetComponent(req) == null && !req.IsAbstract) AddComponent(go, req);
			Component c = CreateComponent(go, type);
			if (c is MonoBehaviour mb && go.m_Live) Activate(mb);
			return c;
		}

		static Component CreateComponent(GameObject go, Type type)
		{
			GameObject prev = s_ConstructingFor;
			s_ConstructingFor = go;
			Component c;
			try { c = (Component)Activator.CreateInstance(type, true); }
			catch (TargetInvocationException e) { throw e.InnerException ?? e; }
			finally { s_ConstructingFor = prev; }
			c.m_GameObject = go;
			go.m_Components.Add(c);
			if (c is MonoBehaviour mb)
			{
				mb.m_Order = ++s_BehaviourOrder;
				s_Behaviours.Add(mb);
			}
			return c;
		}

		static RectTransform MakeRectTransform(GameObject go)
		{
			if (go.m_Transform is RectTransform existing) return existing;
			Transform old = go.m_Transform;
			RectTransform rt = new RectTransform();
			rt.m_GameObject = go;
			rt.CopyLocalFrom(old);
			foreach (Transform child in old.m_Children) { child.m_Parent = rt; rt.m_Children.Add(child); }
			old.m_Children.Clear();
			if (old.m_Parent != null)
			{
				int i = old.m_Parent.m_Children.IndexOf(old);
				old.m_Parent.m_Children[i] = rt;
				rt.m_Parent = old.m_Parent;
			}
			go.m_Components[go.m_Components.IndexOf(old)] = rt;
			go.m_Transform = rt;
			old.m_Destroyed = true;
			return rt;
		}

		// Recomputes whether go (and its subtree) is live, calling Awake/OnEnable or OnDisable on the change.
		internal static void RefreshActive(GameObject go)
		{
			bool live = !go.m_Destroyed && !go.m_Dying && !go.m_Building && go.activeInHierarchy && !go.m_Transform.root.gameObject.m_IsAsset;
			if (live != go.m_Live)
			{
				go.m_Live = live;
				foreach (Component c in go.m_Components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.m_Destroyed) continue;
					if (go.m_Live != live) break;
					if (live) Activate(mb);
					else Deactivate(mb);
				}
			}
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
				RefreshActive(child.gameObject);
		}

		static void Activate(MonoBehaviour mb)
		{
			if (s_DeferDepth > 0) { s_Deferred.Add(mb); return; }
			GameObject go = mb.m_GameObject;
			if (mb.m_Destroyed || mb.m_Dying || !go.m_Live) return;
			if (!mb.m_Awoken)
			{
				mb.m_Awoken = true;
				Call(mb, "Awake");
				if (mb.m_Destroyed || mb.m_Dying || !go.m_Live) return;
			}
			if (mb.m_Enabled && !mb.m_OnEnableCalled)
			{
				mb.m_OnEnableCalled = true;
				Call(mb, "OnEnable");
			}
		}

		static void Deactivate(MonoBehaviour mb)
		{
			if (mb.m_OnEnableCalled)
			{
				mb.m_OnEnableCalled = false;
				Call(mb, "OnDisable");
			}
			StopCoroutines(mb, c => true);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || mb.m_Destroyed || (object)mb.m_GameObject == null || !mb.m_GameObject.m_Live) return;
			if (mb.m_Enabled)
			{
				if (mb.m_Awoken && !mb.m_OnEnableCalled)
				{
					mb.m_OnEnableCalled = true;
					Call(mb, "OnEnable");
				}
			}
			else if (mb.m_OnEnableCalled)
			{
				mb.m_OnEnableCalled = false;
				Call(mb, "OnDisable");
			}
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 100; pass++)
			{
				bool any = false;
				foreach (MonoBehaviour mb in s_Behaviours.ToArray())
				{
					if (mb.m_Started || !mb.m_Awoken || !mb.m_Enabled || mb.m_Destroyed || !mb.m_GameObject.m_Live) continue;
					mb.m_Started = true;
					any = true;
					object r = Call(mb, "Start");
					if (r is IEnumerator e && !mb.m_Destroyed && mb.m_GameObject.m_Live) StartCoroutine(mb, e, "Start");
				}
				if (!any) break;
			}
		}

		static void ForEachStarted(string method)
		{
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
			{
				if (!mb.m_Started || !mb.m_Enabled || mb.m_Destroyed || !mb.m_GameObject.m_Live) continue;
				MethodInfo m = FindMethod(mb.GetType(), method, null);
				if (m != null) Invoke(mb, m, null, method);
			}
		}

		static readonly object[] s_TwoArgs = new object[2];

		// Rendering draws nothing here: OnRenderImage gets a blank screen-sized image, the screen (null) as target.
		static void RenderCameras()
		{
			RenderTexture screen = null;
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
			{
				if (!mb.m_Started || !mb.m_Enabled || mb.m_Destroyed || !mb.m_GameObject.m_Live) continue;
				MethodInfo m = FindMethod(mb.GetType(), "OnRenderImage", s_TwoArgs);
				Camera cam = m == null ? null : mb.GetComponent<Camera>();
				if (cam == null || !cam.enabled) continue;
				// One blank texture is made on first use and handed as the source to every
				// camera's OnRenderImage in the frame, where Unity passes each camera its own
				// rendered image.
				screen = screen ?? new RenderTexture(Screen.width, Screen.height, 0);
				Invoke(mb, m, new object[] { screen, null }, "OnRenderImage");
			}
		}

		static void SendToLive(string method, params object[] args)
		{
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
			{
				if (!mb.m_Awoken || mb.m_Destroyed || !mb.m_GameObject.m_Live) continue;
				MethodInfo m = FindMethod(mb.GetType(), method, args);
				if (m != null) Invoke(mb, m, args, method);
			}
		}

		internal static bool SendMessageTo(GameObject go, string method, object value)
		{
			if (!go.activeInHierarchy) return false;
			object[] args = value == null ? null : new[] { value };
			bool found = false;
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_Destroyed) continue;
				MethodInfo m = FindMethod(mb.GetType(), method, args) ?? (args != null ? FindMethod(mb.GetType(), method, null) : null);
				if (m == null) continue;
				found = true;
				Invoke(mb, m, m.GetParameters().Length == 0 ? null : args, method);
			}
			return found;
		}

		// =====================================================================
		// Calling methods by name
		// =====================================================================

		static readonly Dictionary<(Type, string, int, Type), MethodInfo> s_MethodCache = new Dictionary<(Type, string, int, Type), MethodInfo>();

		// Unity's rule: a method of that name, any visibility, in the class or its bases (most-derived first).
		static MethodInfo FindMethod(Type type, string name, object[] args)
		{
			int argc = args == null ? 0 : args.Length;
			var key = (type, name, argc, argc == 1 && args[0] != null ? args[0].GetType() : null);
			MethodInfo found;
			if (s_MethodCache.TryGetValue(key, out found)) return found;
			found = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length != argc) continue;
					bool ok = true;
					for (int i = 0; i < argc; i++)
						if (args[i] == null ? ps[i].ParameterType.IsValueType : !ps[i].ParameterType.IsInstanceOfType(args[i])) ok = false;
					if (!ok) continue;
					found = m;
					break;
				}
				if (found != null) break;
			}
			s_MethodCache[key] = found;
			return found;
		}

		static object Invoke(object target, MethodInfo m, object[] args, string what)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ReportException(e.InnerException ?? e);
			}
			catch (Exception e)
			{
				ReportException(e);
			}
			return null;
		}

		internal static void ReportException(Exception e)
		{
			Exceptions.Add(e);
			Debug.LogException(e);
		}

		static object Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, null);
			return m == null ? null : Invoke(mb, m, null, name);
		}

		internal static void CallIfDefined(object target, string name)
		{
			MethodInfo m = FindMethod(target.GetType(), name, null);
			if (m != null) Invoke(target, m, null, name);
		}

		internal static IEnumerator CallForEnumerator(MonoBehaviour mb, string methodName, object value)
		{
			object[] args = value == null ? null : new[] { value };
			MethodInfo m = FindMethod(mb.GetType(), methodName, args) ?? FindMethod(mb.GetType(), methodName, null);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Invoke(mb, m, m.GetParameters().Length == 0 ? null : args, methodName) as IEnumerator;
		}

		static void RunInitMethods(RuntimeInitializeLoadType loadType)
		{
			List<MethodInfo> methods = new List<MethodInfo>();
			Type[] types;
			// Only the types in the assembly that holds Engine are scanned, so
			// RuntimeInitializeOnLoadMethod methods in other assemblies are not run here, while
			// Unity looks through all of the player's script assemblies.
			try { types = typeof(Engine).Assembly.GetTypes(); }
			catch (ReflectionTypeLoadException e) { types = Array.FindAll(e.Types, t => t != null); }
			foreach (Type t in types)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					RuntimeInitializeOnLoadMethodAttribute a = m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
					if (a != null && a.loadType == loadType && m.GetParameters().Length == 0 && !m.ContainsGenericParameters) methods.Add(m);
				}
			foreach (MethodInfo m in methods) Invoke(null, m, null, m.Name);
		}

		// =====================================================================
		// Destruction
		// =====================================================================

		internal static void ScheduleDestroy(Object obj, float t)
		{
			if (t <= 0f)
			{
				if (!s_PendingDestroy.Contains(obj)) s_PendingDestroy.Add(obj);
			}
			else s_TimedDestroy.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + t));
		}

		static void ProcessDestroys()
		{
			for (int i = 0; i < s_TimedDestroy.Count; i++)
			{
				if (Time.s_Time + 1e-9 < s_TimedDestroy[i].Value) continue;
				if (!s_PendingDestroy.Contains(s_TimedDestroy[i].Key)) s_PendingDestroy.Add(s_TimedDestroy[i].Key);
				s_TimedDestroy.RemoveAt(i--);
			}
			while (s_PendingDestroy.Count > 0)
			{
				Object[] batch = s_PendingDestroy.ToArray();
				s_PendingDestroy.Clear();
				foreach (Object o in batch) DestroyNow(o);
			}
		}

		internal static void DestroyNow(Object o)
		{
			if ((object)o == null || o.m_Destroyed || o.m_Dying) return;
			if (o is GameObject go) DestroyGameObject(go);
			else if (o is Transform)
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			else if (o is Component c) DestroyComponent(c);
			else
			{
				o.m_Dying = true;
				if (o is ScriptableObject) { CallIfDefined(o, "OnDisable"); CallIfDefined(o, "OnDestroy"); }
				o.m_Destroyed = true;
			}
		}

		static void Subtree(GameObject go, List<GameObject> list)
		{
			list.Add(go);
			foreach (Transform child in go.m_Transform.m_Children) Subtree(child.gameObject, list);
		}

		static void DestroyGameObject(GameObject go)
		{
			List<GameObject> all = new List<GameObject>();
			Subtree(go, all);
			foreach (GameObject g in all) g.m_Dying = true;
			foreach (GameObject g in all)
			{
				bool wasLive = g.m_Live;
				g.m_Live = false;
				foreach (Component c in g.m_Components.ToArray())
				{
					c.m_Dying = true;
					if (c is MonoBehaviour mb && wasLive) Deactivate(mb);
				}
			}
			foreach (GameObject g in all)
				foreach (Component c in g.m_Components.ToArray())
					if (c is MonoBehaviour mb && mb.m_Awoken) Call(mb, "OnDestroy");
			Transform parent = go.m_Transform.m_Parent;
			if (parent != null) parent.m_Children.Remove(go.m_Transform);
			go.m_Transform.m_Parent = null;
			foreach (GameObject g in all)
			{
				g.m_Destroyed = true;
				foreach (Component c in g.m_Components) c.m_Destroyed = true;
			}
			s_Objects.RemoveAll(g => g.m_Destroyed);
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
			s_Coroutines.RemoveAll(c => { if (c.m_Owner.m_Destroyed) { c.m_Done = true; return true; } return false; });
			s_Invokes.RemoveAll(i => i.target.m_Destroyed);
		}

		static void DestroyComponent(Component c)
		{
			c.m_Dying = true;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (mb.m_GameObject.m_Live) Deactivate(mb);
				if (mb.m_Awoken) Call(mb, "OnDestroy");
				StopCoroutines(mb, x => true);
				CancelInvokes(mb, null);
				s_Behaviours.Remove(mb);
			}
			c.m_GameObject.m_Components.Remove(c);
			c.m_Destroyed = true;
		}

		// =====================================================================
		// Coroutines
		// =====================================================================

		const int WaitFrame = 0, WaitSeconds = 1, WaitEndOfFrame = 2, WaitCoroutine = 3, WaitAsync = 4;

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) { Debug.LogError("StartCoroutine: routine is null"); return null; }
			if (owner.m_Destroyed || !owner.m_GameObject.m_Live)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
			s_Coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			if (co.m_Done) return;
			bool more;
			try { more = co.m_Routine.MoveNext(); }
			catch (Exception e) { ReportException(e); more = false; }
			if (co.m_Done) return;
			if (!more) { Finish(co); return; }
			Wait(co, co.m_Routine.Current);
		}

		static void Wait(Coroutine co, object y)
		{
			co.m_WaitObject = y;
			co.m_ResumeFrame = Time.s_FrameCount + 1;
			// WaitForFixedUpdate is handled like yield null and resumes in the next frame's
			// coroutine pass, where Unity resumes it after the next fixed-step physics update.
			if (y == null || y is WaitForFixedUpdate) { co.m_WaitKind = WaitFrame; return; }
			if (y is WaitForSeconds ws) { co.m_WaitKind = WaitSeconds; co.m_ResumeTime = Time.s_Time + ws.m_Seconds; return; }
			if (y is WaitForEndOfFrame) { co.m_WaitKind = WaitEndOfFrame; co.m_ResumeFrame = s_InFrame ? Time.s_FrameCount : Time.s_FrameCount + 1; return; }
			if (y is Coroutine other)
			{
				if (other.m_Done) { co.m_WaitKind = WaitFrame; return; }
				co.m_WaitKind = WaitCoroutine;
				other.m_Waiters.Add(co);
				return;
			}
			if (y is AsyncOperation) { co.m_WaitKind = WaitAsync; return; }
			if (y is IEnumerator nested)
			{
				Coroutine child = new Coroutine { m_Owner = co.m_Owner, m_Routine = nested };
				co.m_WaitKind = WaitCoroutine;
				co.m_WaitObject = child;
				child.m_Waiters.Add(co);
				s_Coroutines.Add(child);
				Step(child);
				return;
			}
			co.m_WaitKind = WaitFrame;
		}

		static void Finish(Coroutine co)
		{
			co.m_Done = true;
			s_Coroutines.Remove(co);
			Coroutine[] waiters = co.m_Waiters.ToArray();
			co.m_Waiters.Clear();
			foreach (Coroutine w in waiters)
				if (!w.m_Done && w.m_WaitKind == WaitCoroutine && w.m_WaitObject == co) Step(w);
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in s_Coroutines.ToArray())
			{
				if (co.m_Done) continue;
				bool ready;
				switch (co.m_WaitKind)
				{
					case WaitFrame: ready = !endOfFrame && Time.s_FrameCount >= co.m_ResumeFrame; break;
					case WaitSeconds: ready = !endOfFrame && Time.s_FrameCount >= co.m_ResumeFrame && Time.s_Time + 1e-6 >= co.m_ResumeTime; break;
					case WaitEndOfFrame: ready = endOfFrame && Time.s_FrameCount >= co.m_ResumeFrame; break;
					case WaitAsync: ready = !endOfFrame && ((AsyncOperation)co.m_WaitObject).isDone; break;
					default: ready = false; break;
				}
				if (ready) Step(co);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			for (int i = 0; i < s_Coroutines.Count; i++)
			{
				Coroutine co = s_Coroutines[i];
				if (co.m_Owner != (object)owner || !match(co)) continue;
				co.m_Done = true;
				s_Coroutines.RemoveAt(i--);
			}
		}

		// =====================================================================
		// Invoke
		// =====================================================================

		internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
		{
			if (repeat >= 0f && repeat <= 1E-05f && repeat != -1f)
			{
				Debug.LogError("Invoke repeat rate has to be larger than 0.00001F");
				return;
			}
			s_Invokes.Add(new InvokeEntry { target = target, method = method, time = Time.s_Time + Math.Max(0f, time), repeat = repeat });
		}

		internal static void CancelInvokes(MonoBehaviour target, string method)
		{
			s_Invokes.RemoveAll(i => i.target == (object)target && (method == null || i.method == method));
		}

		internal static bool IsInvoking(MonoBehaviour target, string method)
		{
			foreach (InvokeEntry i in s_Invokes)
				if (i.target == (object)target && (method == null || i.method == method)) return true;
			return false;
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in s_Invokes.ToArray())
			{
				if (!s_Invokes.Contains(e)) continue;
				if (e.target.m_Destroyed) { s_Invokes.Remove(e); continue; }
				if (Time.s_Time + 1e-6 < e.time) continue;
				if (e.repeat > 0f) e.time += e.repeat;
				else s_Invokes.Remove(e);
				MethodInfo m = FindMethod(e.target.GetType(), e.method, null);
				if (m == null) { Debug.LogError("Trying to Invoke method: " + e.target.GetType().Name + "." + e.method + " couldn't be called."); continue; }
				Invoke(e.target, m, null, e.method);
			}
		}

		internal static void RequestQuit(int exitCode)
		{
			ExitCode = exitCode;
			QuitRequested = true;
		}
	}
}
