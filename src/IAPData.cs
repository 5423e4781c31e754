/*
 * Asset-stored record describing one in-app purchase pack and its display text.
 */
using UnityEngine;
using static IapEnums;

public class IAPData : ScriptableObject
{
    public PackKind id;
    public ItemType TypeIap;
    public string IapId;
    public int Value;
    public string DescriptionSalePercent;
    public string PriceOffline;
}
