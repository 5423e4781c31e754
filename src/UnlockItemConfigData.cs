/*
 * Keeps a static, shared table of unlock items built from one config XML element, and answers
 * lookups, unlock-order searches and cost calculations against it. Calls must come in order: a
 * loader stores the element for TEXTTABLENAME, a table builder clears _ItemDataList and adds one
 * UnlockItemData per child element keyed by ItemId, and only then do the query methods see data.
 * Items form a two-level tree through OriginalMaterialId: 0 marks a root, and any other value is
 * the ItemId of its parent. The searches walk roots and then their direct children, treating an
 * item as locked when PlayerData.GetUnlockItem returns 0. The cost methods turn an item's
 * UnlockCost and UnlockCostUnit, scaled against WorkItemCostConfigData.GetWorkEfficiencyAll(),
 * into BigNumber values.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using UnityEngine;
using System.Collections;

//XMLの個々の単位　名前だけ指定してもパブリックで作りたい
public class UnlockItemConfigData : MonoBehaviour
{
    //XMLの大部分
    private static XElement _texttablenameXml;
    //Path名(フォルダ名)
    private static readonly string TEXTTABLENAME = "L_UnlockItemConfig";

    //XMLの同じ根を持つXMLをまとめて管理
    public static Dictionary<int, UnlockItemData> _ItemDataList = new Dictionary<int, UnlockItemData>();



    /// <summary>
    /// Returns the record stored under itemId, or null when the id is absent. On a miss,
    /// TryGetValue overwrites data with the default, so the caller gets null, not an empty record.
    /// </summary>
    public static UnlockItemData FindItemById(int itemId)
    {
        var data = new UnlockItemData();
        _ItemDataList.TryGetValue(itemId, out data);
        return data;
    }

    /// <summary>
    /// Same lookup as FindItemById, so callers must check for null before reading fields.
    /// </summary>
    public static UnlockItemData GetItemDataXmlDataById(int itemId)
    {
        var data = new UnlockItemData();
        _ItemDataList.TryGetValue(itemId, out data);
        return data;
    }



    /// <summary>
    /// Fills the five UnlockItemData fields in the same order as ParseXmlElement3. Each child
    /// element read must exist, because Element returns null for a missing name and reading Value
    /// then throws. Text that does not parse leaves that field at 0.
    /// </summary>
    private static UnlockItemData ParseXmlElement(XElement element)
    {
        int intValue1 = 0;
        int intValue2 = 0;
        int intValue3 = 0;
        float floatValue = 0f;
        int intValue4 = 0;
        int.TryParse(element.Element("WorkItemCashUnit_{0}_{1}").Value, out intValue1);
        int.TryParse(element.Element("{0}({1})").Value, out intValue2);
        int.TryParse(element.Element("el-GR").Value, out intValue3);
        float.TryParse(element.Element("Init Completed").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out floatValue);
        int.TryParse(element.Element("es-CL").Value, out intValue4);
        var data = new UnlockItemData();
        data.ItemId = intValue1;
        data.OriginalMaterialId = intValue2;
        data.UnlockConditionId = intValue3;
        data.UnlockCost = floatValue;
        data.UnlockCostUnit = intValue4;
        return data;
    }
    /// <summary>
    /// Same shape as ParseXmlElement; only the child element names that are read differ.
    /// </summary>
    private static UnlockItemData ParseXmlElement2(XElement element)
    {
        int intValue1 = 0;
        int intValue2 = 0;
        int intValue3 = 0;
        float floatValue = 0f;
        int intValue4 = 0;
        int.TryParse(element.Element("Alert").Value, out intValue1);
        int.TryParse(element.Element("ar-JO").Value, out intValue2);
        int.TryParse(element.Element("SDK missing. Please import Google Play Games plugin for Unity.").Value, out intValue3);
        float.TryParse(element.Element("nist1-la.ustiming.org").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out floatValue);
        int.TryParse(element.Element("Alert").Value, out intValue4);
        var data = new UnlockItemData();
        data.ItemId = intValue1;
        data.OriginalMaterialId = intValue2;
        data.UnlockConditionId = intValue3;
        data.UnlockCost = floatValue;
        data.UnlockCostUnit = intValue4;
        return data;
    }
    /// <summary>
    /// Turns one row element into a record by reading its ItemID, OriginalMaterialID,
    /// UnlockConditionID, UnlockPrice and UnlockPriceUnit children. GetItemDataXmlData and
    /// LoadUnlockItems build the table with it.
    /// </summary>
    private static UnlockItemData ParseXmlElement3(XElement element)
    {
        int itemId = 0;
        int originalMaterialId = 0;
        int unlockConditionId = 0;
        float unlockPrice = 0f;
        int unlockPriceUnit = 0;
        // Each child must be present: Element returns null for a missing name, and reading Value
        // then throws NullReferenceException, which aborts the whole table build. Text that does
        // not parse, such as an empty ItemID, leaves the value at 0, and a second such row then
        // makes the dictionary Add throw on the repeated key 0.
        int.TryParse(element.Element("ItemID").Value, out itemId);
        int.TryParse(element.Element("OriginalMaterialID").Value, out originalMaterialId);
        int.TryParse(element.Element("UnlockConditionID").Value, out unlockConditionId);
        // float.TryParse with the invariant culture reads UnlockPrice with a dot as the decimal
        // separator, whatever the device locale.
        float.TryParse(element.Element("UnlockPrice").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out unlockPrice);
        // Example: ItemID 12, OriginalMaterialID 3, UnlockConditionID 5, UnlockPrice "2.5" and
        // UnlockPriceUnit 4 give a record keyed 12 that is a child of item 3, with cost 2.5f and
        // unit 4.
        int.TryParse(element.Element("UnlockPriceUnit").Value, out unlockPriceUnit);
        // These are the fields that GetNeedCash, GetNeedSuperCash, GetMaterialList and
        // GetProcessMaterialList read: ItemId is ItemID (the dictionary key in
        // GetItemDataXmlData), OriginalMaterialId is OriginalMaterialID, UnlockConditionId is
        // UnlockConditionID, and UnlockCost and UnlockCostUnit are UnlockPrice and UnlockPriceUnit,
        // the two BigNumber constructor arguments.
        var data = new UnlockItemData()
        {
            ItemId = itemId,
            OriginalMaterialId = originalMaterialId,
            UnlockConditionId = unlockConditionId,
            UnlockCost = unlockPrice,
            UnlockCostUnit = unlockPriceUnit,
        };
        return data;
    }
    /// <summary>
    /// Same shape as ParseXmlElement; only the child element names that are read differ.
    /// </summary>
    private static UnlockItemData ParseXmlElement4(XElement element)
    {
        int intValue1 = 0;
        int intValue2 = 0;
        int intValue3 = 0;
        float floatValue = 0f;
        int intValue4 = 0;
        int.TryParse(element.Element("0").Value, out intValue1);
        int.TryParse(element.Element("LoadScores FAILED: unknown leaderboard name.").Value, out intValue2);
        int.TryParse(element.Element("[Mission Manager] Remove the event with ID: {0}").Value, out intValue3);
        float.TryParse(element.Element("af_content_id").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out floatValue);
        int.TryParse(element.Element("- Package Name: ").Value, out intValue4);
        var data = new UnlockItemData();
        data.ItemId = intValue1;
        data.OriginalMaterialId = intValue2;
        data.UnlockConditionId = intValue3;
        data.UnlockCost = floatValue;
        data.UnlockCostUnit = intValue4;
        return data;
    }
    /// <summary>
    /// Same shape as ParseXmlElement; only the child element names that are read differ.
    /// </summary>
    private static UnlockItemData ParseXmlElement5(XElement element)
    {
        int intValue1 = 0;
        int intValue2 = 0;
        int intValue3 = 0;
        float floatValue = 0f;
        int intValue4 = 0;
        int.TryParse(element.Element("SDK missing. Please enable Unity Ads service.").Value, out intValue1);
        int.TryParse(element.Element("Text_label_new_work").Value, out intValue2);
        int.TryParse(element.Element("OriginalMaterialID").Value, out intValue3);
        float.TryParse(element.Element("hh:mm:ss").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out floatValue);
        int.TryParse(element.Element("This is a sample Android toast").Value, out intValue4);
        var data = new UnlockItemData();
        data.ItemId = intValue1;
        data.OriginalMaterialId = intValue2;
        data.UnlockConditionId = intValue3;
        data.UnlockCost = floatValue;
        data.UnlockCostUnit = intValue4;
        return data;
    }
    /// <summary>
    /// Collects the roots, the records whose OriginalMaterialId is 0, in the dictionary's
    /// enumeration order. Dictionary does not promise an order, so which root the searches below
    /// treat as first depends on it. GetTopLevelItems and GetRootItems apply the same test. An
    /// empty table gives an empty list.
    /// </summary>
    public static List<UnlockItemData> GetMaterialList()
    {
        List<UnlockItemData> data = new List<UnlockItemData>();
        foreach (KeyValuePair<int, UnlockItemData> item in _ItemDataList)
        {
            if (item.Value.OriginalMaterialId == 0)
            {
                data.Add(item.Value);
            }
        }
        return data;
    }
    /// <summary>
    /// Returns the records whose OriginalMaterialId equals kind, so passing 0 gives the same roots
    /// as GetMaterialList. FindItemsByGroup, FindItemsByTier, FindItemsByParent and
    /// GetProcessMaterialList filter the same field the same way.
    /// </summary>
    public static List<UnlockItemData> FindItemsByKind(int kind)
    {
        List<UnlockItemData> data = new List<UnlockItemData>();
        foreach (KeyValuePair<int, UnlockItemData> item in _ItemDataList)
        {
            if (item.Value.OriginalMaterialId == kind)
            {
                data.Add(item.Value);
            }
        }
        return data;
    }
    public static List<UnlockItemData> FindItemsByGroup(int groupId)
    {
        List<UnlockItemData> data = new List<UnlockItemData>();
        foreach (KeyValuePair<int, UnlockItemData> item in _ItemDataList)
        {
            if (item.Value.OriginalMaterialId == groupId)
            {
                data.Add(item.Value);
            }
        }
        return data;
    }
    public static List<UnlockItemData> FindItemsByTier(int tier)
    {
        List<UnlockItemData> data = new List<UnlockItemData>();
        foreach (KeyValuePair<int, UnlockItemData> item in _ItemDataList)
        {
            if (item.Value.OriginalMaterialId == tier)
            {
                data.Add(item.Value);
            }
        }
        return data;
    }
    /// <summary>
    /// Lists the direct children of materialId, the items whose OriginalMaterialId holds that
    /// ItemId; grandchildren are not included. Example: with rows 1 (parent 0), 2 (parent 1) and 3
    /// (parent 2), GetProcessMaterialList(1) yields only item 2.
    /// </summary>
    public static List<UnlockItemData> GetProcessMaterialList(int materialId)
    {
        List<UnlockItemData> data = new List<UnlockItemData>();
        foreach (KeyValuePair<int, UnlockItemData> item in _ItemDataList)
        {
            if (item.Value.OriginalMaterialId == materialId)
            {
                data.Add(item.Value);
            }
        }
        return data;
    }
    public static List<UnlockItemData> GetTopLevelItems()
    {
        List<UnlockItemData> data = new List<UnlockItemData>();
        foreach (KeyValuePair<int, UnlockItemData> item in _ItemDataList)
        {
            if (item.Value.OriginalMaterialId == 0)
            {
                data.Add(item.Value);
            }
        }
        return data;
    }
    /// <summary>
    /// Child lookup used by FindUnlockedItem, FindUnlockedChild and the id searches further down.
    /// </summary>
    public static List<UnlockItemData> FindItemsByParent(int parentId)
    {
        List<UnlockItemData> data = new List<UnlockItemData>();
        foreach (KeyValuePair<int, UnlockItemData> item in _ItemDataList)
        {
            if (item.Value.OriginalMaterialId == parentId)
            {
                data.Add(item.Value);
            }
        }
        return data;
    }
    public static List<UnlockItemData> GetRootItems()
    {
        List<UnlockItemData> data = new List<UnlockItemData>();
        foreach (KeyValuePair<int, UnlockItemData> item in _ItemDataList)
        {
            if (item.Value.OriginalMaterialId == 0)
            {
                data.Add(item.Value);
            }
        }
        return data;
    }


    /// <summary>
    /// Returns null when itemId is not a key, like FindItemById.
    /// </summary>
    public static UnlockItemData LookupItemById(int itemId)
    {
        var data = new UnlockItemData();
        _ItemDataList.TryGetValue(itemId, out data);
        return data;
    }






    /// <summary>
    /// Walks the tree depth first, one level deep. For each root in list order it returns the
    /// root's id if it is still locked, otherwise the first locked direct child's id, and it moves
    /// to the next root only when that root and all its children are unlocked. Example: root 1
    /// unlocked, with child 2 unlocked and child 4 locked, gives 4. A result of 0 means nothing in
    /// the two levels is locked, or the table is empty.
    /// </summary>
    public static int GetNextLockedItemID()
    {
        var workItemList = GetMaterialList();
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
            // GetProcessLockedItemID returns 0 when no child is locked, which is what lets the
            // loop go on to the next root.
            int nextItemID = GetProcessLockedItemID(item.ItemId);
            if (nextItemID != 0)
            {
                return nextItemID;
            }
        }
        return 0;
    }
    /// <summary>
    /// Returns the first locked direct child of parentId, or 0. A parentId with no children also
    /// gives 0.
    /// </summary>
    public static int GetProcessLockedItemID(int parentId)
    {
        var materialWorkItemList = GetProcessMaterialList(parentId);
        foreach (var item in materialWorkItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
        }
        return 0;
    }
    /// <summary>
    /// Same walk as GetNextLockedItemID, but returns the record itself, with null instead of 0 when
    /// no locked item is found. Callers can then read its cost and condition fields directly.
    /// </summary>
    public static UnlockItemData GetNextLockedItem()
    {
        var materialList = GetMaterialList();
        foreach (var item in materialList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item;
            }
            var processItem = GetProcessLockedItem(item.ItemId);
            if (processItem != null)
            {
                return processItem;
            }
        }
        return null;
    }
    /// <summary>
    /// Record counterpart of GetProcessLockedItemID: the first locked child of parentId, or null.
    /// </summary>
    public static UnlockItemData GetProcessLockedItem(int parentId)
    {
        var materialWorkItemList = GetProcessMaterialList(parentId);
        foreach (var item in materialWorkItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item;
            }
        }
        return null;
    }
    /// <summary>
    /// Only the first root in enumeration order is examined, because both branches return inside
    /// the loop. If that root is locked the result is null; otherwise it is that root's first
    /// locked child, or null when all its children are unlocked. An empty table also gives null.
    /// FindNextMaterialUnlock, FindNextUnlockTarget, FindNextLockedMaterial, FindFirstProcessUnlock
    /// and FindFirstMaterialUnlock follow the same pattern with their own root list and child
    /// search.
    /// </summary>
    public static UnlockItemData FindNextMaterialLock()
    {
        var materialWorkItemList = GetMaterialList();
        foreach (var item in materialWorkItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return null;
            }
            var processItem = FindUnlockedItem(item.ItemId);
            return processItem;
        }
        return null;
    }
    /// <summary>
    /// Returns the first child of parentId for which PlayerData.GetUnlockItem gives 0, or null when
    /// there is none.
    /// </summary>
    public static UnlockItemData FindUnlockedItem(int parentId)
    {
        var workItemList = FindItemsByParent(parentId);
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item;
            }
        }
        return null;
    }
    /// <summary>
    /// Returns null when itemId is not a key, like FindItemById.
    /// </summary>
    public static UnlockItemData FetchItemById(int itemId)
    {
        var data = new UnlockItemData();
        _ItemDataList.TryGetValue(itemId, out data);
        return data;
    }
    public static UnlockItemData FindNextMaterialUnlock()
    {
        var materialList = GetMaterialList();
        foreach (var item in materialList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return null;
            }

            var processItem = FindUnlockedItem(item.ItemId);
            return processItem;
        }
        return null;
    }
    public static UnlockItemData FindNextUnlockTarget()
    {
        var workItemList = GetTopLevelItems();
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return null;
            }

            var processItem = FindUnlockedChild(item.ItemId);
            return processItem;
        }
        return null;
    }
    public static UnlockItemData FindNextLockedMaterial()
    {
        var materialWorkItemList = GetRootItems();
        foreach (var item in materialWorkItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return null;
            }
            var processItem = FindUnlockedItem(item.ItemId);
            return processItem;
        }
        return null;
    }
    /// <summary>
    /// Same search as FindUnlockedItem: the first child whose GetUnlockItem value is 0, or null.
    /// </summary>
    public static UnlockItemData FindUnlockedChild(int parentId)
    {
        var workItemList = FindItemsByParent(parentId);
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item;
            }
        }
        return null;
    }
    /// <summary>
    /// Returns the first locked child's id, and 1 rather than 0 when no child is locked or parentId
    /// has no children.
    /// </summary>
    public static int FindUnlockedSibling(int parentId)
    {
        var workItemList = FindItemsByParent(parentId);
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
        }
        return 1;
    }
    public static UnlockItemData FindFirstProcessUnlock()
    {
        var materialWorkItemList = GetRootItems();
        foreach (var item in materialWorkItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return null;
            }
            var processItem = GetProcessLockedItem(item.ItemId);
            return processItem;
        }
        return null;
    }
    public static UnlockItemData FindFirstMaterialUnlock()
    {
        var materialWorkItemList = GetMaterialList();
        foreach (var item in materialWorkItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return null;
            }
            var processItem = FindUnlockedItem(item.ItemId);
            return processItem;
        }
        return null;
    }
    /// <summary>
    /// Same root-then-children walk as GetNextLockedItemID, but the child search
    /// FindNextItemInGroup returns 1 when it finds nothing locked. Since 1 passes the != 0 test,
    /// the loop returns 1 at the first unlocked root whose children are all unlocked, and later
    /// roots are not visited. An empty table also ends in 1.
    /// </summary>
    public static int FindNextUnlockLevel()
    {
        var workItemList = GetTopLevelItems();
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
            int nextItemID = FindNextItemInGroup(item.ItemId);
            if (nextItemID != 0)
            {
                return nextItemID;
            }
        }
        return 1;
    }
    /// <summary>
    /// Walks the roots like GetNextLockedItemID, using FindNextCashItem for children. That helper
    /// returns 1 when nothing is locked, which ends the loop at the first fully unlocked root, so
    /// the final 0 is reached only when there are no roots.
    /// </summary>
    public static int GetNextAvailableItem()
    {
        var workItemList = GetTopLevelItems();
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
            int nextItemID = FindNextCashItem(item.ItemId);
            if (nextItemID != 0)
            {
                return nextItemID;
            }
        }
        return 0;
    }
    /// <summary>
    /// Same walk as GetNextAvailableItem, but over GetMaterialList, and with 1 as the result when
    /// there are no roots.
    /// </summary>
    public static int GetNextMaterialItem()
    {
        var workItemList = GetMaterialList();
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
            int nextItemID = FindNextCashItem(item.ItemId);
            if (nextItemID != 0)
            {
                return nextItemID;
            }
        }
        return 1;
    }
    /// <summary>
    /// Same walk as GetNextAvailableItem, with FindNextOwnedItem as the child search; that helper
    /// also returns 1 when nothing is locked.
    /// </summary>
    public static int GetNextCashUnlockId()
    {
        var workItemList = GetTopLevelItems();
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
            int nextItemID = FindNextOwnedItem(item.ItemId);
            if (nextItemID != 0)
            {
                return nextItemID;
            }
        }
        return 0;
    }
    /// <summary>
    /// Same steps and results as FindNextUnlockLevel.
    /// </summary>
    public static int GetNextUnlockRequirement()
    {
        var workItemList = GetTopLevelItems();
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
            int nextItemID = FindNextItemInGroup(item.ItemId);
            if (nextItemID != 0)
            {
                return nextItemID;
            }
        }
        return 1;
    }
    /// <summary>
    /// Same walk as GetNextAvailableItem, taking its roots from GetRootItems.
    /// </summary>
    public static int GetNextPendingItem()
    {
        var materialWorkItemList = GetRootItems();
        foreach (var item in materialWorkItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
            int nextItemID = FindNextCashItem(item.ItemId);
            if (nextItemID != 0)
            {
                return nextItemID;
            }
        }
        return 0;
    }
    /// <summary>
    /// Returns the first locked item whose OriginalMaterialId equals groupId, or 1 when none is
    /// locked or the group is empty.
    /// </summary>
    public static int FindNextItemInGroup(int groupId)
    {
        var workItemList = FindItemsByGroup(groupId);
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
        }
        return 1;
    }
    /// <summary>
    /// Same search and 1 fallback as FindNextItemInGroup, selecting children through
    /// FindItemsByParent.
    /// </summary>
    public static int FindNextCashItem(int parentId)
    {
        var workItemList = FindItemsByParent(parentId);
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
        }
        return 1;
    }
    /// <summary>
    /// Same steps and results as FindNextUnlockLevel.
    /// </summary>
    public static int GetNextUnlockableItem()
    {
        var workItemList = GetTopLevelItems();
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
            int nextItemID = FindNextItemInGroup(item.ItemId);
            if (nextItemID != 0)
            {
                return nextItemID;
            }
        }
        return 1;
    }

    /// <summary>
    /// Same search and 1 fallback as FindNextCashItem.
    /// </summary>
    public static int FindNextOwnedItem(int parentId)
    {
        var workItemList = FindItemsByParent(parentId);
        foreach (var item in workItemList)
        {
            if (PlayerData.GetUnlockItem(item.ItemId) == 0)
            {
                return item.ItemId;
            }
        }
        return 1;
    }
    /// <summary>
    /// Throws KeyNotFoundException when itemId is not in the table, since the indexer is used
    /// rather than TryGetValue. When the work-efficiency mantissa is at most 1091, a fixed
    /// BigNumber(1760d, 0) is returned and no division happens. Otherwise the item's cost is
    /// divided by that mantissa, multiplied by 569 and by 1583 raised to the item's UnlockCostUnit
    /// minus the efficiency exponent, and raised to BigNumber(2L) when it is not approximately at
    /// least that value.
    /// </summary>
    public static BigNumber ComputeTimeCost(int itemId)
    {
        var needItem = _ItemDataList[itemId];
        var workItem = WorkItemCostConfigData.GetWorkEfficiencyAll();

        if (workItem.Mantissa <= 1091)
        {
            return new BigNumber(1760d, 0);
        }
        // Mathf.Pow works in float, so a unit difference of -1 gives 1/1583, and a difference of
        // 13 or more overflows to infinity. Example: UnlockCost 3, mantissa 1500 and difference 0
        // give 3 / 1500 * 569 = 1.138 before the floor check.
        var needCashItem = new BigNumber(needItem.UnlockCost / workItem.Mantissa * 569 * Mathf.Pow(1583, (float)(needItem.UnlockCostUnit - workItem.Exponent)), 0);

        var needMaxPrice = new BigNumber(2L);
        if (!needCashItem.IsGreaterOrEqualApprox(needMaxPrice))
        {
            return needMaxPrice;
        }
        return needCashItem;
    }

    /// <summary>
    /// Same shape as ComputeTimeCost: a missing itemId throws, and a mantissa at most 1283 gives
    /// the fixed BigNumber(633d, 1). Otherwise the factors are 1610 and a power of 1010, with
    /// BigNumber(7L) as the floor.
    /// </summary>
    public static BigNumber ComputeEfficiencyCost(int itemId)
    {
        var needItem = _ItemDataList[itemId];
        var workItem = WorkItemCostConfigData.GetWorkEfficiencyAll();

        if (workItem.Mantissa <= 1283)
        {
            return new BigNumber(633d, 1);
        }
        var needCashItem = new BigNumber(needItem.UnlockCost / workItem.Mantissa * 1610 * Mathf.Pow(1010, (float)(needItem.UnlockCostUnit - workItem.Exponent)), 0);

        var needMaxPrice = new BigNumber(7L);
        if (!needCashItem.IsGreaterOrEqualApprox(needMaxPrice))
        {
            return needMaxPrice;
        }
        return needCashItem;
    }

    /// <summary>
    /// Same shape as ComputeTimeCost, with a threshold of 217, the fixed value BigNumber(1751d, 0),
    /// factors 480 and a power of 659, and a floor of BigNumber(6L).
    /// </summary>
    public static BigNumber ComputeTierCost(int itemId)
    {
        var needItem = _ItemDataList[itemId];
        var workItem = WorkItemCostConfigData.GetWorkEfficiencyAll();

        if (workItem.Mantissa <= 217)
        {
            return new BigNumber(1751d, 0);
        }
        // Unlike ComputeTimeCost, the computed value is passed to BigNumber with 1 as the second
        // argument, as ComputeSuperCost and ComputeCashCost also do. Example: UnlockCost 4,
        // mantissa 400 and difference 1 give 4 / 400 * 480 * 659 = 3163.2.
        var needCashItem = new BigNumber(needItem.UnlockCost / workItem.Mantissa * 480 * Mathf.Pow(659, (float)(needItem.UnlockCostUnit - workItem.Exponent)), 1);

        var needMaxPrice = new BigNumber(6L);
        if (!needCashItem.IsGreaterOrEqualApprox(needMaxPrice))
        {
            return needMaxPrice;
        }
        return needCashItem;
    }

    /// <summary>
    /// Same shape as ComputeTierCost, with a threshold of 114, the fixed value BigNumber(1645d, 0),
    /// factors 709 and a power of 1053, and a floor of BigNumber(8L).
    /// </summary>
    public static BigNumber ComputeSuperCost(int itemId)
    {
        var needItem = _ItemDataList[itemId];
        var workItem = WorkItemCostConfigData.GetWorkEfficiencyAll();

        if (workItem.Mantissa <= 114)
        {
            return new BigNumber(1645d, 0);
        }
        var needCashItem = new BigNumber(needItem.UnlockCost / workItem.Mantissa * 709 * Mathf.Pow(1053, (float)(needItem.UnlockCostUnit - workItem.Exponent)), 1);

        var needMaxPrice = new BigNumber(8L);
        if (!needCashItem.IsGreaterOrEqualApprox(needMaxPrice))
        {
            return needMaxPrice;
        }
        return needCashItem;
    }

    /// <summary>
    /// Returns the configured price unscaled: BigNumber(UnlockCost, UnlockCostUnit), with no
    /// efficiency factor and no floor. GetRawCost and GetUpgradeCash compute the same value. A
    /// missing itemId throws KeyNotFoundException.
    /// </summary>
    public static BigNumber GetNeedCash(int itemId)
    {
        var needItem = _ItemDataList[itemId];
        var needCashItem = new BigNumber(needItem.UnlockCost, needItem.UnlockCostUnit);
        return needCashItem;
    }

    public static BigNumber GetNeedSuperCash(int itemId)
    {
        var needItem = _ItemDataList[itemId];
        var workItem = WorkItemCostConfigData.GetWorkEfficiencyAll();

        // With no positive efficiency mantissa, a fixed BigNumber(10000d, 0) is returned, so the
        // division below never runs with a zero or negative divisor.
        if (workItem.Mantissa <= 0)
        {
            return new BigNumber(10000d, 0);
        }
        // Example: UnlockCost 2, UnlockCostUnit 3, efficiency mantissa 4 and exponent 2 give 2 / 4
        // * 3.33 * 1000^1 = 1665, which is passed as BigNumber(1665, 0). A unit difference of -1
        // makes the power 0.001, and a difference of 13 or more exceeds float range in Mathf.Pow
        // and gives infinity.
        var needCashItem = new BigNumber(needItem.UnlockCost / workItem.Mantissa * 3.33 * Mathf.Pow(1000, (float)(needItem.UnlockCostUnit - workItem.Exponent)), 0);

        // When the computed value is not approximately at least BigNumber(5L), that floor is
        // returned instead, so the result never drops below it by that comparison.
        var needMaxPrice = new BigNumber(5L);
        if (!needCashItem.IsGreaterOrEqualApprox(needMaxPrice))
        {
            return needMaxPrice;
        }
        return needCashItem;
    }
    /// <summary>
    /// Same shape as GetNeedSuperCash, with a threshold of 612, the fixed value BigNumber(10d, 0),
    /// factors 979 and a power of 643, and a floor of BigNumber(7L). A missing itemId throws.
    /// </summary>
    public static BigNumber ComputeMaterialCost(int itemId)
    {
        var needItem = _ItemDataList[itemId];
        var workItem = WorkItemCostConfigData.GetWorkEfficiencyAll();

        if (workItem.Mantissa <= 612)
        {
            return new BigNumber(10d, 0);
        }
        var needCashItem = new BigNumber(needItem.UnlockCost / workItem.Mantissa * 979 * Mathf.Pow(643, (float)(needItem.UnlockCostUnit - workItem.Exponent)), 0);

        var needMaxPrice = new BigNumber(7L);
        if (!needCashItem.IsGreaterOrEqualApprox(needMaxPrice))
        {
            return needMaxPrice;
        }
        return needCashItem;
    }
    /// <summary>
    /// Same shape as ComputeTierCost, passing 1 as the BigNumber second argument, with a threshold
    /// of 166, the fixed value BigNumber(592d, 0), factors 1437 and a power of 1180, and a floor of
    /// BigNumber(7L).
    /// </summary>
    public static BigNumber ComputeCashCost(int itemId)
    {
        var needItem = _ItemDataList[itemId];
        var workItem = WorkItemCostConfigData.GetWorkEfficiencyAll();

        if (workItem.Mantissa <= 166)
        {
            return new BigNumber(592d, 0);
        }
        var needCashItem = new BigNumber(needItem.UnlockCost / workItem.Mantissa * 1437 * Mathf.Pow(1180, (float)(needItem.UnlockCostUnit - workItem.Exponent)), 1);

        var needMaxPrice = new BigNumber(7L);
        if (!needCashItem.IsGreaterOrEqualApprox(needMaxPrice))
        {
            return needMaxPrice;
        }
        return needCashItem;
    }

    public static BigNumber GetRawCost(int itemId)
    {
        var needItem = _ItemDataList[itemId];
        var needCashItem = new BigNumber(needItem.UnlockCost, needItem.UnlockCostUnit);
        return needCashItem;
    }

    public static BigNumber GetUpgradeCash(int itemId)
    {
        var needItem = _ItemDataList[itemId];
        var needCashItem = new BigNumber(needItem.UnlockCost, needItem.UnlockCostUnit);
        return needCashItem;
    }







    //XMLの情報をとりだす
    public static Dictionary<int, UnlockItemData> LoadAlertItemsKeyedByOwner()
    {
        // Rebuilds only when the stored element has content: an empty element leaves the previous
        // table unchanged, and a null element, before any loader has run, throws on IsEmpty. Each
        // child goes through ParseXmlElement2.
        if (!_texttablenameXml.IsEmpty)
        {
            // The table is cleared before parsing, so an exception from a later row leaves only
            // the earlier rows in the shared dictionary, and every query method then sees that
            // partial table.
            _ItemDataList.Clear();
            IEnumerable<XElement> elements = _texttablenameXml.Elements();
            foreach (XElement element in elements)
            {
                UnlockItemData data = ParseXmlElement2(element);
                // Add throws ArgumentException on a repeated ItemId, including several rows that
                // all parse to 0.
                _ItemDataList.Add(data.ItemId, data);
            }
        }
        // Returns the shared static dictionary itself, so a caller that changes it changes what
        // every lookup and search sees.
        return _ItemDataList;
    }
    /// <summary>
    /// Same rebuild as LoadAlertItemsKeyedByOwner, but each row goes through ParseXmlElement.
    /// </summary>
    public static Dictionary<int, UnlockItemData> LoadCashItems()
    {
        if (!_texttablenameXml.IsEmpty)
        {
            _ItemDataList.Clear();
            IEnumerable<XElement> elements = _texttablenameXml.Elements();
            foreach (XElement element in elements)
            {
                UnlockItemData data = ParseXmlElement(element);
                _ItemDataList.Add(data.ItemId, data);
            }
        }
        return _ItemDataList;
    }
    /// <summary>
    /// Builder paired with ParseXmlElement3, which reads the ItemID and UnlockPrice columns;
    /// LoadUnlockItems does the same work. It must run after LoadItemDataXml or one of the Reload
    /// methods has stored the element, or IsEmpty throws on null.
    /// </summary>
    public static Dictionary<int, UnlockItemData> GetItemDataXmlData()
    {
        if (!_texttablenameXml.IsEmpty)
        {
            _ItemDataList.Clear();
            IEnumerable<XElement> elements = _texttablenameXml.Elements();
            foreach (XElement element in elements)
            {
                UnlockItemData data = ParseXmlElement3(element);
                _ItemDataList.Add(data.ItemId, data);
            }
        }
        return _ItemDataList;
    }
    /// <summary>
    /// Same rebuild, with each row going through ParseXmlElement4; LoadItemDataA does the same.
    /// </summary>
    public static Dictionary<int, UnlockItemData> LoadScoreItemsKeyedByOwner()
    {
        if (!_texttablenameXml.IsEmpty)
        {
            _ItemDataList.Clear();
            IEnumerable<XElement> elements = _texttablenameXml.Elements();
            foreach (XElement element in elements)
            {
                UnlockItemData data = ParseXmlElement4(element);
                _ItemDataList.Add(data.ItemId, data);
            }
        }
        return _ItemDataList;
    }
    /// <summary>
    /// Same rebuild, with each row going through ParseXmlElement5.
    /// </summary>
    public static Dictionary<int, UnlockItemData> LoadLabelItems()
    {
        if (!_texttablenameXml.IsEmpty)
        {
            _ItemDataList.Clear();
            IEnumerable<XElement> elements = _texttablenameXml.Elements();
            foreach (XElement element in elements)
            {
                UnlockItemData data = ParseXmlElement5(element);
                _ItemDataList.Add(data.ItemId, data);
            }
        }
        return _ItemDataList;
    }
    /// <summary>
    /// Same rebuild and parser as LoadAlertItemsKeyedByOwner. The dictionary is keyed by ItemId
    /// here, as in every builder.
    /// </summary>
    public static Dictionary<int, UnlockItemData> LoadAlertItemsKeyedByCategory()
    {
        if (!_texttablenameXml.IsEmpty)
        {
            _ItemDataList.Clear();
            IEnumerable<XElement> elements = _texttablenameXml.Elements();
            foreach (XElement element in elements)
            {
                UnlockItemData data = ParseXmlElement2(element);
                _ItemDataList.Add(data.ItemId, data);
            }
        }
        return _ItemDataList;
    }
    public static Dictionary<int, UnlockItemData> LoadAlertItemsKeyedByLevel()
    {
        if (!_texttablenameXml.IsEmpty)
        {
            _ItemDataList.Clear();
            IEnumerable<XElement> elements = _texttablenameXml.Elements();
            foreach (XElement element in elements)
            {
                UnlockItemData data = ParseXmlElement2(element);
                _ItemDataList.Add(data.ItemId, data);
            }
        }
        return _ItemDataList;
    }
    /// <summary>
    /// Same steps and results as GetItemDataXmlData.
    /// </summary>
    public static Dictionary<int, UnlockItemData> LoadUnlockItems()
    {
        if (!_texttablenameXml.IsEmpty)
        {
            _ItemDataList.Clear();
            IEnumerable<XElement> elements = _texttablenameXml.Elements();
            foreach (XElement element in elements)
            {
                UnlockItemData data = ParseXmlElement3(element);
                _ItemDataList.Add(data.ItemId, data);
            }
        }
        return _ItemDataList;
    }
    public static Dictionary<int, UnlockItemData> LoadAlertItemsKeyedByGroup()
    {
        if (!_texttablenameXml.IsEmpty)
        {
            _ItemDataList.Clear();
            IEnumerable<XElement> elements = _texttablenameXml.Elements();
            foreach (XElement element in elements)
            {
                UnlockItemData data = ParseXmlElement2(element);
                _ItemDataList.Add(data.ItemId, data);
            }
        }
        return _ItemDataList;
    }
    public static Dictionary<int, UnlockItemData> LoadItemDataA()
    {
        if (!_texttablenameXml.IsEmpty)
        {
            _ItemDataList.Clear();
            IEnumerable<XElement> elements = _texttablenameXml.Elements();
            foreach (XElement element in elements)
            {
                UnlockItemData data = ParseXmlElement4(element);
                _ItemDataList.Add(data.ItemId, data);
            }
        }
        return _ItemDataList;
    }



    /// <summary>
    /// Stores the element that EncryptedXmlStore.LoadConfigElement returns for TEXTTABLENAME. It
    /// does not touch _ItemDataList, so a table builder must run afterward for the new data to be
    /// seen. ReloadItemDataFromXml and ReloadItemDataFromResource make the same call.
    /// </summary>
    public static void LoadItemDataXml()
    {
        _texttablenameXml = EncryptedXmlStore.LoadConfigElement(TEXTTABLENAME);
    }
    public static void ReloadItemDataFromXml()
    {
        _texttablenameXml = EncryptedXmlStore.LoadConfigElement(TEXTTABLENAME);
    }
    public static void ReloadItemDataFromResource()
    {
        _texttablenameXml = EncryptedXmlStore.LoadConfigElement(TEXTTABLENAME);
    }
}
