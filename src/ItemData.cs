/*
 * Holds an inspector-edited table that pairs item IDs with icon sprites, and answers two questions
 * about it: how many entries it has, and which sprite belongs to an ID. Every count method returns
 * the array length. The four icon lookups run the same linear scan.
 */
using System;
using UnityEngine;

public class ItemData : ScriptableObject
{
	public int GetPropertyCount()
	{
		return this._ItemProperties.Length;
	}

	public int CountPropertyEntries()
	{
		return this._ItemProperties.Length;
	}

	public int FetchPropertyCount()
	{
		return this._ItemProperties.Length;
	}

	public ItemData()
	{
	}

	/// <summary>
	/// The scan runs in array order and returns the first match, so when IDs repeat the earlier
	/// entry wins. For example, with {5, A} and {5, B}, ID 5 gives A. An unknown ID yields null, so
	/// callers must check for it before using the sprite.
	/// </summary>
	public Sprite GetIconByItemId(int itemId)
	{
		for (int i = 0; i < this._ItemProperties.Length; i++)
		{
			if (this._ItemProperties[i].itemID == itemId)
			{
				return this._ItemProperties[i].Icon;
			}
		}
		return null;
	}

	public int QueryPropertyCount()
	{
		return this._ItemProperties.Length;
	}

	public Sprite FetchIconByItemId(int itemId)
	{
		for (int i = 0; i < this._ItemProperties.Length; i++)
		{
			if (this._ItemProperties[i].itemID == itemId)
			{
				return this._ItemProperties[i].Icon;
			}
		}
		return null;
	}

	public Sprite PickIconByItemId(int itemId)
	{
		for (int i = 0; i < this._ItemProperties.Length; i++)
		{
			if (this._ItemProperties[i].itemID == itemId)
			{
				return this._ItemProperties[i].Icon;
			}
		}
		return null;
	}

	public int FindPropertyCount()
	{
		return this._ItemProperties.Length;
	}

	public int MeasurePropertyCount()
	{
		return this._ItemProperties.Length;
	}

	public int TallyPropertyCount()
	{
		return this._ItemProperties.Length;
	}

	public int TotalPropertyCount()
	{
		return this._ItemProperties.Length;
	}

	public int SizePropertyCount()
	{
		return this._ItemProperties.Length;
	}

	public int SumPropertyCount()
	{
		return this._ItemProperties.Length;
	}

	public int NumberPropertyCount()
	{
		return this._ItemProperties.Length;
	}

	public Sprite CheckIconByItemId(int itemId)
	{
		for (int i = 0; i < this._ItemProperties.Length; i++)
		{
			if (this._ItemProperties[i].itemID == itemId)
			{
				return this._ItemProperties[i].Icon;
			}
		}
		return null;
	}

	public int LengthPropertyCount()
	{
		return this._ItemProperties.Length;
	}

	public int GetPropertyLength()
	{
		return this._ItemProperties.Length;
	}

	/// <summary>
	/// This array is edited in the inspector. Its order decides which entry a lookup returns when
	/// an ID repeats.
	/// </summary>
	[SerializeField]
	[Header("Config")]
	private ItemData.ItemProperty[] _ItemProperties;

	/// <summary>
	/// Marked Serializable so Unity can store each ID and sprite pair inside the asset.
	/// </summary>
	[Serializable]
	public struct ItemProperty
	{
		public int itemID;

		public Sprite Icon;
	}
}
