using System.Collections.Generic;

/// <summary>
/// One row of L_ProductData, under the names ProductConfigData maps the elements to: a source
/// material and the products made from it.
/// </summary>
public class ProductData
{
    /// <summary>SourceID.</summary>
    public int SourceId;
    /// <summary>SourcePrice.</summary>
    public float SourcePrice;
    /// <summary>SourcePriceUnit.</summary>
    public int SourcePriceUnit;
    /// <summary>SourceMoney.</summary>
    public int SourceMoney;
    /// <summary>ProductList: one tier a product (ProductID in Level).</summary>
    public List<ProductionTier> ProductList;
}
