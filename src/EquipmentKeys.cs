using System;

/// <summary>
/// The shop's abilities (equipment) and the string keys they go by: event payloads, the icon
/// dictionary of UIEquipmentManager, and the saved level in PlayerPrefs.
/// </summary>
public static class EquipmentKeys
{
    /// <summary>
    /// Contiguous from None = 0: EquipmentManager makes one entry for each value from 1 to
    /// Count() - 1. Saved levels and assets use the value, so add kinds only at the end.
    /// </summary>
    public enum AbilityKind
    {
        None,
        IncreaseEarnCoins,
        DiscountBuy,
        OfflineEarning,
        MultiRewardCoins,
        AutoCollect,
        MagneticCollect
    }

    private const string KeyPrefsFormat = "PlayerEquipment_{0}";

    /// <summary>
    /// The number of kinds, None included.
    /// </summary>
    public static int Count()
    {
        return Enum.GetValues(typeof(AbilityKind)).Length;
    }

    /// <summary>
    /// The PlayerPrefs key that holds the kind's bought level.
    /// </summary>
    public static string GetKeyPrefs(AbilityKind kind)
    {
        return string.Format(KeyPrefsFormat, GetKey(kind));
    }

    /// <summary>
    /// The kind's own name. tostr gives the same string, and StringToEquipmentId turns it back
    /// into the kind.
    /// </summary>
    public static string GetKey(AbilityKind kind)
    {
        return kind.ToString();
    }

    public static string tostr(AbilityKind kind)
    {
        return GetKey(kind);
    }

    /// <summary>
    /// A string that names no kind gives None.
    /// </summary>
    public static AbilityKind StringToEquipmentId(string key)
    {
        AbilityKind kind;
        if (Enum.TryParse(key, false, out kind) && Enum.IsDefined(typeof(AbilityKind), kind))
        {
            return kind;
        }
        return AbilityKind.None;
    }
}
