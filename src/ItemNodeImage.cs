/*
 * A Unity asset that maps integer levels to sprites through an Inspector-set array of level/sprite
 * pairs. Each lookup method scans that array front to back and returns the sprite of the first
 * entry whose level matches, or null when none does.
 */
using System;
using UnityEngine;

public class ItemNodeImage : ScriptableObject
{

	#region Fields

	[Header("Data")]
	[SerializeField] private ItemProperties[] _Item;

	#endregion /Fields


	#region Methods

	public Sprite FindSpriteByLevel(int level)
	{
		// Example: with entries at levels 1, 3, 3, asking for level 3 stops at the second entry
		// and returns its sprite.
		for(int a = 0; a < this._Item.Length; a++)
		{
			if(this._Item[a].Level == level)
			{
				return this._Item[a].Texture;
			}
		}

		return null;
	}

	public Sprite GetSpriteForLevel(int level)
	{
		for(int a = 0; a < this._Item.Length; a++)
		{
			if(this._Item[a].Level == level)
			{
				return this._Item[a].Texture;
			}
		}

		return null;
	}

	public Sprite LookUpSpriteForLevel(int level)
	{
		for(int a = 0; a < this._Item.Length; a++)
		{
			if(this._Item[a].Level == level)
			{
				return this._Item[a].Texture;
			}
		}

		return null;
	}

	public Sprite ResolveSpriteByLevelValue(int level)
	{
		for(int a = 0; a < this._Item.Length; a++)
		{
			if(this._Item[a].Level == level)
			{
				return this._Item[a].Texture;
			}
		}

		return null;
	}

	public Sprite FetchSpriteForLevelFromSecond(int level)
	{
		// Starts at the second entry, so a level held only by the first entry gives null.
		for(int a = 1; a < this._Item.Length; a++)
		{
			if(this._Item[a].Level == level)
			{
				return this._Item[a].Texture;
			}
		}

		return null;
	}
	
	#endregion /Methods


	#region Nested classes	
	
	[Serializable]
	public struct ItemProperties
	{
		#region Fields

		public int Level;
		public Sprite Texture;

		#endregion /Fields
	}	
	
	#endregion /Nested classes

}
