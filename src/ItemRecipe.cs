using System.Collections.Generic;

/// <summary>
/// One row of L_ItemData, as ItemConfigData parses it: an item, its sell price (PriceSell at
/// PriceSellUnit, powers of 1000), how many it makes per batch (ProductNum) and the materials a
/// batch uses (ExpendList: X = item id, Y = count).
/// </summary>
public class ItemRecipe
{
    public int ItemID;
    public float PriceSell;
    public int PriceSellUnit;
    public int ProductNum;
    public List<GridPosition> ExpendList;
}
