/*
 * A serialized table of per-level shop entries, with lookups that scan the array in order and
 * return the first entry whose Level matches, or a fixed fallback when none does.
 */
using UnityEngine;

public class ItemShopDetail : ScriptableObject
{
    [System.Serializable]
    public struct ItemShopProperty
    {
        /// <summary>
        /// Lookups match on this field, so if two entries share a level, only the earlier one is
        /// ever returned.
        /// </summary>
        public int Level;
        public string Name;
        public float Speed;
        public float Earning;
    }

    [SerializeField]
    private ItemShopProperty[] _ItemShopProperties;

	public ItemShopProperty ResolvePropertyByLevel(int level)
	{
		for(int i=0;i<_ItemShopProperties.Length;i++)
		{
			if(_ItemShopProperties[i].Level == level)
			{
				return _ItemShopProperties[i];
			}
		}
		// A miss is reported as Level -1 with zero Speed and Earning, so callers can test Level to
		// tell a miss from a real entry.
		return new ItemShopProperty { Level = -1, Name = "????", Speed = 0f, Earning = 0f};
	}

	public string PickNameByLevel(int level)
	{
		for(int i=0;i<_ItemShopProperties.Length;i++)
		{
			if (_ItemShopProperties[i].Level == level)
			{
				return _ItemShopProperties[i].Name;
			}
		}
		return "????";
	}

    public float PullSpeedByLevel(int level)
    {
        for (int i = 0; i < _ItemShopProperties.Length; i++)
        {
            if (_ItemShopProperties[i].Level == level)
            {
                return _ItemShopProperties[i].Speed;
            }
        }
        // Returns 0f on a miss, the same as an entry stored with zero Speed.
        return 0f;
    }

    public float ViewEarningByLevel(int level)
    {
        for (int i = 0; i < _ItemShopProperties.Length; i++)
        {
            if (_ItemShopProperties[i].Level == level)
            {
                return _ItemShopProperties[i].Earning;
            }
        }
        return 0f;
    }
}
