/*
 * Shows a mission panel that lists normal and daily missions as pooled row items. Awake creates
 * both row lists, then fills the daily rows and then the normal rows. Each fill method first grows
 * its row list from the pool to the mission data length, hides every row, and then sets up and
 * shows the row for each mission whose first property has a non-negative level. EnableHud
 * registers the panel as the dialog and shows it. Close and DisableHud hide it, switch to the
 * level hub and unregister it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class UIMissionManager : Singleton<UIMissionManager>, IHudController
{
    /// <summary>
    /// Root object whose active state shows or hides the whole panel.
    /// </summary>
    [field : SerializeField, Header("UI")] Transform _TransformHub;

    [SerializeField] Transform _TransformViewDailyMission;
    [SerializeField] Transform _TransformViewNormalMission;

    /// <summary>
    /// These lists only grow; refills reuse rows already taken from the pool.
    /// </summary>
    List<MissionItems> _ItemsDailyMission;
    List<MissionItems> _ItemsNormalMission;

    public void Close()
    {
        this.TapOnButton(AudioDefinitions.SoundEvent.TapOnButton);
        DisableHud();
    }

    void Init()
    {
        _ItemsDailyMission = new List<MissionItems>();
        _ItemsNormalMission = new List<MissionItems>();
    }

    public void DisableHud()
    {
        _TransformHub.gameObject.SetActive(false);
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
    }

    public void InitNormalMission()
    {
        var missionsData = Singleton<MissionManager>.Instance.MissionData;
        // Starting at the current count fetches only the missing rows: with 3 rows and 5 missions,
        // 2 are fetched. If the data shrinks, the extra rows stay in the list and are hidden
        // below.
        for (int i = _ItemsNormalMission.Count; i < missionsData.Length; i++)
        {
            Transform t = PoolManagerFacade.GetPoolInstance(PoolDefinitions.PoolKey.Mission_Layout, false);
            MissionItems mi = t.GetComponent<MissionItems>();

            t.SetParent(_TransformViewNormalMission);
            t.localPosition = VectorConstants.ZeroOffset;
            t.localScale = VectorConstants.UnitScale;

            _ItemsNormalMission.Add(mi);
        }

        // Hiding every row first keeps rows for skipped missions, or past the data length,
        // invisible.
        for (int i = 0; i < _ItemsNormalMission.Count; i++)
        {
            _ItemsNormalMission[i].Disable();
        }

        for (int i = 0; i < missionsData.Length; i++)
        {
            // Row index matches mission index, so a mission whose first property has a negative
            // level leaves its row hidden.
            var missionProperty = missionsData[i].GetMissionProperty(0);
            if (missionProperty.Level < 0)
                continue;
            var item = _ItemsNormalMission[i];

            // Progress always starts at 0 against the property's target quantity.
            item
                .SetDescription(Singleton<MissionManager>.Instance.GetDescription(missionsData[i].GetMissionType(), missionProperty))
                .SetProcess(0, missionProperty.QuantityTarget)
                .SetIcon(Singleton<MissionManager>.Instance.MissionIcon.FindIconForMission02(missionsData[i].GetMissionType()))
                .SetReward(missionProperty)
                .Enable()
                ;
        }
    }

    public void EnableHud()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _TransformHub.gameObject.SetActive(true);
        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    /// <summary>
    /// Init must run before the fill methods, which read and grow its lists.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        Init();
        InitDailyMission();
        InitNormalMission();
    }

    public void InitDailyMission()
    {
        var missionsData = Singleton<MissionManager>.Instance.DailyQuest;
        // Same grow, hide, then show steps as the normal missions, on the daily quest data.
        for (int i = _ItemsDailyMission.Count; i < missionsData.Length; i++)
        {
            Transform t = PoolManagerFacade.GetPoolInstance(PoolDefinitions.PoolKey.Mission_Layout, false);
            MissionItems mi = t.GetComponent<MissionItems>();

            t.SetParent(_TransformViewDailyMission);
            t.localPosition = VectorConstants.ZeroOffset;
            t.localScale = VectorConstants.UnitScale;

            _ItemsDailyMission.Add(mi);
        }

        for (int i = 0; i < _ItemsDailyMission.Count; i++)
        {
            _ItemsDailyMission[i].Disable();
        }

        for (int i = 0; i < missionsData.Length; i++)
        {
            var missionProperty = missionsData[i].GetMissionProperty(0);
            if (missionProperty.Level < 0)
                continue;
            var item = _ItemsDailyMission[i];

            item
                .SetDescription(Singleton<MissionManager>.Instance.GetDescription(missionsData[i].GetMissionType(), missionProperty))
                .SetProcess(0, missionProperty.QuantityTarget)
                .SetIcon(Singleton<MissionManager>.Instance.MissionIcon.FindIconForMission02(missionsData[i].GetMissionType()))
                .SetReward(missionProperty)
                .Enable()
                ;
        }
    }
}
