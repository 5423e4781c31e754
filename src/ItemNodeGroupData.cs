/*
 * Holds a serialized array of ItemNodeData entries and answers three kinds of read-only query over
 * it: fetch an entry by array position, report the array length, or find the highest Level or an
 * entry with a given Level. No method writes to the array, so every method sees the same
 * Inspector-assigned state and none depends on another being called first. The many same-shaped
 * methods differ only in where a scan starts (index 0 or 1), what seed a maximum starts from (0 or
 * 1), and how many entries must exist before a failed level search falls back to the last entry.
 */
using UnityEngine;
public class ItemNodeGroupData : ScriptableObject
{
    /// <summary>
    /// Assigned in the Unity Inspector. Its order fixes the positions the index-based methods use,
    /// and level searches return the first entry in this order whose Level matches.
    /// </summary>
    [SerializeField]
    [Header ("Data")]
    private ItemNodeData[] _ItemNodeDatas;
    /// <summary>
    /// Returns null instead of reading past the end. With three entries, index 2 gives the last
    /// entry and index 3 gives null.
    /// </summary>
    public ItemNodeData GetNodeDataAt(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    /// <summary>
    /// Seeds the maximum at 0 and scans from index 1, so entry 0 never contributes. A result of 0
    /// means no later entry had a positive Level. With Levels [5, 2, 3] it returns 3.
    /// </summary>
    public int GetMaxLevel()
    {
        int maxLevel = 0;
        for (int i = 1; i < _ItemNodeDatas.Length; i++)
        {
            if (_ItemNodeDatas[i].Level > maxLevel)
            {
                maxLevel = _ItemNodeDatas[i].Level;
            }
        }
        return maxLevel;
    }
    /// <summary>
    /// Array length. Every method below whose body is only return _ItemNodeDatas.Length gives this
    /// same value.
    /// </summary>
    public int GetNodeCount()
    {
        return _ItemNodeDatas.Length;
    }
    public int GetNodeTotal()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData GetNodeDataByIndex(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    /// <summary>
    /// Same scan as GetMaxLevel: seed 0, starting at index 1.
    /// </summary>
    public int FindMaxLevel()
    {
        int maxLevel = 0;
        for (int i = 1; i < _ItemNodeDatas.Length; i++)
        {
            if (_ItemNodeDatas[i].Level > maxLevel)
            {
                maxLevel = _ItemNodeDatas[i].Level;
            }
        }
        return maxLevel;
    }
    public int CountNodes()
    {
        return _ItemNodeDatas.Length;
    }
    /// <summary>
    /// Scans from index 0 and returns the first entry whose Level equals level. When none matches,
    /// it returns the last entry, and it returns null only for an empty array. With Levels [1, 2,
    /// 2], level 2 returns index 1 and level 9 returns index 2.
    /// </summary>
    public ItemNodeData ScanNodeAtLevel(int level)
    {
        int count = _ItemNodeDatas.Length;
        for(int i = 0; i < count; i++)
        {
            if(_ItemNodeDatas[i].Level == level)
            {
                return _ItemNodeDatas[i];
            }
        }
        return _ItemNodeDatas.Length > 0 ? _ItemNodeDatas[_ItemNodeDatas.Length - 1] : null;
    }
    /// <summary>
    /// Same null-past-the-end rule as GetNodeDataAt.
    /// </summary>
    public ItemNodeData GetNodeAtPosition(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int TotalNodes()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData GetNodeForIndex(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public ItemNodeData LookUpNodeAt(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int NodeDataLength()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData FetchNodeAt(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int SizeOfNodes()
    {
        return _ItemNodeDatas.Length;
    }
    /// <summary>
    /// Differs from ScanNodeAtLevel in two ways: entry 0 is never matched, and the fallback needs
    /// at least two entries. With a single entry whose Level is 4, asking for level 4 returns null.
    /// </summary>
    public ItemNodeData LookUpNodeAtLevel(int level)
    {
        int count = _ItemNodeDatas.Length;
        for (int i = 1; i < count; i++)
        {
            if(_ItemNodeDatas[i].Level == level)
            {
                return _ItemNodeDatas[i];
            }
        }
        return _ItemNodeDatas.Length > 1 ? _ItemNodeDatas[_ItemNodeDatas.Length - 1] : null;
    }
    public int NodeArrayLength()
    {
        return _ItemNodeDatas.Length;
    }
    public int NodeListSize()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData ReadNodeAt(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int GetNodeLength()
    {
        return _ItemNodeDatas.Length;
    }
    /// <summary>
    /// Scans every entry from index 0 with seed 0, so the result is the largest Level whenever any
    /// Level is positive. With Levels [5, 2, 3] it returns 5, where GetMaxLevel returns 3.
    /// </summary>
    public int HighestLevel()
    {
        int maxLevel = 0;
        int count = _ItemNodeDatas.Length;
        for (int i = 0; i < count; i++)
        {
            if (_ItemNodeDatas[i].Level > maxLevel)
            {
                maxLevel = _ItemNodeDatas[i].Level;
            }
        }
        return maxLevel;
    }
    /// <summary>
    /// Same scan as GetMaxLevel: seed 0, starting at index 1.
    /// </summary>
    public int PeakLevel()
    {
        int maxLevel = 0;
        int count = _ItemNodeDatas.Length;
        for (int i = 1; i < count; i++)
        {
            if (_ItemNodeDatas[i].Level > maxLevel)
            {
                maxLevel = _ItemNodeDatas[i].Level;
            }
        }
        return maxLevel;
    }
    /// <summary>
    /// Seeds the maximum at 1 and starts at index 1, so the result is never below 1. An empty or
    /// single-entry array returns 1, where PeakLevel returns 0.
    /// </summary>
    public int TopLevel()
    {
        int maxLevel = 1;
        int count = _ItemNodeDatas.Length;
        for (int i = 1; i < count; i++)
        {
            if (_ItemNodeDatas[i].Level > maxLevel)
            {
                maxLevel = _ItemNodeDatas[i].Level;
            }
        }
        return maxLevel;
    }
    /// <summary>
    /// Same full scan from index 0 as HighestLevel.
    /// </summary>
    public int MaximumLevel()
    {
        int maxLevel = 0;
        int count = _ItemNodeDatas.Length;
        for (int i = 0; i < count; i++)
        {
            if (_ItemNodeDatas[i].Level > maxLevel)
            {
                maxLevel = _ItemNodeDatas[i].Level;
            }
        }
        return maxLevel;
    }
    public ItemNodeData PickNodeAt(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    /// <summary>
    /// Same rules as TopLevel: seed 1, starting at index 1, so the smallest possible result is 1.
    /// </summary>
    public int UpperLevel()
    {
        int maxLevel = 1;
        for (int i = 1; i < _ItemNodeDatas.Length; i++)
        {
            if (_ItemNodeDatas[i].Level > maxLevel)
            {
                maxLevel = _ItemNodeDatas[i].Level;
            }
        }
        return maxLevel;
    }
    /// <summary>
    /// Same scan as GetMaxLevel: seed 0, starting at index 1.
    /// </summary>
    public int CeilingLevel()
    {
        int maxLevel = 0;
        for (int i = 1; i < _ItemNodeDatas.Length; i++)
        {
            if (_ItemNodeDatas[i].Level > maxLevel)
            {
                maxLevel = _ItemNodeDatas[i].Level;
            }
        }
        return maxLevel;
    }
    public int CountOfNodes()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData SelectNodeAt(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    /// <summary>
    /// Same rules as LookUpNodeAtLevel: matching starts at index 1, and the last entry is the
    /// fallback only when there are at least two entries.
    /// </summary>
    public ItemNodeData FindLevelNode(int level)
    {
        for (int i = 1; i < _ItemNodeDatas.Length; i++)
        {
            if(_ItemNodeDatas[i].Level == level)
            {
                return _ItemNodeDatas[i];
            }
        }
        return _ItemNodeDatas.Length > 1 ? _ItemNodeDatas[_ItemNodeDatas.Length - 1] : null;
    }
    public ItemNodeData IndexNodeData(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int NodeSlotCount()
    {
        return _ItemNodeDatas.Length;
    }
    /// <summary>
    /// Walks from the end toward the start, reading i - 1, so i = Length maps to the last entry and
    /// i = 1 to the first. Every entry is checked. Only a strictly greater Level replaces the
    /// maximum, so the direction does not change the result, which equals HighestLevel's.
    /// </summary>
    public int GreatestLevel()
    {
        int maxLevel = 0;
        for(int i = _ItemNodeDatas.Length; i > 0; i--)
        {
            if(_ItemNodeDatas[i - 1].Level > maxLevel)
            {
                maxLevel = _ItemNodeDatas[i - 1].Level;
            }
        }
        return maxLevel;
    }
    public ItemNodeData NodeAtOrNull(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public ItemNodeData ElementAtNode(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int NodeGauge()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData NodeByPosition(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public ItemNodeData NodeByOffset(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int NodeEntryCount()
    {
        return _ItemNodeDatas.Length;
    }
    public int NodeItemCount()
    {
        return _ItemNodeDatas.Length;
    }
    public int NodeElementCount()
    {
        return _ItemNodeDatas.Length;
    }
    public int NodeMemberCount()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData NodeByNumber(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    /// <summary>
    /// Same rules as LookUpNodeAtLevel: entry 0 is skipped, and the fallback needs at least two
    /// entries.
    /// </summary>
    public ItemNodeData FindLevelNodeFromOne(int level)
    {
        int count = _ItemNodeDatas.Length;
        for (int i = 1; i < count; i++)
        {
            if(_ItemNodeDatas[i].Level == level)
            {
                return _ItemNodeDatas[i];
            }
        }
        return _ItemNodeDatas.Length > 1 ? _ItemNodeDatas[_ItemNodeDatas.Length - 1] : null;
    }
    public ItemNodeData NodeBySlot(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int NodeRecordCount()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData NodeByOrdinal(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public ItemNodeData NodeByRank(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int NodeSpanCount()
    {
        return _ItemNodeDatas.Length;
    }
    public int NodeValueCount()
    {
        return _ItemNodeDatas.Length;
    }
    /// <summary>
    /// Full scan from index 0 with the same fallback as ScanNodeAtLevel. It returns null only for
    /// an empty array, never merely because no entry matched.
    /// </summary>
    public ItemNodeData FindLevelNodeOrNull(int level)
    {
        int count = _ItemNodeDatas.Length;
        for (int i = 0; i < count; i++)
        {
            if (_ItemNodeDatas[i].Level == level)
            {
                return _ItemNodeDatas[i];
            }
        }
        return _ItemNodeDatas.Length > 0 ? _ItemNodeDatas[_ItemNodeDatas.Length - 1] : null;
    }
    public int NodeTally()
    {
        return _ItemNodeDatas.Length;
    }
    /// <summary>
    /// Matches from index 0 but falls back only when there are at least two entries. A single
    /// matching entry is still returned by the loop, while a single non-matching entry yields null.
    /// </summary>
    public ItemNodeData FindLevelNodeStrict(int level)
    {
        int count = _ItemNodeDatas.Length;
        for (int i = 0; i < count; i++)
        {
            if (_ItemNodeDatas[i].Level == level)
            {
                return _ItemNodeDatas[i];
            }
        }
        return _ItemNodeDatas.Length > 1 ? _ItemNodeDatas[_ItemNodeDatas.Length - 1] : null;
    }
    public ItemNodeData NodeBySequence(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int NodeTotalSize()
    {
        return _ItemNodeDatas.Length;
    }
    public int NodeQuantity()
    {
        return _ItemNodeDatas.Length;
    }
    /// <summary>
    /// Same rules as FindLevelNodeStrict: full scan, with the fallback only for two or more
    /// entries.
    /// </summary>
    public ItemNodeData FindLevelNodeForward(int level)
    {
        for (int i = 0; i < _ItemNodeDatas.Length; i++)
        {
            if (_ItemNodeDatas[i].Level == level)
            {
                return _ItemNodeDatas[i];
            }
        }
        return _ItemNodeDatas.Length > 1 ? _ItemNodeDatas[_ItemNodeDatas.Length - 1] : null;
    }
    public int NodeVolume()
    {
        return _ItemNodeDatas.Length;
    }
    /// <summary>
    /// Skips entry 0 when matching but falls back whenever there is at least one entry. A
    /// single-entry array therefore always returns that entry, whatever its Level, because the loop
    /// body never runs.
    /// </summary>
    public ItemNodeData FindLevelNodeBackward(int level)
    {
        for (int i = 1; i < _ItemNodeDatas.Length; i++)
        {
            if (_ItemNodeDatas[i].Level == level)
            {
                return _ItemNodeDatas[i];
            }
        }
        return _ItemNodeDatas.Length > 0 ? _ItemNodeDatas[_ItemNodeDatas.Length - 1] : null;
    }
    public int NodeAmount()
    {
        return _ItemNodeDatas.Length;
    }
    public int NodeSum()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData NodeByPlace(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int NodeLimit()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData NodeByLocation(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int NodeBound()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData NodeByCursor(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int NodeCapacity()
    {
        return _ItemNodeDatas.Length;
    }
    public int NodeExtent()
    {
        return _ItemNodeDatas.Length;
    }
    public int NodeRange()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData NodeByPoint(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int NodeMeasure()
    {
        return _ItemNodeDatas.Length;
    }
    /// <summary>
    /// Same rules as ScanNodeAtLevel: full scan, with null only for an empty array.
    /// </summary>
    public ItemNodeData FindLevelNodeCheck(int level)
    {
        int count = _ItemNodeDatas.Length;
        for (int i = 0; i < count; i++)
        {
            if (_ItemNodeDatas[i].Level == level)
            {
                return _ItemNodeDatas[i];
            }
        }
        return _ItemNodeDatas.Length > 0 ? _ItemNodeDatas[_ItemNodeDatas.Length - 1] : null;
    }
    public ItemNodeData NodeByStep(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    /// <summary>
    /// Same rules as LookUpNodeAtLevel: matching starts at index 1, and the fallback needs at least
    /// two entries.
    /// </summary>
    public ItemNodeData FindLevelNodeAny(int level)
    {
        for (int i = 1; i < _ItemNodeDatas.Length; i++)
        {
            if(_ItemNodeDatas[i].Level == level)
            {
                return _ItemNodeDatas[i];
            }
        }
        return _ItemNodeDatas.Length > 1 ? _ItemNodeDatas[_ItemNodeDatas.Length - 1] : null;
    }
    public ItemNodeData NodeByMarker(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public ItemNodeData NodeByTick(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    public int NodeReach()
    {
        return _ItemNodeDatas.Length;
    }
    public int NodeStock()
    {
        return _ItemNodeDatas.Length;
    }
    public int NodeHeadcount()
    {
        return _ItemNodeDatas.Length;
    }
    public int NodeFigure()
    {
        return _ItemNodeDatas.Length;
    }
    public ItemNodeData NodeByOffsetValue(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
    /// <summary>
    /// Like every index-taking method here, it returns the entry at that position, or null when
    /// index is not below Length.
    /// </summary>
    public ItemNodeData NodeByGap(int index)
    {
        return _ItemNodeDatas.Length > index ? _ItemNodeDatas[index] : null;
    }
}
