/*
 * Holds a serialized list of wheel slots, set up in the Unity inspector, in which each slot pairs
 * a reward kind with a quantity, a weight and a sprite. It answers lookups against that list.
 * Index lookups return a slot's sprite or quantity, and fall back to null or 0 when the index is
 * at or past the end. Id lookups scan from the first slot and take the first match. RollPrize
 * picks a reward kind by a weighted random draw over the Percent values, and that kind can then be
 * passed to the id lookups to get its amount, icon or slot index. The array is the only state, and
 * its order fixes each slot's index.
 */
using UnityEngine;

public class WheelLuckyData : ScriptableObject
{
    /// <summary>
    /// Slot order here is the index used by the index-based getters and returned by the id-to-index
    /// scans. The random fallbacks need at least one entry, since Random.Range(0, 0) returns 0 and
    /// indexing an empty array throws.
    /// </summary>
    [SerializeField]
    private WheelLuckyProperty[] _WheelLuckyProperties;
    [System.Serializable]
    public struct WheelLuckyProperty
    {
        /// <summary>
        /// Several slots may share an Id, but the id-based lookups stop at the first, so later
        /// duplicates are reachable only by index.
        /// </summary>
        public RewardDefinitions.RewardKind Id;
        public int Quantity;
        /// <summary>
        /// Range only shapes the inspector slider. RollPrize treats the values as relative weights,
        /// so they need not sum to 100; with weights 1 and 3, the second slot wins 3 times in 4.
        /// </summary>
        [Range(0, 100)]
        public int Percent;
        public Sprite Icon;
    }
    /// <summary>
    /// Only the upper bound is checked: index 5 on a 5-slot wheel returns null, but the index must
    /// not be negative, because it then goes straight to the array access and throws.
    /// </summary>
    public Sprite IconAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    /// <summary>
    /// Returns 0 for an index at or past the end, which a caller cannot tell apart from a slot
    /// configured with Quantity 0.
    /// </summary>
    public int QuantityAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Quantity : 0;
    }
    /// <summary>
    /// Scans in slot order and returns the first matching slot's Quantity.
    /// </summary>
    public int AmountForReward(RewardDefinitions.RewardKind id)
    {
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            if (_WheelLuckyProperties[i].Id == id)
            {
                return _WheelLuckyProperties[i].Quantity;
            }
        }
        // With no match, the amount comes from a uniformly chosen slot rather than a fixed
        // default, so repeated calls with an absent id can return different values. Random.Range
        // with int arguments excludes its upper bound, so the pick stays inside the array.
        return _WheelLuckyProperties[Random.Range(0, _WheelLuckyProperties.Length)].Quantity;
    }
    /// <summary>
    /// Reports the array length, which is the exclusive upper bound for indices passed to the
    /// getters.
    /// </summary>
    public int SlotCount()
    {
        return _WheelLuckyProperties.Length;
    }
    public Sprite SpriteAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    public int AmountOrZeroAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Quantity : 0;
    }
    public Sprite PictureAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    /// <summary>
    /// Unlike the amount lookups, a missing id yields null here rather than a random slot's value.
    /// </summary>
    public Sprite IconScan(RewardDefinitions.RewardKind id)
    {
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            if (_WheelLuckyProperties[i].Id == id)
            {
                return _WheelLuckyProperties[i].Icon;
            }
        }
        return null;
    }
    public int RewardCount()
    {
        return _WheelLuckyProperties.Length;
    }
    public Sprite ImageAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    public int ValueOrZeroAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Quantity : 0;
    }
    public int AmountByIdC(RewardDefinitions.RewardKind id)
    {
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            if (_WheelLuckyProperties[i].Id == id)
            {
                return _WheelLuckyProperties[i].Quantity;
            }
        }
        return _WheelLuckyProperties[Random.Range(0, _WheelLuckyProperties.Length)].Quantity;
    }
    public int EntryCount()
    {
        return _WheelLuckyProperties.Length;
    }
    public Sprite SlotIcon(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    public Sprite IconAtRewardSlot(RewardDefinitions.RewardKind id)
    {
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            if (_WheelLuckyProperties[i].Id == id)
            {
                return _WheelLuckyProperties[i].Icon;
            }
        }
        return null;
    }
    public Sprite SlotSprite(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    public int PayoutAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Quantity : 0;
    }
    public Sprite SlotPicture(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    /// <summary>
    /// Returns 0 when nothing matches, the same result as a match in the first slot, so a 0 does
    /// not prove the id is present.
    /// </summary>
    public int RewardSlotScan(RewardDefinitions.RewardKind id)
    {
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            if (_WheelLuckyProperties[i].Id == id)
            {
                return i;
            }
        }
        return 0;
    }
    public Sprite WheelImage(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    public Sprite ImageForReward(RewardDefinitions.RewardKind id)
    {
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            if (_WheelLuckyProperties[i].Id == id)
            {
                return _WheelLuckyProperties[i].Icon;
            }
        }
        return null;
    }
    public int SegmentCount()
    {
        return _WheelLuckyProperties.Length;
    }
    public int TotalSlots()
    {
        return _WheelLuckyProperties.Length;
    }
    public int AmountByIdG(RewardDefinitions.RewardKind id)
    {
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            if (_WheelLuckyProperties[i].Id == id)
            {
                return _WheelLuckyProperties[i].Quantity;
            }
        }
        return _WheelLuckyProperties[Random.Range(0, _WheelLuckyProperties.Length)].Quantity;
    }
    public int TotalAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Quantity : 0;
    }
    public Sprite IconOf(RewardDefinitions.RewardKind id)
    {
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            if (_WheelLuckyProperties[i].Id == id)
            {
                return _WheelLuckyProperties[i].Icon;
            }
        }
        return null;
    }
    public int PrizeCount()
    {
        return _WheelLuckyProperties.Length;
    }
    public int ItemCount()
    {
        return _WheelLuckyProperties.Length;
    }
    public int WheelSize()
    {
        return _WheelLuckyProperties.Length;
    }
    public Sprite SegmentIcon(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    public Sprite IconRetrieve(RewardDefinitions.RewardKind id)
    {
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            if (_WheelLuckyProperties[i].Id == id)
            {
                return _WheelLuckyProperties[i].Icon;
            }
        }
        return null;
    }
    public int OptionCount()
    {
        return _WheelLuckyProperties.Length;
    }
    public int BonusAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Quantity : 0;
    }
    public Sprite SegmentSprite(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    public int CreditAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Quantity : 0;
    }
    public Sprite SegmentPicture(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    public Sprite IconMatch(RewardDefinitions.RewardKind id)
    {
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            if (_WheelLuckyProperties[i].Id == id)
            {
                return _WheelLuckyProperties[i].Icon;
            }
        }
        return null;
    }
    public int BonusOrZeroAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Quantity : 0;
    }
    /// <summary>
    /// Returns a reward kind, not an index; RewardSlotScan maps it back to a slot, resolving a
    /// duplicated kind to its first slot.
    /// </summary>
    public RewardDefinitions.RewardKind RollPrize()
    {
        // percent accumulates the total weight in the first pass, and percent2 is the running sum
        // for the second pass.
        int percent = 0;
        int percent2 = 0;
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            percent += _WheelLuckyProperties[i].Percent;
        }
        // The draw lies in [0, total): with weights 50, 30 and 20 the total is 100 and the draw
        // runs from 0 to 99. With positive total weight the last running sum equals the total and
        // exceeds any draw, so the loop returns.
        int percent3 = Random.Range(0, percent);
        for (int j = 0; j < _WheelLuckyProperties.Length; j++)
        {
            percent2 += _WheelLuckyProperties[j].Percent;
            // The first slot whose running sum passes the draw wins. With weights 50, 30, 20, a
            // draw of 49 returns the first slot and a draw of 50 returns the second.
            if (percent2 > percent3)
            {
                return _WheelLuckyProperties[j].Id;
            }
        }
        // Reached only when the total weight is 0: Random.Range(0, 0) returns 0, no running sum
        // exceeds it, and the result falls back to a uniform pick among all slots.
        return _WheelLuckyProperties[Random.Range(0, _WheelLuckyProperties.Length)].Id;
    }
    public int GrantAt(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Quantity : 0;
    }
    /// <summary>
    /// Follows the same first-match-then-random-slot rule as AmountForReward, so the result depends
    /// on Random state when the id is absent.
    /// </summary>
    public int AmountByIdK(RewardDefinitions.RewardKind id)
    {
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            if (_WheelLuckyProperties[i].Id == id)
            {
                return _WheelLuckyProperties[i].Quantity;
            }
        }
        return _WheelLuckyProperties[Random.Range(0, _WheelLuckyProperties.Length)].Quantity;
    }
    public Sprite PrizeIcon(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    public Sprite PrizeSprite(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    public int ChoiceCount()
    {
        return _WheelLuckyProperties.Length;
    }
    public int SectorCount()
    {
        return _WheelLuckyProperties.Length;
    }
    /// <summary>
    /// Same scan as RewardSlotScan: a match returns the slot's index, and a miss also returns 0.
    /// </summary>
    public int RewardIndexAltG(RewardDefinitions.RewardKind id)
    {
        for (int i = 0; i < _WheelLuckyProperties.Length; i++)
        {
            if (_WheelLuckyProperties[i].Id == id)
            {
                return i;
            }
        }
        return 0;
    }
    public Sprite WheelIcon(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
    public int PieceCount()
    {
        return _WheelLuckyProperties.Length;
    }
    public int LengthOfWheel()
    {
        return _WheelLuckyProperties.Length;
    }
    /// <summary>
    /// Follows the bounds rule of the other index getters, so an index past the end gives null.
    /// </summary>
    public Sprite PrizePicture(int index)
    {
        return _WheelLuckyProperties.Length > index ? _WheelLuckyProperties[index].Icon : null;
    }
}
