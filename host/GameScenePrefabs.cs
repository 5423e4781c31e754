// The game scene's prefabs: the objects the managers clone (a page of stations, a station, the top
// wall, the workers, the pooled effects and the dialogs' list cells), built as the game's code
// expects to find them on a clone. They live under the binder's inactive prefab root.
using System;
using System.Collections.Generic;
using EasyMobile;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	private static readonly Dictionary<string, GameObject> s_Prefabs = new Dictionary<string, GameObject>();

	/// <summary>The prefab of that name, built once (again after the prefab root was reset).</summary>
	private static GameObject Prefab(string name, Action<GameObject> build)
	{
		GameObject go;
		Transform root = SceneBinder.PrefabRoot;
		if (s_Prefabs.TryGetValue(name, out go) && go != null && go.transform.parent == root)
		{
			return go;
		}
		go = SceneBinder.Child(root, name);
		build(go);
		s_Prefabs[name] = go;
		return go;
	}

	/// <summary>T on a prefab object, with the fields set so far kept and the rest bound.</summary>
	private static T Bound<T>(T component) where T : Component
	{
		SceneBinder.Bind(component);
		return component;
	}

	/// <summary>A clickable world sprite (ButtonSprites reacts to the tap on its collider) at its place on the parent.</summary>
	private static ButtonSprites SpriteButton(Transform parent, string name, ButtonSprites.ButtonAction action, float x = 0f, float y = 0f)
	{
		GameObject go = SceneBinder.Child(parent, name);
		go.transform.localPosition = new Vector3(x, y, 0f);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<BoxCollider2D>();
		ButtonSprites button = go.AddComponent<ButtonSprites>();
		button.buttonEnum = action;
		return button;
	}

	/// <summary>A Spine skeleton (its data asset a blank placeholder: there is no skeleton file).</summary>
	private static SkeletonAnimation Skeleton(GameObject go)
	{
		SkeletonAnimation skeleton = go.AddComponent<SkeletonAnimation>();
		skeleton.skeletonDataAsset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
		skeleton.skeletonDataAsset.name = go.name;
		return skeleton;
	}

	/// <summary>A UI button: its image (the button's graphic) and the Button.</summary>
	private static Button UiButton(Transform parent, string name)
	{
		Image image = Leaf<Image>(parent, name);
		Button button = image.gameObject.AddComponent<Button>();
		button.targetGraphic = image;
		return button;
	}

	/// <summary>The button's onClick calls that handler of the target, as bound in the editor.</summary>
	private static void OnClick(Button button, Component target, string handler)
	{
		button.onClick.AddPersistentCall(target, handler);
	}

	// ------------------------------------------------------------------------------------------
	// The board

	/// <summary>A page of five stations (MainGameManager._TransformBgNode).</summary>
	private static GameObject PagePrefab()
	{
		return Prefab("UIWorkFiveView", go =>
		{
			UIWorkFiveView page = go.AddComponent<UIWorkFiveView>();
			SceneBinder.Set(page, "_uiWorkItemView", StationPrefab().GetComponent<UIWorkItemView>());
			Bound(page);
		});
	}

	/// <summary>One station (UIWorkFiveView._uiWorkItemView): the producer, its panels and buttons.</summary>
	private static GameObject StationPrefab()
	{
		return Prefab("UIWorkItemView", go =>
		{
			Transform t = go.transform;
			UIWorkItemView view = go.AddComponent<UIWorkItemView>();
			// The producer: a Spine skeleton with a collider for the tutorial's tap.
			Transform spine = Node(t, "_TransformSpine");
			Skeleton(spine.gameObject);
			spine.gameObject.AddComponent<BoxCollider>();
			SceneBinder.Set(view, "_TransformSpine", spine);
			AtlasRegionAttacher attacher = go.AddComponent<AtlasRegionAttacher>();
			SceneBinder.Set(attacher, "_spineTransform", spine);
			Bound(attacher);

			// Locked: the lock and the buy panel with its two buttons.
			SceneBinder.Set(view, "_TransformImgLock", Node(t, "_TransformImgLock"));
			Transform buy = Node(t, "_TransformPnlBuy");
			SceneBinder.Set(view, "_TransformPnlBuy", buy);
			Button gold = UiButton(buy, "_TransformBtnGold");
			OnClick(gold, view, "BuyWorkByGold");
			SceneBinder.Set(view, "_TransformBtnGold", gold.transform);
			SceneBinder.Set(view, "_LabelBtnBuyGolddes", Leaf<Text>(gold.transform, "_LabelBtnBuyGolddes"));
			SceneBinder.Set(view, "_LabelBtnBuyGold", Leaf<Text>(gold.transform, "_LabelBtnBuyGold"));
			Button money = UiButton(buy, "_TransformBtnMoney");
			OnClick(money, view, "BuyWorkByMoney");
			SceneBinder.Set(view, "_TransformBtnMoney", money.transform);
			SceneBinder.Set(view, "_LabelBtnBuyMoneydes", Leaf<Text>(money.transform, "_LabelBtnBuyMoneydes"));
			SceneBinder.Set(view, "_LabelBtnBuyMoney", Leaf<Text>(money.transform, "_LabelBtnBuyMoney"));

			// Unlocked: layer, level button, product choice, input and output stocks.
			Transform unlock = Node(t, "_TransformPnlUnlock");
			SceneBinder.Set(view, "_TransformPnlUnlock", unlock);
			SceneBinder.Set(view, "_LabelLayer", Leaf<Text>(unlock, "_LabelLayer"));
			ButtonSprites upgrade = SpriteButton(unlock, "_TransformBtnUpgrade", ButtonSprites.ButtonAction.LevelUp);
			SceneBinder.Set(view, "_TransformBtnUpgrade", upgrade.transform);
			SceneBinder.Set(view, "_LabelLevelDes", Leaf<Text>(upgrade.transform, "_LabelLevelDes"));
			SceneBinder.Set(view, "_LabelLevel", Leaf<Text>(upgrade.transform, "_LabelLevel"));
			ButtonSprites select = SpriteButton(unlock, "_TransformSelectIconBg", ButtonSprites.ButtonAction.SelectProduct);
			SceneBinder.Set(view, "_TransformSelectIconBg", select.transform);
			SpriteRenderer product = Leaf<SpriteRenderer>(unlock, "_SpritWorkItem");
			SceneBinder.Set(view, "_SpritWorkItem", product.transform);
			List<Transform> inputs = new List<Transform>();
			List<Text> counts = new List<Text>();
			for (int i = 0; i < 3; i++)
			{
				SpriteRenderer input = Leaf<SpriteRenderer>(unlock, "_SpritExpendItem" + i);
				inputs.Add(input.transform);
				counts.Add(Leaf<Text>(input.transform, "_LabelExpendCount" + i));
			}
			view._SpritExpendItem = inputs;
			view._LabelExpendCount = counts;
			Transform left = Node(unlock, "_TransformPnlLeft");
			SceneBinder.Set(view, "_TransformPnlLeft", left);
			SceneBinder.Set(view, "_ImageLeftOutItem", Leaf<Image>(left, "_ImageLeftOutItem"));
			SceneBinder.Set(view, "_LabelLeftOutCount", Leaf<Text>(left, "_LabelLeftOutCount"));
			Transform right = Node(unlock, "_TransformPnlRight");
			SceneBinder.Set(view, "_TransformPnlRight", right);
			SceneBinder.Set(view, "_LabelRightOutCount", Leaf<Text>(right, "_LabelRightOutCount"));
			SceneBinder.Set(view, "_TransformLeftOutBtn", Node(unlock, "_TransformLeftOutBtn"));
			Transform progress = Node(unlock, "_TransformProgressbg");
			SceneBinder.Set(view, "_TransformProgressbg", progress);
			SceneBinder.Set(view, "_ImageProgress", Leaf<Image>(progress, "_ImageProgress"));
			SceneBinder.Set(view, "_TransformUnproduct", Node(unlock, "_TransformUnproduct"));
			// The speed-up by rewarded ad.
			ButtonSprites watch = SpriteButton(unlock, "_TransformBtnWatchAd", ButtonSprites.ButtonAction.WatchAdWork);
			watch.gameObject.AddComponent<GetUIWorkItemView>()._uIWorkItemView = view;
			SceneBinder.Set(view, "_TransformBtnWatchAd", watch.transform);
			SceneBinder.Set(view, "_TransformImgSpeedUp", Node(unlock, "_TransformImgSpeedUp"));
			SceneBinder.Set(view, "_LabelSpeedUpTime", Leaf<Text>(unlock, "_LabelSpeedUpTime"));
			SceneBinder.Set(view, "_LabelSpeed", Leaf<Text>(unlock, "_LabelSpeed"));
			// The upgrade hint: a sprite with its particles and three markers.
			SpriteRenderer plus = Leaf<SpriteRenderer>(unlock, "_TransformEffectPlus");
			SceneBinder.Set(view, "_TransformEffectPlus", plus.transform);
			SceneBinder.Set(view, "_FxPlus", Leaf<ParticleSystem>(plus.transform, "_FxPlus"));
			for (int i = 1; i <= 3; i++)
			{
				SceneBinder.Set(view, "_TransformEffectAdd_" + i, Node(plus.transform, "_TransformEffectAdd_" + i));
			}

			// The moving goods: a hidden icon cloned along the anchor points.
			SceneBinder.Set(view, "_TransformAnimation", Leaf<Image>(t, "_TransformAnimation").transform);
			view.gameObject.AddComponent<BoxCollider>();
			Bound(view);
		});
	}

	/// <summary>The top wall (MainGameManager._TransformTop): transport and market levels, materials.</summary>
	private static GameObject WallPrefab()
	{
		return Prefab("WallWideItem", go =>
		{
			Transform t = go.transform;
			WallWideItem wall = go.AddComponent<WallWideItem>();
			// The transport and market buttons, left and right with their ad boosts below them and
			// the materials between; each level label sits in a badge that the tutorial hides
			// until the first workbench upgrade.
			ButtonSprites transport = SpriteButton(t, "TransportButton", ButtonSprites.ButtonAction.TransportLvUp, -350f, 150f);
			SceneBinder.Set(wall, "_textBtnName", Leaf<Text>(transport.transform, "_textBtnName"));
			SceneBinder.Set(wall, "_textBtnLevel", Leaf<Text>(Node(transport.transform, "TransportLevel"), "_textBtnLevel"));
			ButtonSprites market = SpriteButton(t, "MarketButton", ButtonSprites.ButtonAction.MarketLvUp, 350f, 150f);
			SceneBinder.Set(wall, "_textMarketBtnName", Leaf<Text>(market.transform, "_textMarketBtnName"));
			SceneBinder.Set(wall, "_textMarketBtnLevel", Leaf<Text>(Node(market.transform, "MarketLevel"), "_textMarketBtnLevel"));
			// The raw materials: a lit and a dark icon each (three base materials in the configs).
			ButtonSprites materials = SpriteButton(t, "_BtnBuyMaterial", ButtonSprites.ButtonAction.unlockMaterialView, 0f, 150f);
			SceneBinder.Set(wall, "_BtnBuyMaterial", materials.gameObject.AddComponent<Button>());
			List<Transform> lit = new List<Transform>();
			List<Transform> dark = new List<Transform>();
			for (int i = 0; i < 3; i++)
			{
				lit.Add(Leaf<SpriteRenderer>(materials.transform, "_spriteList" + i).transform);
				dark.Add(Leaf<SpriteRenderer>(materials.transform, "_spriteOutList" + i).transform);
			}
			SceneBinder.Set(wall, "_spriteList", lit);
			SceneBinder.Set(wall, "_spriteOutList", dark);
			// The hidden icon cloned for each raw material picked up.
			SpriteRenderer material = Leaf<SpriteRenderer>(t, "_TransformAnimImage");
			material.gameObject.SetActive(false);
			SceneBinder.Set(wall, "_TransformAnimImage", material.transform);
			// The two speed-ups by rewarded ad.
			ButtonSprites store = SpriteButton(t, "_TransformBtnWatchStore", ButtonSprites.ButtonAction.WatchAdStore, -350f, 50f);
			store.gameObject.AddComponent<GetWallWideItem>()._WallWideItem = wall;
			SceneBinder.Set(wall, "_TransformBtnWatchStore", store.transform);
			ButtonSprites shop = SpriteButton(t, "_TransformBtnWatchMarket", ButtonSprites.ButtonAction.WatchAdMarket, 350f, 50f);
			shop.gameObject.AddComponent<GetWallWideItem>()._WallWideItem = wall;
			SceneBinder.Set(wall, "_TransformBtnWatchMarket", shop.transform);
			// The upgrade hints: particles and three markers each.
			foreach (string side in new[] { "Transport", "Market" })
			{
				Transform parent = Node(t, "_effect" + side + "Parent");
				SceneBinder.Set(wall, "_effect" + side + "Parent", parent);
				SceneBinder.Set(wall, "_effect" + side + "Fx", Leaf<ParticleSystem>(parent, "_effect" + side + "Fx"));
				for (int i = 1; i <= 3; i++)
				{
					SceneBinder.Set(wall, "_effect" + side + "Plus_" + i, Node(parent, "_effect" + side + "Plus_" + i));
				}
			}
			Bound(wall);
		});
	}

	/// <summary>
	/// A worker (MainGameManager._WorkerItem, the transporter that carries materials down the
	/// stations, and _MarketItem, the seller that collects their cash): its skeleton, a collider for
	/// the player's tap, and its progress bar, hidden; then whatever else the worker keeps hidden.
	/// </summary>
	private static GameObject WorkerPrefab<T>(Action<T> finish = null) where T : Component
	{
		return Prefab(typeof(T).Name, go =>
		{
			Skeleton(go);
			go.AddComponent<BoxCollider>();
			T worker = go.AddComponent<T>();
			Transform bar = Node(go.transform, "_TransformProgressBg");
			SceneBinder.Set(worker, "_TransformProgressBg", bar);
			SceneBinder.Set(worker, "_ImageProgress", Leaf<Image>(bar, "_ImageProgress"));
			bar.gameObject.SetActive(false);
			Bound(worker);
			finish?.Invoke(worker);
		});
	}

	// ------------------------------------------------------------------------------------------
	// The pools

	/// <summary>The pool manager and its register: the effects, and the mission rows and rewards.</summary>
	private static GameObject BuildPools()
	{
		GameObject root = Root("PoolManager");
		Part<PoolManager>(root);
		PoolRegister register = Part<PoolRegister>(root.transform, "PoolRegister");
		List<PoolRegister.PoolData> pools = new List<PoolRegister.PoolData>();
		foreach (PoolDefinitions.PoolKey key in new[]
		{
			PoolDefinitions.PoolKey.FxItem_Coins, PoolDefinitions.PoolKey.FxItem_Diamond,
			PoolDefinitions.PoolKey.FxExplose_Firework, PoolDefinitions.PoolKey.FxRaiseGold,
			PoolDefinitions.PoolKey.FxStarExp, PoolDefinitions.PoolKey.FxSunshine,
			PoolDefinitions.PoolKey.Mission_Layout, PoolDefinitions.PoolKey.Reward_Layout,
		})
		{
			pools.Add(new PoolRegister.PoolData { poolID = key, poolPrefab = PoolPrefab(key).transform, quantity = 5, IsExpand = true });
		}
		SceneBinder.Set(register, "poolData", pools.ToArray());
		return root;
	}

	/// <summary>What a pool hands out: an effect that goes back by itself, a floating cash text, a mission row or reward.</summary>
	private static GameObject PoolPrefab(PoolDefinitions.PoolKey key)
	{
		return Prefab(PoolDefinitions.GetPoolName(key), go =>
		{
			switch (key)
			{
				case PoolDefinitions.PoolKey.Mission_Layout:
					Bound(go.AddComponent<MissionItems>());
					break;
				case PoolDefinitions.PoolKey.Reward_Layout:
					Bound(go.AddComponent<MissionReward>());
					break;
				case PoolDefinitions.PoolKey.FxRaiseGold:
					FXCoin coin = go.AddComponent<FXCoin>();
					SceneBinder.Set(coin, "_PoolId", key);
					Bound(coin);
					break;
				default:
					// Effects shown at a place return to their pool once played; the moving ones
					// are handed back by the code that moves them.
					go.AddComponent<SpriteRenderer>();
					go.AddComponent<ParticleSystem>();
					if (key == PoolDefinitions.PoolKey.FxExplose_Firework || key == PoolDefinitions.PoolKey.FxSunshine)
					{
						PoolComponent back = go.AddComponent<PoolComponent>();
						back.poolID = key;
						SceneBinder.Set(back, "duration", 1f);
					}
					break;
			}
		});
	}

	// ------------------------------------------------------------------------------------------
	// The dialogs' cells

	/// <summary>
	/// A list cell whose root carries T, its texts, images and buttons made by the binder; each
	/// button field named is followed by the cell's handler its onClick calls.
	/// </summary>
	private static GameObject CellPrefab<T>(params string[] buttonsAndHandlers) where T : Component
	{
		return Prefab(typeof(T).Name, go =>
		{
			T cell = Bound(go.AddComponent<T>());
			for (int i = 0; i < buttonsAndHandlers.Length; i += 2)
			{
				OnClick((Button)SceneBinder.Get(cell, buttonsAndHandlers[i]), cell, buttonsAndHandlers[i + 1]);
			}
		});
	}

	/// <summary>A shop tile (UIItemView, UIOtherView) and the handler of its buy button.</summary>
	private static GameObject ShopItemPrefab<T>(string buyHandler) where T : Component
	{
		return CellPrefab<T>("_BuyButton", buyHandler);
	}

	/// <summary>An equipment icon on the HUD: an image with its bonus text below it.</summary>
	private static GameObject EquipmentIconPrefab()
	{
		return Prefab("EquipmentIcon", go =>
		{
			go.AddComponent<Image>();
			Leaf<Text>(go.transform, "Bonus");
		});
	}

	/// <summary>A raw material's page of the product choice, with its product rows.</summary>
	private static GameObject SelectViewPrefab()
	{
		return Prefab("SelectProductView", go =>
		{
			SelectProductView view = go.AddComponent<SelectProductView>();
			SceneBinder.Set(view, "_TransformProItem", SelectItemPrefab().transform);
			// Both panels start hidden: UpdateView shows one once the page has a raw material.
			Transform unlock = Node(go.transform, "_TransformPnlUnlock");
			unlock.gameObject.SetActive(false);
			SceneBinder.Set(view, "_TransformPnlUnlock", unlock);
			SceneBinder.Set(view, "_TransformProParent", Node(unlock, "_TransformProParent"));
			Transform locked = Node(go.transform, "_TransformPnlLock");
			locked.gameObject.SetActive(false);
			SceneBinder.Set(view, "_TransformPnlLock", locked);
			Button gold = UiButton(locked, "_TransformBtnGold");
			OnClick(gold, view, "BtnBuyCash");
			SceneBinder.Set(view, "_TransformBtnGold", gold.transform);
			SceneBinder.Set(view, "_TextBtnGold", Leaf<Text>(gold.transform, "_TextBtnGold"));
			SceneBinder.Set(view, "_TextBtnGoldCount", Leaf<Text>(gold.transform, "_TextBtnGoldCount"));
			Button money = UiButton(locked, "_TransformBtnMoney");
			OnClick(money, view, "BtnBuySuperCash");
			SceneBinder.Set(view, "_TransformBtnMoney", money.transform);
			SceneBinder.Set(view, "_TextBtnMoney", Leaf<Text>(money.transform, "_TextBtnMoney"));
			SceneBinder.Set(view, "_TextBtnMoneyCount", Leaf<Text>(money.transform, "_TextBtnMoneyCount"));
			Bound(view);
		});
	}

	/// <summary>
	/// A product row of the product choice: its buy, sell, select and unlock buttons, hidden until
	/// RefreshView shows those the product needs. The buy, super cash buy and select buttons call
	/// the handlers of the refresh that the page uses; sell and unlock have no handler of that set.
	/// </summary>
	private static GameObject SelectItemPrefab()
	{
		return Prefab("SelectProductItem", go =>
		{
			SelectProductItem item = go.AddComponent<SelectProductItem>();
			foreach (string field in new[] { "_TransformBtnSell", "_TransformBtnBuy", "_TransformBtnSelect", "_TransformBtnMoneyBuy", "_TransformBtnUnlock" })
			{
				Button button = UiButton(go.transform, field);
				button.gameObject.SetActive(false);
				SceneBinder.Set(item, field, button.transform);
			}
			OnClick(((Transform)SceneBinder.Get(item, "_TransformBtnBuy")).GetComponent<Button>(), item, "GoldBuyCallBack");
			OnClick(((Transform)SceneBinder.Get(item, "_TransformBtnMoneyBuy")).GetComponent<Button>(), item, "MoneyBuyCallBack");
			OnClick(((Transform)SceneBinder.Get(item, "_TransformBtnSelect")).GetComponent<Button>(), item, "SelectProcessMaterial");
			Bound(item);
		});
	}
}
