// The game scene's builder: the objects of the game scene "SceneDev" with their components, as the
// scene file would hold them. Every root is built inactive; the serialized fields are bound once all
// roots are active (so a reference to another manager finds the live one), then Awake runs for all
// when the builder returns. The prefabs the managers clone are in GameScenePrefabs.cs, the dialogs'
// layouts in GameSceneDialogs.cs.
using System.Collections.Generic;
using EasyMobile;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// Scene components whose serialized fields are bound after every root is active.
	private static readonly List<Component> s_Unbound = new List<Component>();

	private static void BuildGame()
	{
		s_Unbound.Clear();
		FillDataGroups();
		List<GameObject> roots = new List<GameObject>();

		// Services first: the event dispatchers that EventBus posts through, languages, sound,
		// pools, sign-in, ads and purchases. Awake runs in this order.
		roots.Add(Single<ActionEventDispatcher>());
		roots.Add(Single<MissionEventDispatcher>());
		roots.Add(Single<SmartLocalization.LanguageManager>());
		roots.Add(Single<ApplicationLanguage>());
		roots.Add(Single<TimeManager>());
		roots.Add(BuildSound());
		roots.Add(BuildPools());
		roots.Add(Single<EM_Manager>());
		roots.Add(Single<Advertising>());
		roots.Add(Single<Notifications>());
		roots.Add(Single<GameServices>());
		roots.Add(BuildAds());
		roots.Add(Single<AdsManager>());
		roots.Add(BuildIap());
		roots.Add(BuildApplication());

		// The game's managers. Some read others' state in Awake (through InstanceAwake), so
		// equipment and speed-up come first, the dialogs' managers next, then the rest.
		roots.Add(Single<EquipmentManager>());
		roots.Add(Single<SpeedUpManager>());
		BuildManagers(roots);
		roots.Add(Single<EarningManager>());
		roots.Add(Single<GameActionManager>());
		roots.Add(BuildMovingManager());
		roots.Add(BuildGameManager());

		// The factory: the scrolling board of stations, the top wall and the workers.
		roots.Add(BuildFactory());

		// The screen: the HUD and the dialogs with their managers.
		GameObject canvas = Root("Canvas");
		roots.Add(canvas);
		BuildHud(canvas.transform);
		BuildDialogs(canvas.transform);
		// The tutorial's hand, arrows and messages lie over everything else.
		roots.Add(BuildTutorial());

		foreach (GameObject root in roots)
		{
			root.SetActive(true);
		}
		BindAll();
		FinishDialogs();
	}

	/// <summary>A root object carrying one component (a manager with nothing to set).</summary>
	private static GameObject Single<T>() where T : Component
	{
		GameObject root = Root(typeof(T).Name);
		Part<T>(root);
		return root;
	}

	/// <summary>T on the scene object; its fields are bound once every root is active.</summary>
	private static T Part<T>(GameObject go) where T : Component
	{
		T component = go.GetComponent<T>() ?? go.AddComponent<T>();
		s_Unbound.Add(component);
		return component;
	}

	/// <summary>A new child object carrying T (bound with the rest).</summary>
	private static T Part<T>(Transform parent, string name) where T : Component
	{
		return Part<T>(SceneBinder.Child(parent, name));
	}

	/// <summary>A new child object carrying an engine component (a text, image, button…).</summary>
	private static T Leaf<T>(Transform parent, string name) where T : Component
	{
		GameObject go = SceneBinder.Child(parent, name);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	/// <summary>A new empty child object.</summary>
	private static Transform Node(Transform parent, string name)
	{
		return SceneBinder.Child(parent, name).transform;
	}

	private static void BindAll()
	{
		for (int i = 0; i < s_Unbound.Count; i++)
		{
			SceneBinder.Bind(s_Unbound[i]);
		}
		s_Unbound.Clear();
	}

	/// <summary>A data asset other than the type's default one: src/Resources/data/{path}.json.</summary>
	private static T Data<T>(string path) where T : ScriptableObject
	{
		T asset = Resources.Load<T>("data/" + path);
		if (asset == null)
		{
			Debug.LogError("Missing data asset data/" + path);
		}
		return asset;
	}

	/// <summary>
	/// The data assets that list other data assets (which a JSON file cannot hold): each is filled
	/// with the assets of its folder, data/ItemNodeData and data/EquipmentData.
	/// </summary>
	private static void FillDataGroups()
	{
		ItemNodeGroupData nodes = Resources.Load<ItemNodeGroupData>("data/ItemNodeGroupData");
		SceneBinder.Set(nodes, "_ItemNodeDatas", Resources.LoadAll<ItemNodeData>("data/ItemNodeData"));
		EquipmentGroupData equipment = Resources.Load<EquipmentGroupData>("data/EquipmentGroupData");
		SceneBinder.Set(equipment, "_EquipmentData", Resources.LoadAll<EquipmentData>("data/EquipmentData"));
	}

	// ------------------------------------------------------------------------------------------
	// Services

	private static GameObject BuildSound()
	{
		GameObject root = Root("SoundManager");
		SoundManager sound = Part<SoundManager>(root);
		SceneBinder.Set(sound, "_MusicAudioSource", Leaf<AudioSource>(root.transform, "_MusicAudioSource"));
		SceneBinder.Set(sound, "_SoundAudioSource", Leaf<AudioSource>(root.transform, "_SoundAudioSource"));
		// The register sits below the manager, so the manager is awake when it registers the clips:
		// one clip an event and a tune a music (blank placeholders: there is no sound file).
		SoundRegister register = Part<SoundRegister>(root.transform, "SoundRegister");
		List<SoundProperties> sounds = new List<SoundProperties>();
		foreach (AudioDefinitions.SoundEvent id in System.Enum.GetValues(typeof(AudioDefinitions.SoundEvent)))
		{
			if (id != AudioDefinitions.SoundEvent.None)
			{
				sounds.Add(new SoundProperties { SoundId = id, AudioClip = Resources.Load<AudioClip>("Sounds/" + id) });
			}
		}
		List<MusicProperties> music = new List<MusicProperties>();
		foreach (AudioDefinitions.MusicContext id in System.Enum.GetValues(typeof(AudioDefinitions.MusicContext)))
		{
			if (id != AudioDefinitions.MusicContext.None)
			{
				music.Add(new MusicProperties { MusicId = id, AudioClip = Resources.Load<AudioClip>("Music/" + id) });
			}
		}
		SceneBinder.Set(register, "soundItems", sounds.ToArray());
		SceneBinder.Set(register, "musicItems", music.ToArray());
		return root;
	}

	private static GameObject BuildAds()
	{
		GameObject root = Root("GalvelioAdManager");
		GalvelioAdManager ads = Part<GalvelioAdManager>(root);
		SceneBinder.Set(ads, "targetFrameRate", 60);
		return root;
	}

	private static GameObject BuildIap()
	{
		GameObject root = Root("IapManager");
		IapManager iap = Part<IapManager>(root);
		SceneBinder.Set(iap, "_IapData", StorePacks());
		return root;
	}

	/// <summary>The packs sold through the store (EM_Settings lists the same product ids).</summary>
	private static IAPData[] StorePacks()
	{
		return new[]
		{
			Data<IAPData>("IAPData/RemoveAds"),
			Data<IAPData>("IAPData/Diamonds1"),
			Data<IAPData>("IAPData/Diamonds2"),
			Data<IAPData>("IAPData/Diamonds3"),
			Data<IAPData>("IAPData/Diamonds4"),
			Data<IAPData>("IAPData/Diamonds5"),
			Data<IAPData>("IAPData/Diamonds6"),
		};
	}

	private static GameObject BuildApplication()
	{
		GameObject root = Root("ApplicationManager");
		ApplicationManager app = Part<ApplicationManager>(root);
		// Two tables of the same type: the reward roll and the touch-box roll.
		SceneBinder.Set(app, "_RandomReward", Data<RandomReward>("RandomReward"));
		SceneBinder.Set(app, "_RandomTouchBox", Data<RandomReward>("RandomTouchBox"));
		return root;
	}

	/// <summary>
	/// The merge board, at a place of its own on the screen: its grid in the middle, the start line
	/// below it and the end line above, inside the lap; its nodes, the cars that run the line and
	/// the boxes are prefabs.
	/// </summary>
	private static GameObject BuildGameManager()
	{
		GameObject root = Root("GameManager");
		root.transform.position = BoardPlace;
		GameManager board = Part<GameManager>(root);
		SceneBinder.Set(board, "_BoxItem", Prefab("BoxItem", go => go.AddComponent<SpriteRenderer>()).transform);
		SceneBinder.Set(board, "_TransformGrid", Node(root.transform, "_TransformGrid"));
		Transform start = Node(root.transform, "_TransformStartLine");
		start.localPosition = new Vector3(0f, -3f, 0f);
		SceneBinder.Set(board, "_TransformStartLine", start);
		Transform end = Node(root.transform, "_TransformEndLine");
		end.localPosition = new Vector3(0f, 3f, 0f);
		SceneBinder.Set(board, "_TransformEndLine", end);
		return root;
	}

	private static readonly Vector3 BoardPlace = new Vector3(-450f, -450f, 0f);

	/// <summary>The line the merge board's cars run: a lap of four corners.</summary>
	private static GameObject BuildMovingManager()
	{
		GameObject root = Root("GameMovingManager");
		root.transform.position = BoardPlace;
		GameMovingManager moving = Part<GameMovingManager>(root);
		Transform[] corners = new Transform[4];
		for (int i = 0; i < corners.Length; i++)
		{
			corners[i] = Node(root.transform, "Point" + i);
			corners[i].localPosition = new Vector3(i == 1 || i == 2 ? 4f : -4f, i < 2 ? 3f : -3f, 0f);
		}
		SceneBinder.Set(moving, "_TransformsPathMoving", corners);
		return root;
	}

	private static GameObject BuildTutorial()
	{
		GameObject root = Root("TutorialManager");
		TutorialManager tutorial = Part<TutorialManager>(root);
		Transform hand = Node(root.transform, "_TransformHand");
		// The hand's picture is its first child (offset above the target).
		Node(hand, "Hand");
		SceneBinder.Set(tutorial, "_TransformHand", hand);
		SceneBinder.Set(tutorial, "_AnimationHand", hand.gameObject.AddComponent<Animation>());
		SceneBinder.Set(tutorial, "_TimeForRecallBack", 10f);
		Transform board = Node(root.transform, "_TransformBoardMessage");
		CanvasGroup mask = Leaf<CanvasGroup>(board, "_PanelMaskMessage");
		Transform panel = Node(mask.transform, "_TransformMessagePanel");
		SceneBinder.Set(tutorial, "_TransformBoardMessage", board);
		SceneBinder.Set(tutorial, "_PanelMaskMessage", mask);
		SceneBinder.Set(tutorial, "_TransformMessagePanel", panel);
		SceneBinder.Set(tutorial, "_dialogFigure", Leaf<Image>(panel, "_dialogFigure"));
		SceneBinder.Set(tutorial, "_TextMessageDisplay", Leaf<Text>(panel, "_TextMessageDisplay"));
		mask.gameObject.SetActive(false);
		foreach (string pointer in new[] { "_transporterOutlineEffect", "_producerOutlineEffect", "_clickEffect", "_UIArrow", "_topUIArrow" })
		{
			Transform node = Node(root.transform, pointer);
			SceneBinder.Set(tutorial, pointer, node);
			node.gameObject.SetActive(false);
		}
		hand.gameObject.SetActive(false);
		return root;
	}

	// ------------------------------------------------------------------------------------------
	// The factory

	private static GameObject BuildFactory()
	{
		GameObject root = Root("MainGameManager");
		MainGameManager main = Part<MainGameManager>(root);
		// The scroll view: its content holds the top wall and the pages of stations, and the
		// workers walking along the stations.
		ScrollRect scroll = Leaf<ScrollRect>(root.transform, "_WorkItemLayer");
		Transform content = Node(scroll.transform, "_ContentParent");
		scroll.content = (RectTransform)content;
		Transform layer = Node(content, "_ContentLayer");
		Transform workers = Node(content, "_WorkerParent");
		StoreWorkerComponent route = workers.gameObject.AddComponent<StoreWorkerComponent>();
		SceneBinder.Set(route, "_TransformsPathMoving", RoutePoints(workers));
		SceneBinder.Set(main, "_WorkItemLayer", scroll.transform);
		SceneBinder.Set(main, "_ContentParent", content);
		SceneBinder.Set(main, "_ContentLayer", layer);
		SceneBinder.Set(main, "_WorkerParent", workers);
		SceneBinder.Set(main, "_TransformBgNode", PagePrefab().transform);
		SceneBinder.Set(main, "_TransformTop", WallPrefab().transform);
		SceneBinder.Set(main, "_WorkerItem", WorkerPrefab<StoreWorkerMoving>().transform);
		SceneBinder.Set(main, "_MarketItem", WorkerPrefab<MarketWorkerMoving>(seller => ((Transform)SceneBinder.Get(seller, "_TransformGold")).gameObject.SetActive(false)).transform);
		SceneBinder.Set(main, "_ItemWidth", 1080);
		SceneBinder.Set(main, "_ItemHeight", StationPitch * 5);
		SceneBinder.Set(main, "_TopWallHeight", 600);
		return root;
	}

	/// <summary>Distance between two stations on the board (UIWorkFiveView places them so).</summary>
	private const int StationPitch = 308;

	/// <summary>
	/// The workers' route: point 0 is the supply at the top wall, point i the station of layer i,
	/// down to the last of the 30 layers (six pages of five).
	/// </summary>
	private static Transform[] RoutePoints(Transform parent)
	{
		Transform[] points = new Transform[31];
		for (int i = 0; i < points.Length; i++)
		{
			points[i] = Node(parent, "Point" + i);
			points[i].localPosition = new Vector3(0f, -StationPitch * i, 0f);
		}
		return points;
	}
}
