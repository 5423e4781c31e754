/*
 * Builds a row of equipment icons from icon data, each labelled with a multiplier, and shows the
 * multi-reward-coins icon only while its stored time has not run out. Awake first builds the
 * icons, then checks the timer, then subscribes to refresh events. Each event's key string
 * relabels one icon and checks the timer again. The key-to-icon dictionary is shared by the
 * building, labelling and showing code, and a coroutine checks the timer again once the remaining
 * time has passed.
 */
using MEC;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIEquipmentManager : Singleton<UIEquipmentManager>
{
    [SerializeField] private EquipmentIconData EquipmentIconData;
    [SerializeField] private Transform _EquipmentPrefab;
    [SerializeField] private Transform _EquipmentTransformGrid;
    [SerializeField] private float _OffSetDistance;
    [SerializeField] private ParticleSystem FxMultiCoins;
    /// <summary>
    /// Keys come from EquipmentKeys.tostr, so two data entries with the same id make Add throw
    /// during Init.
    /// </summary>
    private readonly Dictionary<string, Transform> _getChildEquipments = new();
    private Action<object> actionEvent;
    private CoroutineHandle _activeCoroutine;
    protected override void Awake()
    {
        base.Awake();
        Init();
        // Must follow Init, because SetStateEquipmentIcon finds nothing in an empty dictionary and
        // does nothing.
        RefreshStatusEquipments();
        AddListener();
    }
    private void AddListener()
    {
        // The delegate is kept in a field so that removal passes the same instance that was
        // registered.
        actionEvent = OnRefreshUIEquipments;
        EventBus.RegisterListener(this, GameEvents.GameEventType.RefreshUIEquipments, actionEvent);
    }
    private void RemoveListener()
    {
        EventBus.RemoveListener(this, GameEvents.GameEventType.RefreshUIEquipments, actionEvent);
    }
    private void OnRefreshUIEquipments(object param)
    {
        // The event payload must be a string or null, because any other type makes the cast throw.
        OnChangeKeyData((string)param);
    }
    protected override void OnDestroy()
    {
        RemoveListener();
        // Stops a pending timer check from running after this object is gone.
        Timing.KillCoroutines(_activeCoroutine);
        base.OnDestroy();
    }
    public void Init()
    {
        int count = this.EquipmentIconData.GetEntryNumber();
        Vector3 position = VectorConstants.ZeroOffset;
        for (int index = 0; index < count; index++)
        {
            GameObject item = UnityEngine.Object.Instantiate(_EquipmentPrefab.gameObject, _EquipmentTransformGrid);
            item.transform.localPosition = position;
            // Icons are spaced along x, so the third icon sits at the start x plus two offsets.
            position.x += _OffSetDistance;
            EquipmentKeys.AbilityKind equipmentId = this.EquipmentIconData.GetIdOrNone(index);
            _getChildEquipments.Add(EquipmentKeys.tostr(equipmentId), item.transform);
            // The label shows the stored percent plus one, so 0.25 is displayed as "x1.25".
            float percents = Singleton<EquipmentManager>.Instance.GetPercents(equipmentId) + 1f;
            Text label = item.GetComponentInChildren<Text>();
            if (label != null)
            {
                label.text = "x" + percents.ToString("0.00");
            }
            Image icon = item.GetComponent<Image>();
            if (icon != null)
            {
                icon.sprite = this.EquipmentIconData.LookupIcon(equipmentId);
            }
        }
    }
    public void RefreshStatusEquipments()
    {
        // Remaining seconds are the saved timestamp minus now, plus the stored total, so a stamp
        // 30 s ahead with a total of 60 gives 90.
        double eM = (DateTime.Parse(PlayerData.MultiRewardCoins, System.Globalization.CultureInfo.InvariantCulture) - HelperUnits.GetUtcNow()).TotalSeconds + PlayerData.TotalMultiRewardTime;
        if (eM < 0d)
        {
            eM = 0d;
        }
        if (eM > 0d)
        {
            // Only one timer check is pending at a time, because starting a new one kills the old
            // one.
            Timing.KillCoroutines(_activeCoroutine);
            _activeCoroutine = Timing.RunCoroutine(ActiveMultiRewardTime((float)eM));
            FxMultiCoins.Play();
        }
        else
        {
            PlayerData.TotalMultiRewardTime = 0;
            PlayerData.SaveTotalMultiRewardTime();
            AudioSettings.ScaleFactor = 0f;
            FxMultiCoins.Stop();
        }
        SetStateEquipmentIcon(EquipmentKeys.AbilityKind.MultiRewardCoins, (eM > 0d));
    }
    private void OnChangeKeyData(string param)
    {
        if (string.IsNullOrEmpty(param))
        {
            return;
        }
        UpdateStateValueEquipments(param);
        RefreshStatusEquipments();
    }
    public void SetStateEquipmentIcon(EquipmentKeys.AbilityKind equipmentId, bool active)
    {
        if (_getChildEquipments.TryGetValue(EquipmentKeys.tostr(equipmentId), out Transform transformItem))
        {
            // SetActive is called only when the current state differs from the requested one.
            if (transformItem.gameObject.activeSelf == !active)
            {
                transformItem.gameObject.SetActive(active);
            }
        }
    }
    public void UpdateStateValueEquipments(string key)
    {
        // Keys with no built icon are ignored.
        if (_getChildEquipments.TryGetValue(key, out Transform transformItem))
        {
            EquipmentKeys.AbilityKind equipmentId = EquipmentKeys.StringToEquipmentId(key);
            float percents = Singleton<EquipmentManager>.Instance.GetPercents(equipmentId) + 1.0f;
            // The icons' hub is hidden while the shop is open, where the equipment is bought.
            Text label = transformItem.GetComponentInChildren<Text>(true);
            if (label != null)
            {
                label.text = "x" + percents.ToString("0.00");
            }
        }
    }
    private IEnumerator<float> ActiveMultiRewardTime(float delaySeconds)
    {
        // The extra second puts the later check past expiry, so remaining time comes out near -1,
        // is clamped to 0, and the icon is hidden.
        yield return Timing.WaitForSeconds(delaySeconds + 1f);
        RefreshStatusEquipments();
    }
}
