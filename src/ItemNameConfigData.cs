/*
 * Builds a static dictionary from item ID to name out of an XML document chosen by
 * PlayerData.Language, and the whole program shares it. A load method must run first to store the
 * element. GetItemDataXmlData then rebuilds the dictionary from the element's children, and the
 * lookup methods read the dictionary. Before any load, the element is null, so the rebuild would
 * throw.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

public class ItemNameConfigData : MonoBehaviour
{
	public static Dictionary<int, string> GetItemDataXmlData()
	{
		// When the element has no content, the old names are kept rather than cleared.
		if (!ItemNameConfigData._itemNameXml.IsEmpty)
		{
			// Add throws if two entries share an ItemID, which leaves the dictionary partly
			// filled.
			ItemNameConfigData._itemNames.Clear();
			IEnumerable<XElement> enumerable = ItemNameConfigData._itemNameXml.Elements();
			foreach (XElement xelement in enumerable)
			{
				ItemNameEntry entry = ItemNameConfigData.ParseItemNameEntry(xelement);
				ItemNameConfigData._itemNames.Add(entry.ItemId, entry.ItemName);
			}
		}
		return ItemNameConfigData._itemNames;
	}

	public static string LookupItemName(int itemId)
	{
		string result = string.Empty;
		// On a miss, TryGetValue sets result to null, which overwrites string.Empty.
		ItemNameConfigData._itemNames.TryGetValue(itemId, out result);
		return result;
	}

	public static void LoadItemDataXml()
	{
		// A language value X gives the file name L_ItemName_X. Loading does not refresh the
		// dictionary.
		ItemNameConfigData._itemNameXml = EncryptedXmlStore.LoadConfigElement(string.Format(ItemNameConfigData.ItemNameFileFormat, PlayerData.Language));
	}

	public static string FindItemName(int itemId)
	{
		string result = string.Empty;
		ItemNameConfigData._itemNames.TryGetValue(itemId, out result);
		return result;
	}

	public static void RefreshItemNameXml()
	{
		ItemNameConfigData._itemNameXml = EncryptedXmlStore.LoadConfigElement(string.Format(ItemNameConfigData.ItemNameFileFormat, PlayerData.Language));
	}

	private static ItemNameEntry ParseItemNameEntry(XElement element)
	{
		int itemId = 0;
		string itemName = string.Empty;
		// A non-numeric ItemID leaves itemId at 0. A missing child element makes Element return
		// null, and the next line throws.
		int.TryParse(element.Element("ItemID").Value, out itemId);
		itemName = element.Element("ItemName").Value;
		return new ItemNameEntry
		{
			ItemId = itemId,
			ItemName = itemName
		};
	}

	public static string GetItemNameByID(int itemId)
	{
		string result = string.Empty;
		ItemNameConfigData._itemNames.TryGetValue(itemId, out result);
		return result;
	}

	public static void ReloadItemNameXml()
	{
		ItemNameConfigData._itemNameXml = EncryptedXmlStore.LoadConfigElement(string.Format(ItemNameConfigData.ItemNameFileFormat, PlayerData.Language));
	}

	private static readonly string ItemNameFileFormat = "L_ItemName_{0}";

	private static XElement _itemNameXml;

	private static Dictionary<int, string> _itemNames = new Dictionary<int, string>();
}
