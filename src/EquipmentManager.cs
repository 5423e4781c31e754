/*
 * Keeps a level and percent for each equipment ability. Awake builds the list, then fills it from
 * levels saved in PlayerPrefs and a lookup table keyed by level and ability. Load also announces
 * coin-earning and discount updates. SetAbility changes one entry. The queries read the cached
 * values, except MultiRewardCoins, which comes from its own asset.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipmentManager : Singleton<EquipmentManager>
{
    [HeaderAttribute("Data")]
    [SerializeField] private EquipmentGroupData _EquipmentData;
    [SerializeField] private EquipmentData _EquipmentMultiRewardCoins;
    /// <summary>
    /// Filled by Init. Load, SetAbility and the queries all expect Init to have run first, and
    /// Awake ensures this.
    /// </summary>
    private List<EquipmentProperty> _Equipments;

    [System.Serializable]
    public class EquipmentProperty
    {
        public EquipmentKeys.AbilityKind id;
        public float percent;
        public int level;
    }

    protected override void Awake()
    {
        base.Awake();
        Init();
        Load();
    }

    public void Save(EquipmentKeys.AbilityKind id, int level)
    {
        PlayerPrefs.SetInt(EquipmentKeys.GetKeyPrefs(id), level);
    }

    public void Load()
    {
        foreach(var equipment in _Equipments)
        {
            // An ability with no saved key starts at level 0.
            equipment.level = PlayerPrefs.GetInt(EquipmentKeys.GetKeyPrefs(equipment.id), 0);
            EquipmentData equipmentData = _EquipmentData.LookupItemByLevelAndAbility(equipment.level, equipment.id);

            if(equipmentData == null)
            {
                equipment.percent = 0f;
            }
            else
            {
                equipment.percent = equipmentData.Value;
            }
        }

        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateEarningCoins, null);
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateDiscountBuy, null);
    }

    public void SetAbility(EquipmentKeys.AbilityKind id, int value)
    {
        foreach(var equipment in _Equipments)
        {
            if(equipment.id == id)
            {
                equipment.level = value;

                EquipmentData equipmentData = _EquipmentData.LookupItemByLevelAndAbility(equipment.level, id);
                // When the table has no row for this level, the new level stays in memory but is
                // not saved or announced, and the loop goes on.
                if(equipmentData == null)
                {
                    equipment.percent = 0;
                }
                else
                {
                    equipment.percent = equipmentData.Value;

                    Save(id, value);
                    EventBus.Dispatch(this, GameEvents.GameEventType.UpdateEarningCoins, null);

                    break;
                }
            }
        }
    }

    public float GetPercents(EquipmentKeys.AbilityKind id)
    {
        // MultiRewardCoins is answered from its own asset before the list is searched, so its list
        // entry's percent is never returned here.
        if(id == EquipmentKeys.AbilityKind.MultiRewardCoins)
        {
            return _EquipmentMultiRewardCoins.Value;
        }

        foreach(var equipment in _Equipments)
        {
            if(equipment.id == id)
            {
                return equipment.percent;
            }
        }
        
        return 0; // Not found
    }

    public void Init()
    {
        _Equipments = new List<EquipmentProperty>();

        // Starts at 1, so enum value 0 gets no entry. If Count() returns 5, ids 1 to 4 are added.
        for(int i = EquipmentKeys.Count(), loop = 1; loop < i; loop++)
        {
            _Equipments.Add(new EquipmentProperty(){
                id = (EquipmentKeys.AbilityKind)loop,
                percent = 0f,
                level = 0
            });
        }
    }

    public bool IsUnlockedToBuy(EquipmentKeys.AbilityKind id, int level)
    {
        var equipment = this._Equipments.Find(x => x.id == id);

        if(equipment != null)
        {
            // Allows buying only up to the next level: an ability at level 2 returns true for
            // levels up to 3.
            return equipment.level + 1 >= level;
        }
        else
        {
            return false;
        }
    }

    public bool IsBuyCompleted(EquipmentKeys.AbilityKind id, int level)
    {
        var equipment = this._Equipments.Find(x => x.id == id);
        if (equipment != null)
        {
            // An ability at level 3 counts levels 1 to 3 as bought.
            return equipment.level >= level;
        }
        else
        {
            return false;
        }
    }
}
