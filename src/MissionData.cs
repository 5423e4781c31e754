using System;
using UnityEngine;

/// <summary>
/// Data asset for one mission: the event it counts and, per step, the target and the rewards.
/// </summary>
public class MissionData : ScriptableObject
{
    [SerializeField]
    [Header("Data")]
    private EventKeys.EventId _MissionType;

    [SerializeField]
    private MissionProperty[] _MissionProperties;

    public EventKeys.EventId GetMissionType()
    {
        return _MissionType;
    }

    public MissionProperty GetMissionProperty(int index)
    {
        return _MissionProperties[index];
    }

    /// <summary>
    /// One step of the mission. A negative Level hides the mission from the list.
    /// </summary>
    [Serializable]
    public struct MissionProperty
    {
        public int Level;

        /// <summary>How many times the event must happen (or items be owned).</summary>
        public int QuantityTarget;

        /// <summary>The item level an OwnItem mission asks for.</summary>
        public int LevelTarget;

        public MissionReward[] _MissionReward;
    }

    [Serializable]
    public struct MissionReward
    {
        public RewardDefinitions.RewardKind RewardId;

        public int Value;
    }
}
