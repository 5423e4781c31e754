/*
 * Asset that returns a unit's extension string for a given index from serialized entries.
 */
using System;
using UnityEngine;

public class Unit : ScriptableObject
{
    [SerializeField]
    private UnitProperty[] _UnitProperties;

	public string GetExtension(int index)
	{
		// Indexes past the end reuse the last entry, so index 5 with three entries returns entry
		// 2.
		return index < _UnitProperties.Length ? _UnitProperties[index].Extension : _UnitProperties[_UnitProperties.Length - 1].Extension;
	}

    [Serializable]
    private struct UnitProperty
    {
        public int Id;
        public string Extension;
    }
}
