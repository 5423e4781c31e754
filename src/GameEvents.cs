/// <summary>
/// Names of the game-wide events sent through EventBus and ActionEventDispatcher. The dispatcher
/// keys its handlers by GetEventName, so a sender and a listener meet when they use the same
/// member.
/// </summary>
public static class GameEvents
{
	public enum GameEventType
	{
		None,

		// Currencies and earnings
		UpdateCash,
		UpdateSuperCash,
		OnUpdateCoin,
		OnUpdateSuperCash,
		RefreshUICoins,
		RefreshUICoca,
		RefreshUIDiamonds,
		AddCashAnim,
		AnimCash,
		UpdateEarningCoins,
		UpdateDiscountBuy,
		UpdateWorkCash,

		// Equipment and shop offers
		RefreshUIEquipments,
		UpdateEquipmentLevel,
		UpdateAbilityBonus,
		RefreshAbilityInfo,
		RefreshEarningInfo,
		RefreshShopOffer,
		RefreshRunLineOffer,
		AdLoadingCompleted,
		UpdateAllSubscribe,

		// Production, transport and market
		SpeedUp,
		TransportLvUp,
		MarketLvUp,
		UnlockWork,
		UpdateWorkLv,
		UpdateWorkMaterial,
		ProcessMaterial,
		ProductState,
		UpdateProductState,
		LayerItemChanged,
		ItemLevelChanged,
		LevelItem,
		BuiltNewLayerItem,
		AnimGetRaw,
		AnimNext,
		AnimTransport,
		PlayerGetItem,
		PlayerSoldItem,
		OnSellItemByID,

		// Product and station selection
		SelectProcessItem,
		CheckTheItemIsUsing,
		OnSelectLayerItemChanged,
		SelectCraftItem,
		SelectProducerItem,
		SelectSourceItem,
		SelectRawMetarialItem,
		SelectConveyorProducer,
		SelectConveyorWorkbench,
		SellProducerConveyor,
		SellRawMetarialItem,
		SwitchProducer,
		SwitchWorkbench,
		BuyProcessItem,
		BuyConveyor,
		BuyProducer,
		BuyProducerConveyor,
		BuyTransportItem,
		BuyWorkbench,
		BuyWorkbenchConveyor,
		NotifySelectProductItem,
		NotifySelectBeltItem,
		NotifySelectMinerItem,
		NotifySelectMinersUpgradeItem,
		NotifySelectSuperCashItem,
		NotifySelectUpgradeBeltItem,
		NotifyUnlockBeltItem,
		NotifyUnlockMinerUpgrade,
		NotifyUnlockSelectGroundMaterial,
		RefreshCurrentSelect,
		RefreshCurrentSelectMinerItem,
		RefreshGroundMaterialBox,
		UpdateMonsterCost,
		UnlockByExploseGold,
		UnlockUpgradeMinerItem,
		WORKITEM_WORKBOX_CHANGE,
		WORKITEM_WORKBOX_SELECT,
		DIALOG_CHANG_WITCHBOX_EVENT,
		DIALOG_WORKBOX_SELECT_EVENT,

		// Unlocks
		UnlockMaterial,
		ACTIVATE_UNLOCK_ITEM,
		SetActiveUnlockItem,
		UnlockUpdatePurchaseItemUI,
		UnlockUpdateCharacterUI,

		// Interaction, tutorial and language
		SetStateInteractUI,
		SetStateInteractGame,
		SetStateInteractHud,
		ShowMaskTutorial,
		DisableTutorialEvents,
		SetupFinishTutorialEvents,
		CompleteTutorialMessage,
		RefreshLanguage
	}

	/// <summary>
	/// The member's own name, so each event has one fixed key.
	/// </summary>
	public static string GetEventName(GameEventType eventType)
	{
		return eventType.ToString();
	}
}
