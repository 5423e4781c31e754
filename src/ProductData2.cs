/// <summary>
/// One row of L_UnlockItemConfig, under the names UnlockItemConfigData's parser maps the elements
/// to. The product cards, the unlock lists and the other parse variants read and write the same
/// five values under many other names; each name below is an alias of one of the five fields.
/// </summary>
public class ProductData2
{
    /// <summary>ItemID: the item itself.</summary>
    public int FDCNHCGFELD;
    /// <summary>OriginalMaterialID: the raw material its selection view shows (0 for a raw material).</summary>
    public int DBKFPMFBPNE;
    /// <summary>UnlockConditionID: the item that must be unlocked before this one can be bought.</summary>
    public int FFFKIPLNJOP;
    /// <summary>UnlockPrice: the cash price (mantissa).</summary>
    public float KDOGIDMEELP;
    /// <summary>UnlockPriceUnit: the price's exponent (powers of 1000).</summary>
    public int KICADFEHCPI;

    // Aliases of FDCNHCGFELD (ItemID).
    public int ItemId { get { return FDCNHCGFELD; } }
    public int LayerID { get { return FDCNHCGFELD; } }
    public int ProducerId { get { return FDCNHCGFELD; } }
    public int WorkboxID { get { return FDCNHCGFELD; } }
    public int _UnlockSecondProductState { get { return FDCNHCGFELD; } }
    public int GetItemId() { return FDCNHCGFELD; }
    public int GetItemID() { return FDCNHCGFELD; }
    public int GetItemKey() { return FDCNHCGFELD; }
    public int GetItemLevel() { return FDCNHCGFELD; }
    public int GetUnlockKey() { return FDCNHCGFELD; }
    public int GetLevel() { return FDCNHCGFELD; }
    public int GetLevelIndex() { return FDCNHCGFELD; }
    public int GetProductId() { return FDCNHCGFELD; }
    public int GetProductID() { return FDCNHCGFELD; }
    public int GetNameId() { return FDCNHCGFELD; }
    public int GetNameID() { return FDCNHCGFELD; }
    public int GetWorkId() { return FDCNHCGFELD; }
    public int GetGroundMaterialId() { return FDCNHCGFELD; }
    public int GetBeltItemId() { return FDCNHCGFELD; }
    public int GetCraftId() { return FDCNHCGFELD; }
    public int GetUpgradeId() { return FDCNHCGFELD; }
    public int GetMinerItemId() { return FDCNHCGFELD; }
    public int GetSelectId() { return FDCNHCGFELD; }
    public int GetUpgradeMinerId() { return FDCNHCGFELD; }
    public int GetInteractState() { return FDCNHCGFELD; }
    public int GetProducerId() { return FDCNHCGFELD; }
    public int GetOutputId() { return FDCNHCGFELD; }
    public int GetLayerId() { return FDCNHCGFELD; }
    public int GetWorkbenchId() { return FDCNHCGFELD; }
    public int GetWorkitemID() { return FDCNHCGFELD; }
    public int GetDisplayItemID() { return FDCNHCGFELD; }
    public int GetEventID() { return FDCNHCGFELD; }
    public int GetDialogID() { return FDCNHCGFELD; }
    public int GetLockItemId() { return FDCNHCGFELD; }
    public int GetUnlockedItemId() { return FDCNHCGFELD; }
    public int GetProductItemId() { return FDCNHCGFELD; }
    public int GetWorkItemId() { return FDCNHCGFELD; }
    public int GetWorkProductId() { return FDCNHCGFELD; }
    public int GetConfigItemId() { return FDCNHCGFELD; }
    public int GetSuperCashItemId() { return FDCNHCGFELD; }
    public int GetTransportId() { return FDCNHCGFELD; }
    public int GetBoxItemId() { return FDCNHCGFELD; }
    public int GetUnlockItemId() { return FDCNHCGFELD; }
    public int GetIconItemId() { return FDCNHCGFELD; }
    public int GetNameItemId() { return FDCNHCGFELD; }
    public int GetLayerItemId() { return FDCNHCGFELD; }
    public int GetCraftItemId() { return FDCNHCGFELD; }
    public int GetUnlockId() { return FDCNHCGFELD; }
    public int GetUnlockID() { return FDCNHCGFELD; }
    public int AMKHFBGIMDF() { return FDCNHCGFELD; }
    public int BNLEDFFJBDH() { return FDCNHCGFELD; }
    public int LADAJFAKONK() { return FDCNHCGFELD; }
    public int JGMEIGMFMBE() { return FDCNHCGFELD; }
    public int PMJOPKFPLFC() { return FDCNHCGFELD; }
    public int JOEKFFDMMBA() { return FDCNHCGFELD; }
    public int FMJOPCIPJBF() { return FDCNHCGFELD; }
    public void IFLEHMKALIO(int value) { FDCNHCGFELD = value; }
    public void EMFLHFENMCE(int value) { FDCNHCGFELD = value; }

    // Aliases of DBKFPMFBPNE (OriginalMaterialID).
    public int UnlockLevel { get { return DBKFPMFBPNE; } }
    public int ProductIndex { get { return DBKFPMFBPNE; } }
    public int ConveyorIndex { get { return DBKFPMFBPNE; } }
    public int ProductId { get { return DBKFPMFBPNE; } }
    public int GetConveyorIndex() { return DBKFPMFBPNE; }
    public int GetWorkbenchConveyorIndex() { return DBKFPMFBPNE; }
    public int GetProducerConveyorIndex() { return DBKFPMFBPNE; }
    public int DFNEHJBGEOK() { return DBKFPMFBPNE; }
    public int PFJBMHJGHFC() { return DBKFPMFBPNE; }
    public int CDKPCCANOMP() { return DBKFPMFBPNE; }
    public int CAGACFNNFMB() { return DBKFPMFBPNE; }
    public int PDHOFDFKKGK() { return DBKFPMFBPNE; }
    public void AOIIFEBNPJL(int value) { DBKFPMFBPNE = value; }
    public void JFIEIFCJDPC(int value) { DBKFPMFBPNE = value; }

    // Aliases of FFFKIPLNJOP (UnlockConditionID).
    public int SourceItemId { get { return FFFKIPLNJOP; } }
    public int RequiredItemId { get { return FFFKIPLNJOP; } }
    public int GetShowID() { return FFFKIPLNJOP; }
    public int GetPreviousUnlockId() { return FFFKIPLNJOP; }
    public int GetRequiredUnlockId() { return FFFKIPLNJOP; }
    public int GetPreviousId() { return FFFKIPLNJOP; }
    public int GetConditionItemID() { return FFFKIPLNJOP; }
    public int GetConditionID() { return FFFKIPLNJOP; }
    public int GetRequiredItemID() { return FFFKIPLNJOP; }
    public int GetUnlockedById() { return FFFKIPLNJOP; }
    public int GetPrevItemId() { return FFFKIPLNJOP; }
    public void MKACHCPJFBC(int value) { FFFKIPLNJOP = value; }
    public void AEGLNLOKOOF(int value) { FFFKIPLNJOP = value; }

    // Aliases of KDOGIDMEELP (UnlockPrice).
    public float NeedCash { get { return KDOGIDMEELP; } }
    public float UnlockCost { get { return KDOGIDMEELP; } }
    public float CraftCostValue { get { return KDOGIDMEELP; } }
    public float CraftPrice { get { return KDOGIDMEELP; } }
    public float GetCostValue() { return KDOGIDMEELP; }
    public float GetSellValue() { return KDOGIDMEELP; }
    public float GetBuyValue() { return KDOGIDMEELP; }
    public float GetBoxValue() { return KDOGIDMEELP; }
    public float GetOpenCost() { return KDOGIDMEELP; }
    public float GetUnlockCost() { return KDOGIDMEELP; }
    public float GetUpgradeCost() { return KDOGIDMEELP; }
    public float GetCostAmount() { return KDOGIDMEELP; }
    public float GetBuyNeedItemCount() { return KDOGIDMEELP; }
    public float GetBuyPrice() { return KDOGIDMEELP; }
    public float GetRequiredCount() { return KDOGIDMEELP; }
    public float GetSellPrice() { return KDOGIDMEELP; }
    public float GetReturnPrice() { return KDOGIDMEELP; }
    public float FEJEADIGCNB() { return KDOGIDMEELP; }
    public float LGABMEEFJOL() { return KDOGIDMEELP; }
    public float DKCAFPMKJDG() { return KDOGIDMEELP; }
    public void MGIJKFHIFNB(float value) { KDOGIDMEELP = value; }
    public void DHNNAFGEJMN(float value) { KDOGIDMEELP = value; }

    // Aliases of KICADFEHCPI (UnlockPriceUnit).
    public int NeedCashUnit { get { return KICADFEHCPI; } }
    public int UnlockCostUnit { get { return KICADFEHCPI; } }
    public int PriceExponent { get { return KICADFEHCPI; } }
    public int RequiredLv { get { return KICADFEHCPI; } }
    public int GetCostExponent() { return KICADFEHCPI; }
    public int GetBuyExponent() { return KICADFEHCPI; }
    public int GetCraftCostExponent() { return KICADFEHCPI; }
    public int GetProducerCostExponent() { return KICADFEHCPI; }
    public int GetBoxExponent() { return KICADFEHCPI; }
    public int GetCurrencyType() { return KICADFEHCPI; }
    public int GetUnlockCurrencyType() { return KICADFEHCPI; }
    public int GetCostLevel() { return KICADFEHCPI; }
    public int GetCostTier() { return KICADFEHCPI; }
    public int GetBuyNeedItemLv() { return KICADFEHCPI; }
    public int GetBuyPriceExponent() { return KICADFEHCPI; }
    public int GetSellPriceExponent() { return KICADFEHCPI; }
    public int OBEBCFMGLPG() { return KICADFEHCPI; }
    public int MDOJHMEDDFB() { return KICADFEHCPI; }
    public int LLELCCCEOID() { return KICADFEHCPI; }
    public int LBEJHPPIKBI() { return KICADFEHCPI; }
    public void JHDILCAFGCD(int value) { KICADFEHCPI = value; }
    public void CFFAHDLDEDA(int value) { KICADFEHCPI = value; }
    public void AINKHCDGIEI(int value) { KICADFEHCPI = value; }
}
