/*
 * Holds an inspector-edited table that maps level numbers to prices, and returns the price for a
 * requested level. The eight lookup methods share one linear scan. Each returns the first matching
 * entry's Price, or -1 when no entry has that level.
 */
using System;
using UnityEngine;

public class ItemDiamondPrices : ScriptableObject
{
	/// <summary>
	/// -1 is the not-found signal, so a configured Price of -1 looks the same as a missing level.
	/// With levels {1: 10, 2: 25}, level 2 gives 25 and level 3 gives -1.
	/// </summary>
	public int FindPriceByLevel(int level)
	{
		for (int i = 0; i < this._Prices.Length; i++)
		{
			if (this._Prices[i].Level == level)
			{
				return this._Prices[i].Price;
			}
		}
		return -1;
	}

	public ItemDiamondPrices()
	{
	}

	public int SelectPriceByLevel(int level)
	{
		for (int i = 0; i < this._Prices.Length; i++)
		{
			if (this._Prices[i].Level == level)
			{
				return this._Prices[i].Price;
			}
		}
		return -1;
	}

	public int IndexPriceByLevel(int level)
	{
		for (int i = 0; i < this._Prices.Length; i++)
		{
			if (this._Prices[i].Level == level)
			{
				return this._Prices[i].Price;
			}
		}
		return -1;
	}

	public int SurveyPriceByLevel(int level)
	{
		for (int i = 0; i < this._Prices.Length; i++)
		{
			if (this._Prices[i].Level == level)
			{
				return this._Prices[i].Price;
			}
		}
		return -1;
	}

	public int ExplorePriceByLevel(int level)
	{
		for (int i = 0; i < this._Prices.Length; i++)
		{
			if (this._Prices[i].Level == level)
			{
				return this._Prices[i].Price;
			}
		}
		return -1;
	}

	public int CombPriceByLevel(int level)
	{
		for (int i = 0; i < this._Prices.Length; i++)
		{
			if (this._Prices[i].Level == level)
			{
				return this._Prices[i].Price;
			}
		}
		return -1;
	}

	public int DigPriceByLevel(int level)
	{
		for (int i = 0; i < this._Prices.Length; i++)
		{
			if (this._Prices[i].Level == level)
			{
				return this._Prices[i].Price;
			}
		}
		return -1;
	}

	public int DrawPriceByLevel(int level)
	{
		for (int i = 0; i < this._Prices.Length; i++)
		{
			if (this._Prices[i].Level == level)
			{
				return this._Prices[i].Price;
			}
		}
		return -1;
	}

	/// <summary>
	/// Order matters only when levels repeat, because the earlier entry is returned.
	/// </summary>
	[SerializeField]
	private ItemDiamondPrices.ItemDiamondPrice[] _Prices;

	[Serializable]
	public struct ItemDiamondPrice
	{
		public int Level;

		public int Price;
	}
}
