// The game scene's screen: the HUD, and each dialog with its manager. A manager is a root object of
// its own (so it is awake before the screen wakes up); its dialog sits on the canvas, with the
// dialog's texts and buttons inside the panel that EnableHud shows, hidden until then.
using System.Collections.Generic;
using EasyMobile;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// A dialog and the name of its panel field, hidden once bound.
	private static readonly List<KeyValuePair<Component, string>> s_Dialogs = new List<KeyValuePair<Component, string>>();

	// Parts of a dialog that go inside one of its boards once bound: the dialog, the board's
	// field, the parts' fields.
	private static readonly List<KeyValuePair<Component, string[]>> s_Boards = new List<KeyValuePair<Component, string[]>>();

	private static void Board(Component ui, params string[] boardAndParts)
	{
		s_Boards.Add(new KeyValuePair<Component, string[]>(ui, boardAndParts));
	}

	// Parts hidden in the scene until the code shows them.
	private static readonly List<KeyValuePair<Component, string>> s_Hidden = new List<KeyValuePair<Component, string>>();

	private static void Hidden(Component ui, string field)
	{
		s_Hidden.Add(new KeyValuePair<Component, string>(ui, field));
	}

	/// <summary>The managers of the dialogs, each a root object of its own.</summary>
	private static void BuildManagers(List<GameObject> roots)
	{
		foreach (GameObject root in new[]
		{
			Single<OfflineManager>(), Single<MessageManager>(), Single<WorkItemLvUpManager>(),
			Single<TransportLvUpManager>(), Single<MarketLvUpManager>(), Single<UnlockManager>(),
			Single<UnlockItemManager>(), Single<SelectProductManager>(), Single<SuperMergeManager>(),
			BuildWheelManager(), BuildBonusManager(), Single<DiamondManager>(), Single<ShopManager>(),
			BuildMissionManager(), Single<CocaManager>(), Single<SettingManager>(),
		})
		{
			roots.Add(root);
		}
	}

	private static GameObject BuildWheelManager()
	{
		GameObject root = Root("WheelLuckyManager");
		WheelLuckyManager wheel = Part<WheelLuckyManager>(root);
		// Four slots a turn (WheelLuckyData holds as many, one a prize kind the manager grants), five turns a spin.
		SceneBinder.Set(wheel, "_MaxPartItem", WheelSlots);
		SceneBinder.Set(wheel, "_MaxRoundRotation", 5);
		SceneBinder.Set(wheel, "_SpeedRotation", 5f);
		return root;
	}

	private const int WheelSlots = 4;

	private static GameObject BuildBonusManager()
	{
		GameObject root = Root("BonusManager");
		BonusManager bonus = Part<BonusManager>(root);
		// The bonus car that shows up now and then, at a place of its own on the screen.
		Transform car = Leaf<SpriteRenderer>(root.transform, "_TransformBonus").transform;
		car.localPosition = new Vector3(-450f, 450f, 0f);
		car.gameObject.AddComponent<BoxCollider2D>();
		SceneBinder.Set(bonus, "_TransformBonus", car);
		SceneBinder.Set(bonus, "_WidthBonusCar", 6f);
		SceneBinder.Set(bonus, "_HeightBonusCar", 4f);
		return root;
	}

	private static GameObject BuildMissionManager()
	{
		GameObject root = Root("MissionManager");
		MissionManager missions = Part<MissionManager>(root);
		// One asset a mission, in data/MissionData and data/DailyQuest.
		missions.MissionData = Resources.LoadAll<MissionData>("data/MissionData");
		missions.DailyQuest = Resources.LoadAll<MissionData>("data/DailyQuest");
		return root;
	}

	// ------------------------------------------------------------------------------------------
	// The HUD

	private static void BuildHud(Transform canvas)
	{
		GameObject go = SceneBinder.Child(canvas, "UIGameManager");
		UIGameManager hud = Part<UIGameManager>(go);
		Transform top = Node(go.transform, "_TransformHubTop");
		Transform bottom = Node(go.transform, "_TransformHubBottom");
		Transform left = Node(go.transform, "_TransformHubLeft");
		SceneBinder.Set(hud, "_TransformHubTop", top);
		SceneBinder.Set(hud, "_TransformHubBottom", bottom);
		SceneBinder.Set(hud, "_TransformHubLeft", left);
		foreach (string text in new[] { "_TextCashTitle", "_TextCash", "_TextIdleTitle", "_TextIdleCash", "_TextDiamondTitle", "_TextSuperCash", "_TextLevel", "_TextExp" })
		{
			SceneBinder.Set(hud, text, Leaf<Text>(top, text));
		}
		Transform diamonds = Node(top, "_TransformHubDiamonds");
		SceneBinder.Set(hud, "_TransformHubDiamonds", diamonds);
		SceneBinder.Set(hud, "_TextDiamonds", Leaf<Text>(diamonds, "_TextDiamonds"));
		Transform coca = Node(top, "_TransformHubCoca");
		SceneBinder.Set(hud, "_TransformHubCoca", coca);
		SceneBinder.Set(hud, "_TextCoca", Leaf<Text>(coca, "_TextCoca"));
		SceneBinder.Set(hud, "_bottomDiamond", Node(bottom, "_bottomDiamond"));
		Transform ads = Node(bottom, "_bottomAds");
		SceneBinder.Set(hud, "_bottomAds", ads);
		SceneBinder.Set(hud, "_TextAds", Leaf<Text>(ads, "_TextAds"));
		SceneBinder.Set(hud, "_TextSpeedUp", Leaf<Text>(bottom, "_TextSpeedUp"));
		SceneBinder.Set(hud, "_ImageProcessTimeGetReward", Leaf<Image>(bottom, "_ImageProcessTimeGetReward"));

		// The speed-up counter and the equipment icons on the HUD.
		Part<UISpeedUpHub>(left, "UISpeedUpHub");
		GameObject equipment = SceneBinder.Child(left, "UIEquipmentManager");
		UIEquipmentManager icons = Part<UIEquipmentManager>(equipment);
		SceneBinder.Set(icons, "_EquipmentPrefab", EquipmentIconPrefab().transform);
		SceneBinder.Set(icons, "_OffSetDistance", 80f);
	}

	// ------------------------------------------------------------------------------------------
	// The dialogs

	/// <summary>A dialog on the canvas: T with its panel (named by hudField) built first.</summary>
	private static T Dialog<T>(Transform canvas, string hudField, bool isGameObject = false) where T : Component
	{
		GameObject go = SceneBinder.Child(canvas, typeof(T).Name);
		T ui = Part<T>(go);
		Transform hud = Node(go.transform, hudField);
		SceneBinder.Set(ui, hudField, isGameObject ? (object)hud.gameObject : hud);
		s_Dialogs.Add(new KeyValuePair<Component, string>(ui, hudField));
		return ui;
	}

	private static void BuildDialogs(Transform canvas)
	{
		s_Dialogs.Clear();
		s_Boards.Clear();
		s_Hidden.Clear();
		// The offline earnings: the board that offers the ad, then the board of the collected total.
		UIOfflineManager offline = Dialog<UIOfflineManager>(canvas, "_TransformBonusHud");
		Board(offline, "_GetRewardBorad", "_LabelOfflineTitle2", "_TextAdTotalRevenue", "_LabelOfflineTotal2", "_LabelOfflineCollect3", "_IconReward");
		Board(offline, "_AdLoadingPanel", "_LabelOfflineAdNone");
		Hidden(offline, "_AdLoadingPanel");
		Board(offline, "_OfflineBoard", "_TextOfflineTime", "_LabelOfflineTitle1", "_LabelOfflineCash", "_TextRevenue", "_LabelOfflineAd", "_TextAdRevenue",
			"_LabelOfflineTotal1", "_TextTotalRevenue", "_LabelOfflineCollect1", "_WatchAds", "_LabelOfflineWatch", "_LabelOfflineCollect2", "_AdLoadingPanel");
		Button watch = UiButton(offline.transform, "_WatchAds");
		OnClick(watch, (OfflineManager)Object.FindObjectOfType(typeof(OfflineManager), true), "WatchAdsForRevenue");
		SceneBinder.Set(offline, "_WatchAds", watch);
		Dialog<UIMessageManager>(canvas, "_TransformBonusHud");

		UIWorkItemLvUpManager workLevel = Dialog<UIWorkItemLvUpManager>(canvas, "_TransformWorkLvUp");
		SceneBinder.Set(workLevel, "_TransformWorkLvUpCell", CellPrefab<WorkLvUpCell>().transform);
		List<Toggle> toggles = new List<Toggle>();
		foreach (string step in new[] { "+1", "+10", "+50", "Max" })
		{
			toggles.Add(Leaf<Toggle>(workLevel.transform, "_BtnToggle" + step));
		}
		SceneBinder.Set(workLevel, "_BtnToggleList", toggles);
		Button upgrade = UiButton(workLevel.transform, "_BtnCostUpgrade");
		OnClick(upgrade, workLevel, "BtnUpgrade");
		SceneBinder.Set(workLevel, "_BtnCostUpgrade", upgrade);
		SceneBinder.Set(workLevel, "_LabBtnUpgrade", Leaf<Text>(upgrade.transform, "_LabBtnUpgrade"));

		foreach (Component levelUp in new Component[] { Dialog<UITransportLvUpManager>(canvas, "_TransformLvUp"), Dialog<UIMarketLvUpManager>(canvas, "_TransformLvUp") })
		{
			Button button = UiButton(levelUp.transform, "_TransformBtnUpgrade");
			OnClick(button, levelUp, "UpgradeCallBack");
			SceneBinder.Set(levelUp, "_TransformBtnUpgrade", button.transform);
		}

		Dialog<UIUnlockManager>(canvas, "_TransformHud");
		UIUnlockItemManager unlockItem = Dialog<UIUnlockItemManager>(canvas, "_TransformUnlockItem");
		SceneBinder.Set(unlockItem, "_TransformUnlockItemCell", CellPrefab<UnlockItemCell>("_BtnBuyCash", "BtnBuyCash", "_BtnBuySuperCash", "BtnBuySuperCash").transform);
		UISelectProductManager select = Dialog<UISelectProductManager>(canvas, "_TransformSelectHud");
		SceneBinder.Set(select, "_TransformSelectView", SelectViewPrefab().transform);

		Dialog<UISpeedUpManager>(canvas, "_TransformHud");
		Dialog<UISuperMergeManager>(canvas, "_TransformMergeHud");

		UIWheelLucky wheel = Dialog<UIWheelLucky>(canvas, "_TransformWheelLuckyHud");
		Transform disc = Node(wheel.transform, "_TransformLuckyWheel");
		SceneBinder.Set(wheel, "_TransformLuckyWheel", disc);
		SpriteRenderer[] icons = new SpriteRenderer[WheelSlots];
		TextMesh[] amounts = new TextMesh[WheelSlots];
		for (int i = 0; i < WheelSlots; i++)
		{
			icons[i] = Leaf<SpriteRenderer>(disc, "_ImageIcons" + i);
			amounts[i] = Leaf<TextMesh>(icons[i].transform, "_TextRenderer" + i);
		}
		SceneBinder.Set(wheel, "_ImageIcons", icons);
		SceneBinder.Set(wheel, "_TextRenderer", amounts);

		Dialog<UIBonusManager>(canvas, "_TransformBonusHud");

		UIDiamondManager diamonds = Dialog<UIDiamondManager>(canvas, "_TransformHud");
		BuildDiamondShop(diamonds);

		UIShopManager shop = Dialog<UIShopManager>(canvas, "_TransformShop");
		// Rows of 200 with 20 between them.
		SceneBinder.Set(shop, "_Height", 200f);
		SceneBinder.Set(shop, "_Distance", 20f);
		SceneBinder.Set(shop, "_UiItemView", ShopItemPrefab<UIItemView>("TouchDown").GetComponent<UIItemView>());
		SceneBinder.Set(shop, "_UiOtherView", ShopItemPrefab<UIOtherView>("OnBuyOther").GetComponent<UIOtherView>());

		Dialog<UIMissionManager>(canvas, "_TransformHub");
		UICocaManager coca = Dialog<UICocaManager>(canvas, "_TransformHud");
		InputField exchange = Leaf<InputField>(coca.transform, "_IPValueExchange");
		exchange.textComponent = Leaf<Text>(exchange.transform, "Text");
		SceneBinder.Set(coca, "_IPValueExchange", exchange);
		UISettingManager settings = Dialog<UISettingManager>(canvas, "_TransformSettingHud");
		SceneBinder.Set(settings, "_FacebookFanpage", "https://www.facebook.com/");
		SceneBinder.Set(settings, "_TwitterFanpage", "https://twitter.com/");
		foreach (string[] button in new[] { new[] { "_buttonSoundOn", "SetSound" }, new[] { "_buttonSoundOff", "SetSound" }, new[] { "_buttonMusicOn", "SetMusic" }, new[] { "_buttonMusicOff", "SetMusic" }, new[] { "_RestorePurchaseBtn", "RestorePurchase" } })
		{
			Button made = UiButton(settings.transform, button[0]);
			OnClick(made, settings, button[1]);
			SceneBinder.Set(settings, button[0], made);
		}
		UILanguageManager languages = Dialog<UILanguageManager>(canvas, "_TransformHub");
		SceneBinder.Set(languages, "_TransformButtonLanguage", CellPrefab<LanguageItem>().transform);
		Dialog<RateScript>(canvas, "_TransformRatepHud");
		MoreGame moreGame = Dialog<MoreGame>(canvas, "panel", true);
		moreGame.AdButton = UiButton(moreGame.transform, "AdButton");
		OnClick(moreGame.AdButton, moreGame, "OnSkipUrl");
	}

	/// <summary>
	/// The diamond shop: the cash part (the store's diamond packs, the free diamonds by ad, the
	/// free cash tile) and the gold part (gold bought with diamonds).
	/// </summary>
	private static void BuildDiamondShop(UIDiamondManager ui)
	{
		Transform hud = (Transform)SceneBinder.Get(ui, "_TransformHud");
		Transform cash = Node(hud, "_TransformCashPart");
		Transform gold = Node(hud, "_TransformGoldPart");
		SceneBinder.Set(ui, "_TransformCashPart", cash);
		SceneBinder.Set(ui, "_TransformGoldPart", gold);
		List<DiamondItemView> views = new List<DiamondItemView>();
		foreach (string pack in new[] { "Diamonds1", "Diamonds2", "Diamonds3", "Diamonds4", "Diamonds5", "Diamonds6", "RemoveAds", "FreeDiamonds" })
		{
			views.Add(DiamondTile(cash, pack));
		}
		DiamondItemView free = DiamondTile(cash, "FreeCash");
		views.Add(free);
		foreach (string pack in new[] { "Gold1", "Gold2", "Gold3" })
		{
			views.Add(DiamondTile(gold, pack));
		}
		SceneBinder.Set(ui, "_DiamondItemViews", views.ToArray());
		SceneBinder.Set(ui, "_FreeCashItemView", free);
		gold.gameObject.SetActive(false);
	}

	/// <summary>A tile of the diamond shop selling one pack (data/IAPData/{pack}).</summary>
	private static DiamondItemView DiamondTile(Transform parent, string pack)
	{
		DiamondItemView view = Part<DiamondItemView>(parent, pack);
		IAPData data = Data<IAPData>("IAPData/" + pack);
		SceneBinder.Set(view, "_IapData", data);
		// The buy button holds the price, or on a free pack the "free" and "watch an ad" captions.
		Button buy = UiButton(view.transform, "Button");
		OnClick(buy, view, pack == "FreeCash" ? "TryToGetFreeCash" : "DoBuy");
		GameObject free = SceneBinder.Child(buy.transform, "_freeText");
		GameObject ads = SceneBinder.Child(buy.transform, "_adsText");
		SceneBinder.Set(view, "_freeText", free);
		SceneBinder.Set(view, "_adsText", ads);
		SceneBinder.Set(view, "_TextAds", Leaf<Text>(ads.transform, "_TextAds"));
		SceneBinder.Set(view, "_adSign", Leaf<Image>(ads.transform, "_adSign"));
		SceneBinder.Set(view, "_TextPrices", Leaf<Text>(buy.transform, "_TextPrices"));
		free.SetActive(data.id == IapEnums.PackKind.FreePack);
		ads.SetActive(false);
		return view;
	}

	/// <summary>
	/// After binding: each dialog's texts and buttons go inside its panel, and the panel is hidden
	/// until the dialog opens.
	/// </summary>
	private static void FinishDialogs()
	{
		foreach (KeyValuePair<Component, string> dialog in s_Dialogs)
		{
			Transform owner = dialog.Key.transform;
			object value = SceneBinder.Get(dialog.Key, dialog.Value);
			Transform hud = AsTransform(value);
			for (int i = owner.childCount - 1; i >= 0; i--)
			{
				Transform child = owner.GetChild(i);
				if (child != hud)
				{
					child.SetParent(hud, false);
					child.SetAsFirstSibling();
				}
			}
			hud.gameObject.SetActive(false);
		}
		s_Dialogs.Clear();
		foreach (KeyValuePair<Component, string[]> board in s_Boards)
		{
			Transform parent = AsTransform(SceneBinder.Get(board.Key, board.Value[0]));
			for (int i = 1; i < board.Value.Length; i++)
			{
				AsTransform(SceneBinder.Get(board.Key, board.Value[i])).SetParent(parent, false);
			}
		}
		s_Boards.Clear();
		foreach (KeyValuePair<Component, string> part in s_Hidden)
		{
			AsTransform(SceneBinder.Get(part.Key, part.Value)).gameObject.SetActive(false);
		}
		s_Hidden.Clear();
	}

	private static Transform AsTransform(object part)
	{
		return part is GameObject go ? go.transform : ((Component)part).transform;
	}
}
