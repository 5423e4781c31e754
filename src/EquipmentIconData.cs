/*
 * Keeps a list, edited in the inspector, that pairs each ability kind with a sprite, and answers
 * two kinds of query over it. Icon lookups scan the list in order and return the sprite of the
 * first entry whose Id equals the requested kind, or null when none matches. Some lookups start at
 * index 0 and others at index 1. Index lookups return the Id stored at a position, or either
 * IncreaseEarnCoins or None when the index is at or past the end. No method writes to the list, so
 * the order authored in the asset decides every result.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// As a ScriptableObject asset, the entry list is authored in the editor and shared by every holder
/// of a reference to the asset. The methods here only read it.
/// </summary>
public class EquipmentIconData : ScriptableObject
{
    /// <summary>
    /// Marked Serializable so Unity can store an array of these pairs in the asset and show them in
    /// the inspector. Nothing stops two entries from having the same Id. A lookup then returns the
    /// earlier match within its scan range.
    /// </summary>
    [Serializable]
    public struct EquipmentIconProperty
    {
        public EquipmentKeys.AbilityKind Id;
        /// <summary>
        /// If this is left unassigned, a lookup that matches the entry returns that empty
        /// reference, and callers cannot tell it apart from the null of a failed lookup.
        /// </summary>
        public Sprite Icon;
    }

    /// <summary>
    /// Set only through serialization. Its order is the scan order for icon lookups and the
    /// position space for index lookups. No method checks it for null before reading Length.
    /// </summary>
    [SerializeField] private EquipmentIconProperty[] _EquipmentIconProperties;
    /// <summary>
    /// Linear scan from index 0. With entries [A, B, A] and kind A, it returns the sprite at index
    /// 0. With an unknown kind, it walks every entry and returns null. Each call costs time in
    /// proportion to the list length.
    /// </summary>
    public Sprite FindIcon(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 0; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    /// <summary>
    /// Same scan and results as FindIcon.
    /// </summary>
    public Sprite FindIconAlt(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 0; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    /// <summary>
    /// Returns the Id at index when index is below Length, else IncreaseEarnCoins. With 3 entries,
    /// index 2 gives the third Id and index 3 gives IncreaseEarnCoins. Only the upper bound is
    /// tested, so index -1 passes the test and the array access throws IndexOutOfRangeException.
    /// </summary>
    public EquipmentKeys.AbilityKind GetIdAtIndex(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    /// <summary>
    /// Entry count, which is the exclusive upper bound for the index lookups. Every count method
    /// below returns this same Length.
    /// </summary>
    public int GetEntryCount()
    {
        return _EquipmentIconProperties.Length;
    }
    public int GetPropertyTotal()
    {
        return _EquipmentIconProperties.Length;
    }
    public int CountProperties()
    {
        return _EquipmentIconProperties.Length;
    }
    /// <summary>
    /// Like GetIdAtIndex, but falls back to None, so a caller stepping past the end gets None
    /// rather than a real ability kind. A negative index still throws.
    /// </summary>
    public EquipmentKeys.AbilityKind GetIdAtOrNone(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.None);
    }
    public int GetPropertyLength()
    {
        return _EquipmentIconProperties.Length;
    }
    /// <summary>
    /// Same IncreaseEarnCoins fallback as GetIdAtIndex. An out-of-range result looks the same as an
    /// entry whose Id really is IncreaseEarnCoins.
    /// </summary>
    public EquipmentKeys.AbilityKind GetIdOrDefault(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    /// <summary>
    /// Scans from index 0, like FindIcon.
    /// </summary>
    public Sprite FindIconByKey(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 0; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    public EquipmentKeys.AbilityKind GetIdByIndex(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    /// <summary>
    /// Uses if/else, but returns the same value as GetIdAtOrNone for every index.
    /// </summary>
    public EquipmentKeys.AbilityKind GetIdOrNone(int index)
    {
        if (_EquipmentIconProperties.Length > index)
        {
            return _EquipmentIconProperties[index].Id;
        }
        else
        {
            return EquipmentKeys.AbilityKind.None;
        }
    }
    public EquipmentKeys.AbilityKind GetIdOrEmpty(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.None);
    }
    /// <summary>
    /// Returns Length, like GetEntryCount.
    /// </summary>
    public int GetEntryTotal()
    {
        return _EquipmentIconProperties.Length;
    }
    public EquipmentKeys.AbilityKind GetIdForIndex(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    public EquipmentKeys.AbilityKind ReadIdAt(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    public EquipmentKeys.AbilityKind LookupIdAt(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    /// <summary>
    /// Full scan from index 0, so it can return the first entry's sprite.
    /// </summary>
    public Sprite SearchIcon(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 0; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    /// <summary>
    /// Tests the inverted condition, Length &lt;= index. This splits the cases the same way as the
    /// other IncreaseEarnCoins getters: an index equal to Length already falls back.
    /// </summary>
    public EquipmentKeys.AbilityKind PickIdAt(int index)
    {
        if (_EquipmentIconProperties.Length <= index)
        {
            return EquipmentKeys.AbilityKind.IncreaseEarnCoins;
        }
        return _EquipmentIconProperties[index].Id;
    }
    /// <summary>
    /// The scan starts at index 1, so entry 0 is never compared. With [A, B] and kind A it returns
    /// null. With [A, B, A] it returns the sprite at index 2. With zero or one entry the loop body
    /// never runs, and the result is null.
    /// </summary>
    public Sprite FindIconStalled(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 1; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    public int GetIconTotal()
    {
        return _EquipmentIconProperties.Length;
    }
    /// <summary>
    /// Same index-1 scan as FindIconStalled.
    /// </summary>
    public Sprite FindIconSkippingFirst(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 1; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    public EquipmentKeys.AbilityKind SelectIdAt(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    /// <summary>
    /// Returns Length. An empty array gives 0 here, and every icon lookup then returns null.
    /// </summary>
    public int CountIcons()
    {
        return _EquipmentIconProperties.Length;
    }
    public EquipmentKeys.AbilityKind FetchIdAt(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    public EquipmentKeys.AbilityKind GetEntryIdAt(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    public EquipmentKeys.AbilityKind GetPropertyIdAt(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    /// <summary>
    /// Also starts at index 1, and gives the same result as FindIconSkippingFirst for every kind.
    /// </summary>
    public Sprite FindIconFromSecond(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 1; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    /// <summary>
    /// Index-1 scan, so a kind whose only entry is at index 0 yields null.
    /// </summary>
    public Sprite SearchIconStalled(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 1; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    public EquipmentKeys.AbilityKind GetIconIdAt(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    public Sprite SearchIconFromSecond(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 1; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    /// <summary>
    /// Scans from index 0, with the same result as FindIcon for every kind.
    /// </summary>
    public Sprite LookupIcon(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 0; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    public int GetIconLength()
    {
        return _EquipmentIconProperties.Length;
    }
    public EquipmentKeys.AbilityKind GetIdAtPosition(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    /// <summary>
    /// Scans from index 0. With duplicate Ids, the lowest index wins.
    /// </summary>
    public Sprite ResolveIcon(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 0; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    public Sprite MatchIcon(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 0; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    /// <summary>
    /// Index-1 scan. For a kind whose only entry is at index 0, this returns null while LookupIcon
    /// returns that sprite.
    /// </summary>
    public Sprite LookupIconStalled(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 1; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    public int GetNumIcons()
    {
        return _EquipmentIconProperties.Length;
    }
    public int GetIconNumber()
    {
        return _EquipmentIconProperties.Length;
    }
    public int GetPropertyNumber()
    {
        return _EquipmentIconProperties.Length;
    }
    public int CountEntries()
    {
        return _EquipmentIconProperties.Length;
    }
    /// <summary>
    /// Scans from index 1, like LookupIconStalled.
    /// </summary>
    public Sprite LookupIconFromSecond(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 1; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    /// <summary>
    /// Checks only the upper bound. A negative index throws as in the other index getters, and an
    /// index past the end yields IncreaseEarnCoins.
    /// </summary>
    public EquipmentKeys.AbilityKind GetIdSafe(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    /// <summary>
    /// Falls back to None, like GetIdAtOrNone.
    /// </summary>
    public EquipmentKeys.AbilityKind GetEntryIdOrNone(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.None);
    }
    public int GetPropertyEntryCount()
    {
        return _EquipmentIconProperties.Length;
    }
    public EquipmentKeys.AbilityKind GetPropertyIdOrNone(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.None);
    }
    /// <summary>
    /// Index-1 scan that returns the first match at or after the second entry.
    /// </summary>
    public Sprite ResolveIconFromSecond(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 1; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    public int GetEntryLength()
    {
        return _EquipmentIconProperties.Length;
    }
    public int GetEntryNumber()
    {
        return _EquipmentIconProperties.Length;
    }
    public int GetIconEntryCount()
    {
        return _EquipmentIconProperties.Length;
    }
    /// <summary>
    /// Falls back to None. With an empty list, every non-negative index returns None.
    /// </summary>
    public EquipmentKeys.AbilityKind GetIconIdOrNone(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.None);
    }
    public Sprite MatchIconFromSecond(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 1; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
    /// <summary>
    /// The parameter is used as a plain index and is not added to anything, so this behaves like
    /// GetIdAtIndex.
    /// </summary>
    public EquipmentKeys.AbilityKind GetIdAtOffset(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.IncreaseEarnCoins);
    }
    public EquipmentKeys.AbilityKind FetchIdOrNone(int index)
    {
        return (_EquipmentIconProperties.Length > index ? _EquipmentIconProperties[index].Id : EquipmentKeys.AbilityKind.None);
    }
    /// <summary>
    /// Index-1 scan, with the same result as FindIconFromSecond for every kind.
    /// </summary>
    public Sprite FindIconFromSecondByKey(EquipmentKeys.AbilityKind kind)
    {
        for (int i = 1; i < _EquipmentIconProperties.Length; i++)
        {
            if (_EquipmentIconProperties[i].Id == kind)
            {
                return _EquipmentIconProperties[i].Icon;
            }
        }
        return null;
    }
}
