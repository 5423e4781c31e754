/*
 * Holds a designer-edited table of bonus entries in a Unity asset and answers two kinds of query
 * against it: a weighted random choice of a bonus kind, and lookups of an entry's icon or quantity
 * by kind. Every method reads the one serialized array, and none of them changes it. The many
 * numbered variants differ only in whether index 0 takes part in the scan, the weight sum or the
 * random fallback. Lookups return the first matching entry in array order. Quantity lookups and
 * weighted picks fall back to a random entry instead of failing.
 */
using UnityEngine;
using BonusKinds;
using System;


	public class BonusData : ScriptableObject
	{

		/// <summary>
		/// One row of the inspector table; Serializable lets Unity store the array of these structs
		/// inside the asset.
		/// </summary>
		[Serializable]
		public struct BonusProperty
		{
			public BonusKind BonusId;

			public int quantity;

			public Sprite Icon;

			/// <summary>
			/// The Range attribute only limits the inspector slider, so values assigned from code
			/// are not clamped. The weights need not total 100, because the pickers divide by their
			/// actual sum: weights 10 and 30 give Limit 40, and chances of 25% and 75%.
			/// </summary>
			[Range(0, 100)]
			public int Percents;
		}

		/// <summary>
		/// Array order matters: for a repeated BonusId the earliest scanned entry wins, and several
		/// variants ignore index 0 entirely.
		/// </summary>
		[SerializeField]
		BonusProperty[] _BonusProperties;

		/// <summary>
		/// Roulette-wheel selection over every entry, with one random draw per call.
		/// </summary>
		public BonusKind PickWeightedBonusKind1()
		{
			int Limit = 0;
			int cashe = 0;

			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				Limit += _BonusProperties[i].Percents;
			}

			// The integer overload of Random.Range excludes the upper bound, so rand is
			// 0..Limit-1. When every weight is zero, Limit is 0 and Range returns 0, so the
			// fallback after the loop picks an entry.
			int rand = UnityEngine.Random.Range(0, Limit);

			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				cashe += _BonusProperties[i].Percents;
				// Each entry wins the rand values below its running total. Example: weights 20, 30
				// and 50 give Limit 100, and rand is 0..99. The first entry takes rand 0..19, the
				// second 20..49 and the third 50..99.
				if (cashe > rand)
				{
					return _BonusProperties[i].BonusId;
				}
			}
			// With non-negative weights this line is reached only when every weight is zero,
			// because otherwise cashe reaches Limit, which exceeds rand. It then picks any entry
			// uniformly. An empty array throws IndexOutOfRangeException here, since Range(0, 0)
			// returns 0.
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].BonusId;
		}

		/// <summary>
		/// Linear scan from index 0 that returns the first matching Icon. It returns null when no
		/// entry matches, including on an empty array. The other FindIconByBonusId variants that
		/// start at 0 behave the same way.
		/// </summary>
		public Sprite FindIconByBonusId1(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		/// <summary>
		/// A miss does not signal failure: the result is the quantity of a random entry. Example:
		/// with entries A quantity 5 and B quantity 10, asking for C returns 5 or 10. Callers
		/// cannot tell this apart from a hit.
		/// </summary>
		public int FindQuantityByBonusId3(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}

			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].quantity;
		}

		/// <summary>
		/// The scan starts at index 1, so entry 0 is never matched even when its BonusId equals
		/// bonusName.
		/// </summary>
		public int FindQuantityByBonusId5(BonusKind bonusName)
		{
			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}

			// The fallback draws from indices 1..Length-1, which requires at least two entries.
			// With one entry, Range(1, 1) returns 1, and the index is out of range.
			return _BonusProperties[UnityEngine.Random.Range(1, _BonusProperties.Length)].quantity;
		}

		public Sprite FindIconByBonusId4(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		/// <summary>
		/// Every entry can match, but on a miss entry 0 is excluded from the random fallback.
		/// </summary>
		public int FindQuantityByBonusId6(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(1, _BonusProperties.Length)].quantity;
		}

		/// <summary>
		/// Entry 0 adds nothing to Limit and is skipped in the selection loop. Example: weights 50,
		/// 20 and 30 give Limit 50, so rand is 0..49. Entry 1 takes 0..19 (40%), entry 2 takes
		/// 20..49 (60%), and entry 0 never wins by weight.
		/// </summary>
		public BonusKind PickWeightedBonusKind6()
		{
			int Limit = 0;
			int cashe = 0;

			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				Limit += _BonusProperties[i].Percents;
			}

			int rand = UnityEngine.Random.Range(0, Limit);

			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				cashe += _BonusProperties[i].Percents;
				if (cashe > rand)
				{
					return _BonusProperties[i].BonusId;
				}
			}
			// Reached when entries 1 onward all weigh zero. Its range includes index 0, so this is
			// the only path on which entry 0 can be returned.
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].BonusId;
		}

		/// <summary>
		/// The scan skips index 0, but the fallback can still return entry 0's quantity on a miss.
		/// </summary>
		public int FindQuantityByBonusId7(BonusKind bonusName)
		{
			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].quantity;
		}

		public int FindQuantityByBonusId8(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].quantity;
		}

		/// <summary>
		/// Skips entry 0 both in the scan and in the fallback, so it needs at least two entries.
		/// </summary>
		public int FindQuantityByBonusId9(BonusKind bonusName)
		{
			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}

			return _BonusProperties[UnityEngine.Random.Range(1, _BonusProperties.Length)].quantity;
		}

		public Sprite FindIconByBonusId7(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		public int FindQuantityByBonusId11(BonusKind bonusName)
		{
			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}

			return _BonusProperties[UnityEngine.Random.Range(1, _BonusProperties.Length)].quantity;
		}

		/// <summary>
		/// Scans from index 0 and falls back to any entry, which makes it the same as
		/// FindQuantityByBonusId3.
		/// </summary>
		public int FindQuantityByBonusId12(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].quantity;
		}

		public Sprite FindIconByBonusId8(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		/// <summary>
		/// Same weighting and fallback as PickWeightedBonusKind1.
		/// </summary>
		public BonusKind PickWeightedBonusKind7()
		{
			int Limit = 0;
			int cashe = 0;

			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				Limit += _BonusProperties[i].Percents;
			}

			int rand = UnityEngine.Random.Range(0, Limit);

			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				cashe += _BonusProperties[i].Percents;
				if (cashe > rand)
				{
					return _BonusProperties[i].BonusId;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].BonusId;
		}

		public int FindQuantityByBonusId13(BonusKind bonusName)
		{
			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].quantity;
		}

		public Sprite FindIconByBonusId9(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		public Sprite FindIconByBonusId10(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		public Sprite FindIconByBonusId12(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		/// <summary>
		/// Scans all entries, but on a miss the fallback leaves out entry 0, as in
		/// FindQuantityByBonusId6.
		/// </summary>
		public int FindQuantityByBonusId19(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(1, _BonusProperties.Length)].quantity;
		}

		/// <summary>
		/// Starting at index 1 means a bonus stored only in entry 0 yields null here, while the
		/// variants that start at 0 return its icon.
		/// </summary>
		public Sprite FindIconByBonusId14(BonusKind bonusName)
		{
			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		/// <summary>
		/// Same as PickWeightedBonusKind6: entry 0's weight is ignored, and entry 0 is reachable
		/// only through the all-zero fallback.
		/// </summary>
		public BonusKind PickWeightedBonusKind11()
		{
			int Limit = 0;
			int cashe = 0;

			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				Limit += _BonusProperties[i].Percents;
			}

			int rand = UnityEngine.Random.Range(0, Limit);

			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				cashe += _BonusProperties[i].Percents;
				if (cashe > rand)
				{
					return _BonusProperties[i].BonusId;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].BonusId;
		}

		public int FindQuantityByBonusId20(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].quantity;
		}

		public Sprite FindIconByBonusId16(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		/// <summary>
		/// Both the scan and the fallback ignore entry 0, so a one-entry array throws on every
		/// call.
		/// </summary>
		public int FindQuantityByBonusId23(BonusKind bonusName)
		{
			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(1, _BonusProperties.Length)].quantity;
		}

		public int FindQuantityByBonusId24(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].quantity;
		}

		public int FindQuantityByBonusId25(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(1, _BonusProperties.Length)].quantity;
		}

		public Sprite FindIconByBonusId18(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		public Sprite FindIconByBonusId19(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		/// <summary>
		/// Weighting covers every entry, as in PickWeightedBonusKind1, but the fallback differs.
		/// </summary>
		public BonusKind PickWeightedBonusKind15()
		{
			int Limit = 0;
			int cashe = 0;

			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				Limit += _BonusProperties[i].Percents;
			}

			int rand = UnityEngine.Random.Range(0, Limit);

			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				cashe += _BonusProperties[i].Percents;
				if (cashe > rand)
				{
					return _BonusProperties[i].BonusId;
				}
			}
			// When every weight is zero, the choice is restricted to indices 1..Length-1. Entry 0
			// is then never returned, and a single-entry array indexes out of range.
			return _BonusProperties[UnityEngine.Random.Range(1, _BonusProperties.Length)].BonusId;
		}

		public int FindQuantityByBonusId27(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(1, _BonusProperties.Length)].quantity;
		}

		public Sprite FindIconByBonusId20(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		public int FindQuantityByBonusId28(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].quantity;
		}

		public int FindQuantityByBonusId29(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(1, _BonusProperties.Length)].quantity;
		}

		/// <summary>
		/// Entry 0 is skipped when matching but can still supply the quantity on a miss, as in
		/// FindQuantityByBonusId7.
		/// </summary>
		public int FindQuantityByBonusId30(BonusKind bonusName)
		{
			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].quantity;
		}

		public int FindQuantityByBonusId31(BonusKind bonusName)
		{
			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].quantity;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(0, _BonusProperties.Length)].quantity;
		}

		/// <summary>
		/// The scan begins at index 1, so entry 0's icon is unreachable from this method.
		/// </summary>
		public Sprite FindIconByBonusId23(BonusKind bonusName)
		{
			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		public Sprite FindIconByBonusId24(BonusKind bonusName)
		{
			for (int i = 1; i < _BonusProperties.Length; ++i)
			{
				if (_BonusProperties[i].BonusId == bonusName)
				{
					return _BonusProperties[i].Icon;
				}
			}
			return null;
		}

		/// <summary>
		/// Same as PickWeightedBonusKind15: every weight counts, but the all-zero fallback excludes
		/// entry 0.
		/// </summary>
		public BonusKind PickWeightedBonusKind19()
		{
			int Limit = 0;
			int cashe = 0;

			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				Limit += _BonusProperties[i].Percents;
			}

			int rand = UnityEngine.Random.Range(0, Limit);

			for (int i = 0; i < _BonusProperties.Length; ++i)
			{
				cashe += _BonusProperties[i].Percents;
				if (cashe > rand)
				{
					return _BonusProperties[i].BonusId;
				}
			}
			return _BonusProperties[UnityEngine.Random.Range(1, _BonusProperties.Length)].BonusId;
		}
	}
