using System;
using UnityEngine;

/// <summary>
/// Data asset with one entry a player level: the experience needed to leave it and the item caps
/// that apply while at it.
/// </summary>
public class LevelData : ScriptableObject
{
    [SerializeField]
    [Header("Data")]
    private LevelProperty[] _LevelProperties;

    /// <summary>
    /// The highest level in the table, the player's level cap.
    /// </summary>
    public int SelectHighestLevel()
    {
        int maxLevel = 0;
        for (int i = 0; i < _LevelProperties.Length; i++)
        {
            if (_LevelProperties[i].Level > maxLevel)
            {
                maxLevel = _LevelProperties[i].Level;
            }
        }
        return maxLevel;
    }

    /// <summary>
    /// Experience needed to go from this level to the next.
    /// </summary>
    public int QueryLevelUpExp(int level)
    {
        return FindProperty(level).Exp;
    }

    public int DetectMaxItem(int level)
    {
        return FindProperty(level).MaxItem;
    }

    public int GatherMaxItemInPlay(int level)
    {
        return FindProperty(level).MaxItemInPlay;
    }

    /// <summary>
    /// The first entry for the level; a level past the table gets the last entry.
    /// </summary>
    private LevelProperty FindProperty(int level)
    {
        for (int i = 0; i < _LevelProperties.Length; i++)
        {
            if (_LevelProperties[i].Level == level)
            {
                return _LevelProperties[i];
            }
        }
        return _LevelProperties[_LevelProperties.Length - 1];
    }

    [Serializable]
    public struct LevelProperty
    {
        public int Level;

        public int Exp;

        public int MaxItem;

        public int MaxItemInPlay;
    }
}
