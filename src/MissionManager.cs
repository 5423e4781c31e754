/*
 * Singleton holding inspector-assigned daily quest and mission data arrays plus an icon, and
 * building localized mission descriptions. Awake runs base setup before Initialize, and OnDestroy
 * runs Cleanup before base teardown. GetDescription chooses a localized format string by event
 * type and fills it from a mission property's targets.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MissionManager : Singleton<MissionManager> {
    [SerializeField, Header("Daily Quest")]
    public MissionData[] DailyQuest;

    [SerializeField, Header("Mission")]
    public MissionData[] MissionData;

    [SerializeField, Header("Icon")]
    public MissionIcon MissionIcon;

    protected override void OnDestroy() {
        Cleanup();
        base.OnDestroy();
    }

    protected override void Awake() {
        base.Awake();
        Initialize();
    }

    /// <summary>
    /// OwnItem passes QuantityTarget as argument 0 and LevelTarget as argument 1, so quantity 3 and
    /// level 5 supply "3" and "5"; None and unlisted ids return an empty string.
    /// </summary>
    public string GetDescription(EventKeys.EventId type, MissionData.MissionProperty property) {
        switch (type) {
            case EventKeys.EventId.None:
                return string.Empty;
            case EventKeys.EventId.OwnItem:
                return string.Format(ApplicationLanguage.Text_description_mission_own_item,
                    property.QuantityTarget.ToString(), property.LevelTarget.ToString());
            case EventKeys.EventId.Merge:
                return string.Format(ApplicationLanguage.Text_description_mission_merge,
                    property.QuantityTarget.ToString());
            case EventKeys.EventId.GetBonus:
                return string.Format(ApplicationLanguage.Text_description_mission_get_bonus,
                    property.QuantityTarget.ToString());
            default:
                return string.Empty;
        }
    }

    private void InitializeMissions() {
    }

    private void Initialize() {
        InitializeMissions();
    }

    private void Cleanup() {
    }
}
