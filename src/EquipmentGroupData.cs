/*
 * Groups equipment assets in one inspector-filled array and gives read-only access to it by
 * position, by level, or by level plus ability, alongside counts that return the array length. The
 * many same-bodied methods fall into these shapes. Searches scan from index zero and return the
 * first match or null, and position reads return null past the end.
 */
using UnityEngine;

public class EquipmentGroupData : ScriptableObject
{
  /// <summary>
  /// The order of this array sets both the positions the index readers use and which item wins when
  /// several match a search.
  /// </summary>
  [SerializeField]
[Header("Data")] private EquipmentData[] _EquipmentData;

  /// <summary>
  /// Both level and ability must match: with items (level 2, A) then (level 2, B), asking for level
  /// 2 and B skips index 0 and returns index 1; null when no item matches both.
  /// </summary>
  public EquipmentData SearchItemByLevelAndAbility(int level, EquipmentKeys.AbilityKind ability)
  {
    for (int I = 0; I < this._EquipmentData.Length; I++)
    {
      if (this._EquipmentData[I].Level == level && this._EquipmentData[I].AbilityId == ability)
      {
        return this._EquipmentData[I];
      }
    }
    return null;
  }

  public EquipmentData GetItemAt(int index)
  {
    // With five items, index 4 returns the last item, while 5 or more gives null instead of an
    // out-of-range exception.
    return this._EquipmentData.Length > index? this._EquipmentData[index] :
        null;
  }

  public int GetItemCount()
  {
    // Valid positions for the index readers run from zero to this length minus one.
    return this._EquipmentData.Length;
  }

  public EquipmentData GetItemByIndex2(int index)
  {
    return this._EquipmentData.Length > index? this._EquipmentData[index] :
        null;
  }

  public int GetItemTotal()
  {
    return this._EquipmentData.Length;
  }

  public int GetItemLength()
  {
    return this._EquipmentData.Length;
  }

  public EquipmentData ReadItemAt(int index)
  {
    return this._EquipmentData.Length > index? this._EquipmentData[index]
    : null;
  }

  /// <summary>
  /// Same search as SearchItemByLevelAndAbility, returning the first item matching both keys or
  /// null.
  /// </summary>
  public EquipmentData LookupItemByLevelAndAbility(int level, EquipmentKeys.AbilityKind ability)
  {
    for (int I = 0; I < this._EquipmentData.Length; I++)
    {
      if (this._EquipmentData[I].Level == level && this._EquipmentData[I].AbilityId == ability)
      {
        return this._EquipmentData[I];
      }
    }
    return null;
  }

  public int ReadItemCount()
  {
    return this._EquipmentData.Length;
  }

  public int QueryItemCount()
  {
    return this._EquipmentData.Length;
  }

  /// <summary>
  /// Matches level alone, so when several abilities share a level the earliest item wins; for items
  /// (level 3, A) then (level 3, B), level 3 yields the A item.
  /// </summary>
  public EquipmentData PickItemByLevel(int level)
  {
    for (int I = 0; I < this._EquipmentData.Length; I++)
    {
      if (this._EquipmentData[I].Level == level)
      {
        return this._EquipmentData[I];
      }
    }
    return null;
  }

  public EquipmentData PickItemAt(int index)
  {
    return this._EquipmentData.Length > index? this._EquipmentData[index] :
        null;
  }

  public int CountAllItems()
  {
    return this._EquipmentData.Length;
  }

  public int CountEquipment()
  {
    return this._EquipmentData.Length;
  }

  public int CountEquipmentItems()
  {
    return this._EquipmentData.Length;
  }

  public EquipmentData MatchItemByLevel(int level)
  {
    for (int I = 0; I < this._EquipmentData.Length; I++)
    {
      if (this._EquipmentData[I].Level == level)
      {
        return this._EquipmentData[I];
      }
    }
    return null;
  }

  public EquipmentData LocateItemByLevel(int level)
  {
    for (int I = 0; I < this._EquipmentData.Length; I++)
    {
      if (this._EquipmentData[I].Level == level)
      {
        return this._EquipmentData[I];
      }
    }
    return null;
  }

  public int GetEquipmentTotal2()
  {
    return this._EquipmentData.Length;
  }

  public EquipmentData GetItemAtPosition(int index)
  {
    return this._EquipmentData.Length > index? this._EquipmentData[index] :
        null;
  }

  public EquipmentData GetItemByPosition(int index)
  {
    return this._EquipmentData.Length > index? this._EquipmentData[index] :
        null;
  }

  public EquipmentData ReadItemByIndex(int index)
  {
    return this._EquipmentData.Length > index? this._EquipmentData[index] :
        null;
  }

  public int GetEquipmentCount()
  {
    return this._EquipmentData.Length;
  }

  public EquipmentData PickItemByIndex(int index)
  {
    return this._EquipmentData.Length > index? this._EquipmentData[index] :
        null;
  }

  /// <summary>
  /// Same first-match level scan as PickItemByLevel; null when no item has that level.
  /// </summary>
  public EquipmentData FindLevelItem(int level)
  {
    for (int I = 0; I < this._EquipmentData.Length; I++)
    {
      if (this._EquipmentData[I].Level == level)
      {
        return this._EquipmentData[I];
      }
    }
    return null;
  }

  public EquipmentData FetchItemByIndex2(int index)
  {
    return this._EquipmentData.Length > index? this._EquipmentData[index] :
        null;
  }

  /// <summary>
  /// Despite its name this reads an item by position, returning the element at index or null once
  /// index reaches the array length.
  /// </summary>
  public EquipmentData TotalItemCount(int index)
  {
    return this._EquipmentData.Length > index? this._EquipmentData[index] :
        null;
  }

  public int ItemCountOf()
  {
    return this._EquipmentData.Length;
  }

  public EquipmentData GetItemByIndex(int index)
  {
    return this._EquipmentData.Length > index? this._EquipmentData[index] :
        null;
  }

  public int GetEquipmentTotal()
  {
    return this._EquipmentData.Length;
  }

  public EquipmentData FetchItemByIndex(int index)
  {
    return this._EquipmentData.Length > index? this._EquipmentData[index] :
        null;
  }
}
