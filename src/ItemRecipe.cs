using System.Collections.Generic;

/// <summary>
/// One row of L_ItemData, as ItemConfigData parses it: an item, its sell price (PriceSell at
/// PriceSellUnit, powers of 1000), how many it makes per batch (ProductNum) and the materials a
/// batch uses (ExpendList: X = item id, Y = count). The product cards read the same values under
/// many other names; each name below is an alias of one parsed field.
/// </summary>
public class ItemRecipe
{
    public int ItemID;
    public float PriceSell;
    public int PriceSellUnit;
    public int ProductNum;
    public List<GridPosition> ExpendList;

    // Aliases of ExpendList.
    public List<GridPosition> Materials { get { return ExpendList; } }
    public List<GridPosition> GetMaterials() { return ExpendList; }
    public List<GridPosition> GetMaterialSlots() { return ExpendList; }
    public List<GridPosition> MaterialList { get { return ExpendList; } }
    public List<GridPosition> GetInputMaterials() { return ExpendList; }
    public List<GridPosition> GetRequiredMaterials() { return ExpendList; }
    public List<GridPosition> GetSourceMaterials() { return ExpendList; }
    public List<GridPosition> GetMaterialCosts() { return ExpendList; }
    public List<GridPosition> GetPrimaryMaterials() { return ExpendList; }
    public List<GridPosition> GetMaterialAmounts() { return ExpendList; }
    public List<GridPosition> GetMaterialIcons() { return ExpendList; }
    public List<GridPosition> GetSecondaryMaterials() { return ExpendList; }
    public List<GridPosition> GetBaseMaterials() { return ExpendList; }
    public List<GridPosition> GetExtraMaterials() { return ExpendList; }
    public List<GridPosition> GetMaterialList() { return ExpendList; }
    public List<GridPosition> GetMaterialCounts() { return ExpendList; }
    public List<GridPosition> GetRawMaterials() { return ExpendList; }
    public List<GridPosition> GetRawMaterialCounts() { return ExpendList; }
    public List<GridPosition> GetSourceCounts() { return ExpendList; }
    public List<GridPosition> GetInputItems() { return ExpendList; }
    public List<GridPosition> GetInputList() { return ExpendList; }
    public List<GridPosition> GetOptionalMaterials() { return ExpendList; }
    public List<GridPosition> GetByproducts() { return ExpendList; }
    public List<GridPosition> GetCosts() { return ExpendList; }
    public List<GridPosition> GetCostItems() { return ExpendList; }
    public List<GridPosition> CostItemIds { get { return ExpendList; } }
    public List<GridPosition> GetInputs() { return ExpendList; }
    public List<GridPosition> GetIngredients() { return ExpendList; }
    public List<GridPosition> GetRequirements() { return ExpendList; }
    public List<GridPosition> GetResources() { return ExpendList; }
    public List<GridPosition> GetComponents() { return ExpendList; }
    public List<GridPosition> GetParts() { return ExpendList; }
    public List<GridPosition> GetSupplies() { return ExpendList; }
    public List<GridPosition> GetRecipeInputs() { return ExpendList; }
    public List<GridPosition> GetGridProductGroup() { return ExpendList; }
    public List<GridPosition> GetProductATypeItemGroup() { return ExpendList; }
    public List<GridPosition> BaseMaterials { get { return ExpendList; } }
    public List<GridPosition> GetMaterialGroup() { return ExpendList; }
    public List<GridPosition> GetRareMaterialGroup() { return ExpendList; }
    public List<GridPosition> GetAdvancedMaterialGroup() { return ExpendList; }
    public List<GridPosition> GetSecondaryMaterialGroup() { return ExpendList; }
    public List<GridPosition> GetSecondaryCountGroup() { return ExpendList; }
    public List<GridPosition> GetTertiaryMaterialGroup() { return ExpendList; }
    public List<GridPosition> GetBaseMaterialGroup() { return ExpendList; }
    public List<GridPosition> GetPrimaryMaterialGroup() { return ExpendList; }
    public List<GridPosition> GetExtraMaterialGroup() { return ExpendList; }
    public List<GridPosition> GetRareCountGroup() { return ExpendList; }
    public List<GridPosition> GetSourceList() { return ExpendList; }
    public List<GridPosition> GetMaterialEntries() { return ExpendList; }
    public List<GridPosition> GetIngredientList() { return ExpendList; }
    public List<GridPosition> GetSourceEntries() { return ExpendList; }
    public List<GridPosition> GetRecipeParts() { return ExpendList; }
    public List<GridPosition> GetRecipeEntries() { return ExpendList; }

    // Aliases of PriceSell.
    public float SellCash { get { return PriceSell; } }
    public float SellValue { get { return PriceSell; } }
    public float OpenPrice { get { return PriceSell; } }
    public float SellPrice { get { return PriceSell; } }
    public float SellPriceValue { get { return PriceSell; } }
    public float GetSellValue() { return PriceSell; }
    public float GetCashValue() { return PriceSell; }
    public float GetUnlockSellValue() { return PriceSell; }
    public float GetSellPrice() { return PriceSell; }
    public float GetOutputSellPrice() { return PriceSell; }
    public float GetTransportPrice() { return PriceSell; }
    public float GetCostPrice() { return PriceSell; }
    public float GetCostMoney() { return PriceSell; }
    public float GetSellMoney() { return PriceSell; }
    public float GetPrice() { return PriceSell; }
    public float GetBasePrice() { return PriceSell; }
    public float GetSalePrice() { return PriceSell; }

    // Aliases of PriceSellUnit.
    public int SellCashUnit { get { return PriceSellUnit; } }
    public int GetSellExponent() { return PriceSellUnit; }
    public int GetSellUnit() { return PriceSellUnit; }
    public int GetCashUnit() { return PriceSellUnit; }
    public int GetUnlockSellExponent() { return PriceSellUnit; }
    public int GetCurrencyType() { return PriceSellUnit; }
    public int GetPriceUnit() { return PriceSellUnit; }
    public int GetCostUnit() { return PriceSellUnit; }
    public int GetCostMoneyLevel() { return PriceSellUnit; }
    public int GetSellMoneyLevel() { return PriceSellUnit; }
    public int GetSellPriceLevel() { return PriceSellUnit; }
    public int GetPriceLevel() { return PriceSellUnit; }
    public int GetBasePriceLevel() { return PriceSellUnit; }
    public int GetSellLv() { return PriceSellUnit; }
    public int GetBasePriceLv() { return PriceSellUnit; }
    public int GetSellPriceLv() { return PriceSellUnit; }
    public int GetPriceLv() { return PriceSellUnit; }
    public int GetSellPriceExponent() { return PriceSellUnit; }
    public int GetSalePriceExponent() { return PriceSellUnit; }

    // Aliases of ProductNum: the count shown before the item's name.
    public int Level { get { return ProductNum; } }
    public int GetNameKey() { return ProductNum; }
    public int GetCashNameKey() { return ProductNum; }
    public int GetDisplayLevel() { return ProductNum; }
    public int GetIngredient() { return ProductNum; }
    public int GetPrefix() { return ProductNum; }
    public int GetTitle() { return ProductNum; }
    public int GetDisplayName() { return ProductNum; }
    public int GetLocalizedName() { return ProductNum; }
    public int GetLv() { return ProductNum; }
    public int GetLevel() { return ProductNum; }
    public int GetName() { return ProductNum; }
}
