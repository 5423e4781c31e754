/*
 * Reads a named XML config element through EncryptedXmlStore, then on request rebuilds a shared
 * static dictionary of product records keyed by source id, each record holding a list of tiers
 * parsed from its ProductList children. LoadItemDataXml must run before GetItemDataXmlData, or
 * xmlElememt is still null when IsEmpty is read. Lookups by id only see what the last rebuild
 * stored.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using UnityEngine;
/// <summary>
/// 产品类型
/// </summary>
public class ProductConfigData : MonoBehaviour
{
	static readonly string xmlString = "L_ProductData";
	static Dictionary<int, ProductData> m_DataDic = new Dictionary<int, ProductData>();
	static XElement xmlElememt;
	public static void LoadItemDataXml()
    {
		xmlElememt = EncryptedXmlStore.LoadConfigElement(xmlString);
	}

    public static Dictionary<int, ProductData> GetProductDataList()
    {
        return m_DataDic;
    }


    public static ProductData GetItemDataXmlDataById(int id)
    {
        ProductData data = new ProductData();
        // TryGetValue overwrites data even when the id is absent, setting it to the type's
        // default, so the object created above is never what a miss returns.
        m_DataDic.TryGetValue(id, out data);
        return data;
    }

    public static Dictionary<int, ProductData> GetItemDataXmlData()
    {
        // When the element has no content, the dictionary is not cleared and keeps its earlier
        // entries.
        if (!xmlElememt.IsEmpty)
        {
            m_DataDic.Clear();
            IEnumerable<XElement> elements = xmlElememt.Elements();
            foreach (XElement ee in elements)
            {
                ProductData pd = MowhfListMethod(ee);
                // Add throws on a repeated SourceID, and since an unparsable id becomes 0, two
                // such entries collide.
                m_DataDic.Add(pd.SourceId, pd);
            }
        }
        return m_DataDic;
    }

	private static ProductData MowhfListMethod(XElement owner)
	{
		int sourceId = 0;
		float sourcePrice = 0f;
		int sourcePriceUnit = 0;
		int sourceMoney = 0;
		List<ProductionTier> productList = new List<ProductionTier>();
		// A missing child element makes Element return null, so reading Value throws. A failed
		// parse leaves the value at 0. Floats use the invariant culture so "1.5" parses in any
		// locale.
		int.TryParse(owner.Element("SourceID").Value, out sourceId);
		float.TryParse(owner.Element("SourcePrice").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out sourcePrice);
		int.TryParse(owner.Element("SourcePriceUnit").Value, out sourcePriceUnit);
		int.TryParse(owner.Element("SourceMoney").Value, out sourceMoney);
		IEnumerable<XElement> elements = owner.Element("ProductList").Elements();
		foreach (XElement product in elements)
		{
			ProductionTier ld = ToMethod(product);
			productList.Add(ld);
		}
		ProductData pd = new ProductData
		{
			SourceId = sourceId,
			SourcePrice = sourcePrice,
			SourcePriceUnit = sourcePriceUnit,
			SourceMoney = sourceMoney,
			ProductList = productList
		};
		return pd;
	}

	private static ProductionTier ToMethod(XElement product)
	{
		int productId = 0;
		float productPrice = 0f;
		int productUnit = 0;
		float productSell = 0f;
		int productSellUnit = 0;
		int productMoney = 0;
		int.TryParse(product.Element("ProductID").Value, out productId);
		float.TryParse(product.Element("ProductPrice").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out productPrice);
		int.TryParse(product.Element("ProductUnit").Value, out productUnit);
		float.TryParse(product.Element("ProductSell").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out productSell);
		int.TryParse(product.Element("ProductSellUnit").Value, out productSellUnit);
		int.TryParse(product.Element("ProductMoney").Value, out productMoney);
		// Each XML field maps onto a tier property under a different name, for example
		// ProductSellUnit becomes Capacity.
		ProductionTier ld = new ProductionTier
		{
			Level = productId,
			Rate = productPrice,
			Count = productUnit,
			Multiplier = productSell,
			Capacity = productSellUnit,
			Cost = productMoney
		};
		return ld;
	}
}
