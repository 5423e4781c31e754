/*
 * Stores an inspector-edited table of equipment entries and looks up an entry's color or sprite by
 * ability kind and level. Every lookup method uses the same linear scan over the serialized array
 * and returns a field from the first entry whose id and level both match. Color lookups fall back
 * to white and sprite lookups fall back to null. Nothing here changes the table after it is
 * loaded, so lookups are read-only.
 */
using UnityEngine;
using Object = System.Object;
using System;
public class EquipmentImage : ScriptableObject
{
    /// <summary>
    /// Marked Serializable so Unity can show and save these entries inside the asset's array.
    /// </summary>
    [Serializable]
    public struct EquipmentProperties
    {
        public EquipmentKeys.AbilityKind id;
        public int Level;
        public Sprite Texture;
        public Color Color;
    }

    /// <summary>
    /// Order matters: when two entries share an id and level, only the earlier one is ever
    /// returned.
    /// </summary>
    [SerializeField][Header("Data")]
    EquipmentProperties[] _Equipment;

    /// <summary>
    /// Example: with entries (A,1,red) and (A,2,blue), the query (A,2) skips index 0 on level and
    /// returns blue at index 1, while (A,3) finds nothing and returns white.
    /// </summary>
    public Color FindEquipmentColor01(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            // An id match alone does not end the search; entries for the same id at other levels
            // are skipped and scanning continues.
            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Color;
                }
        }

        // White is (1,1,1,1), so a missing entry gives a neutral tint rather than a dark or
        // transparent one.
        return Color.white;
    }



    /// <summary>
    /// Same scan and same white fallback as FindEquipmentColor01, so both return the same color for
    /// the same arguments.
    /// </summary>
    public Color FindEquipmentColor06(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Color;
                }
        }

        return Color.white;
    }



    public Color FindEquipmentColor09(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Color;
                }
        }

        return Color.white;
    }



    /// <summary>
    /// Sprite counterpart of the color lookup, reading Texture from the first matching entry.
    /// </summary>
    public Sprite FindEquipmentTexture11(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Texture;
                }
        }

        // Callers must handle null; a matching entry whose Texture was left unassigned also yields
        // null, so null alone does not prove the entry is absent.
        return null;
    }



    public Sprite FindEquipmentTexture12(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Texture;
                }
        }

        return null;
    }



    /// <summary>
    /// Same first-match color lookup with a white fallback.
    /// </summary>
    public Color FindEquipmentColor12(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Color;
                }
        }

        return Color.white;
    }



    public Color FindEquipmentColor18(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Color;
                }
        }

        return Color.white;
    }



    /// <summary>
    /// Same first-match sprite lookup with a null fallback.
    /// </summary>
    public Sprite FindEquipmentTexture17(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Texture;
                }
        }

        return null;
    }



    public Sprite FindEquipmentTexture18(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Texture;
                }
        }

        return null;
    }



    public Color FindEquipmentColor20(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Color;
                }
        }

        return Color.white;
    }

    public Sprite FindEquipmentTexture25(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Texture;
                }
        }

        return null;
    }



    public Sprite FindEquipmentTexture27(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Texture;
                }
        }

        return null;
    }



    public Sprite FindEquipmentTexture40(EquipmentKeys.AbilityKind id, int level)
    {
        for (int r = 0; r < _Equipment.Length; r = r + 1)
        {

            if (_Equipment[r].id == id)
                if (_Equipment[r].Level == level)
                {
                    return _Equipment[r].Texture;
                }
        }

        return null;
    }
}
