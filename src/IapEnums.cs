/// <summary>
/// The kinds used by IAPData assets; IAPData reads them through using static.
/// </summary>
public static class IapEnums
{
    /// <summary>
    /// The packs with their own handling: FreePack is the ad-gated free tile and RemoveAdsPack
    /// turns ads off. None is every other pack (the diamond packs). Assets store the value, so add
    /// members only at the end.
    /// </summary>
    public enum PackKind
    {
        None,
        FreePack,
        RemoveAdsPack
    }

    /// <summary>
    /// How a pack is paid for: Consumable and NonConsumable through the store, Gold with super
    /// cash, FreeAds by watching a rewarded ad.
    /// </summary>
    public enum ItemType
    {
        Consumable,
        NonConsumable,
        Gold,
        FreeAds
    }
}
