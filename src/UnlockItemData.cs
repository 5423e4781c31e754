/// <summary>
/// One row of L_UnlockItemConfig, under the names UnlockItemConfigData's parser maps the elements
/// to.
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
}
