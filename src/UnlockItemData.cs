/// <summary>
/// One row of L_UnlockItemConfig, under the names UnlockItemConfigData's parser maps the elements
/// to. The product cards and the unlock lists read the same five values under many other names;
/// each name below the fields is an alias of one of them.
/// </summary>
public class UnlockItemData
{
    /// <summary>ItemID: the item itself.</summary>
    public int ItemId;
    /// <summary>OriginalMaterialID: the raw material its selection view shows (0 for a raw material).</summary>
    public int OriginalMaterialId;
    /// <summary>UnlockConditionID: the item that must be unlocked before this one can be bought.</summary>
    public int UnlockConditionId;
    /// <summary>UnlockPrice: the cash price (mantissa).</summary>
    public float UnlockCost;
    /// <summary>UnlockPriceUnit: the price's exponent (powers of 1000).</summary>
    public int UnlockCostUnit;

    // Aliases of ItemId (ItemID).
    public int LayerID { get { return ItemId; } }
    public int ProducerId { get { return ItemId; } }
    public int WorkboxID { get { return ItemId; } }
    public int _UnlockSecondProductState { get { return ItemId; } }
    public int GetItemId() { return ItemId; }
    public int GetItemID() { return ItemId; }
    public int GetItemKey() { return ItemId; }
    public int GetItemLevel() { return ItemId; }
    public int GetUnlockKey() { return ItemId; }
    public int GetLevel() { return ItemId; }
    public int GetLevelIndex() { return ItemId; }
    public int GetProductId() { return ItemId; }
    public int GetProductID() { return ItemId; }
    public int GetNameId() { return ItemId; }
    public int GetNameID() { return ItemId; }
    public int GetWorkId() { return ItemId; }
    public int GetGroundMaterialId() { return ItemId; }
    public int GetBeltItemId() { return ItemId; }
    public int GetCraftId() { return ItemId; }
    public int GetUpgradeId() { return ItemId; }
    public int GetMinerItemId() { return ItemId; }
    public int GetSelectId() { return ItemId; }
    public int GetUpgradeMinerId() { return ItemId; }
    public int GetInteractState() { return ItemId; }
    public int GetProducerId() { return ItemId; }
    public int GetOutputId() { return ItemId; }
    public int GetLayerId() { return ItemId; }
    public int GetWorkbenchId() { return ItemId; }
    public int GetWorkitemID() { return ItemId; }
    public int GetDisplayItemID() { return ItemId; }
    public int GetEventID() { return ItemId; }
    public int GetDialogID() { return ItemId; }
    public int GetLockItemId() { return ItemId; }
    public int GetUnlockedItemId() { return ItemId; }
    public int GetProductItemId() { return ItemId; }
    public int GetWorkItemId() { return ItemId; }
    public int GetWorkProductId() { return ItemId; }
    public int GetConfigItemId() { return ItemId; }
    public int GetSuperCashItemId() { return ItemId; }
    public int GetTransportId() { return ItemId; }
    public int GetBoxItemId() { return ItemId; }
    public int GetUnlockItemId() { return ItemId; }
    public int GetIconItemId() { return ItemId; }
    public int GetNameItemId() { return ItemId; }
    public int GetLayerItemId() { return ItemId; }
    public int GetCraftItemId() { return ItemId; }
    public int GetUnlockId() { return ItemId; }
    public int GetUnlockID() { return ItemId; }

    // Aliases of OriginalMaterialId (OriginalMaterialID).
    public int UnlockLevel { get { return OriginalMaterialId; } }
    public int ProductIndex { get { return OriginalMaterialId; } }
    public int ConveyorIndex { get { return OriginalMaterialId; } }
    public int ProductId { get { return OriginalMaterialId; } }
    public int GetConveyorIndex() { return OriginalMaterialId; }
    public int GetWorkbenchConveyorIndex() { return OriginalMaterialId; }
    public int GetProducerConveyorIndex() { return OriginalMaterialId; }

    // Aliases of UnlockConditionId (UnlockConditionID).
    public int SourceItemId { get { return UnlockConditionId; } }
    public int RequiredItemId { get { return UnlockConditionId; } }
    public int GetShowID() { return UnlockConditionId; }
    public int GetPreviousUnlockId() { return UnlockConditionId; }
    public int GetRequiredUnlockId() { return UnlockConditionId; }
    public int GetPreviousId() { return UnlockConditionId; }
    public int GetConditionItemID() { return UnlockConditionId; }
    public int GetConditionID() { return UnlockConditionId; }
    public int GetRequiredItemID() { return UnlockConditionId; }
    public int GetUnlockedById() { return UnlockConditionId; }
    public int GetPrevItemId() { return UnlockConditionId; }

    // Aliases of UnlockCost (UnlockPrice).
    public float NeedCash { get { return UnlockCost; } }
    public float CraftCostValue { get { return UnlockCost; } }
    public float CraftPrice { get { return UnlockCost; } }
    public float GetCostValue() { return UnlockCost; }
    public float GetSellValue() { return UnlockCost; }
    public float GetBuyValue() { return UnlockCost; }
    public float GetBoxValue() { return UnlockCost; }
    public float GetOpenCost() { return UnlockCost; }
    public float GetUnlockCost() { return UnlockCost; }
    public float GetUpgradeCost() { return UnlockCost; }
    public float GetCostAmount() { return UnlockCost; }
    public float GetBuyNeedItemCount() { return UnlockCost; }
    public float GetBuyPrice() { return UnlockCost; }
    public float GetRequiredCount() { return UnlockCost; }
    public float GetSellPrice() { return UnlockCost; }
    public float GetReturnPrice() { return UnlockCost; }

    // Aliases of UnlockCostUnit (UnlockPriceUnit).
    public int NeedCashUnit { get { return UnlockCostUnit; } }
    public int PriceExponent { get { return UnlockCostUnit; } }
    public int RequiredLv { get { return UnlockCostUnit; } }
    public int GetCostExponent() { return UnlockCostUnit; }
    public int GetBuyExponent() { return UnlockCostUnit; }
    public int GetCraftCostExponent() { return UnlockCostUnit; }
    public int GetProducerCostExponent() { return UnlockCostUnit; }
    public int GetBoxExponent() { return UnlockCostUnit; }
    public int GetCurrencyType() { return UnlockCostUnit; }
    public int GetUnlockCurrencyType() { return UnlockCostUnit; }
    public int GetCostLevel() { return UnlockCostUnit; }
    public int GetCostTier() { return UnlockCostUnit; }
    public int GetBuyNeedItemLv() { return UnlockCostUnit; }
    public int GetBuyPriceExponent() { return UnlockCostUnit; }
    public int GetSellPriceExponent() { return UnlockCostUnit; }
}
