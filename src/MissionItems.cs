/*
 * Drives one mission row in a UI list: chained setters fill its icon, description, progress bar
 * and reward slots, while Enable and Disable show or hide the row. Reward slots are taken from a
 * pool, kept in a list created in Awake and reused across calls, so Awake must run before
 * SetReward.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MissionItems : MonoBehaviour
{
    [SerializeField]
    private Image _ProcessMission = null;
    [SerializeField]
    private Text _ValueMission = null;
    [SerializeField]
    private Image _MissionIcon = null;
    [SerializeField]
    private Text _DescriptionMission = null;
    [SerializeField]
    private Transform _TransformReward = null;
    /// <summary>
    /// The list only grows, so slots from an earlier, longer reward set are hidden rather than
    /// returned.
    /// </summary>
    private List<MissionReward> _rewardItems;

    public MissionItems SetReward(MissionData.MissionProperty missionProperty) {
        // Starts at the current count so only the shortfall is fetched; with 2 slots and 3
        // rewards, one slot is taken from the pool.
        for (int i = _rewardItems.Count; i < missionProperty._MissionReward.Length; i++) {
            Transform rewardTransform = PoolManagerFacade.GetPoolInstance(PoolDefinitions.PoolKey.Reward_Layout, false);
            rewardTransform.SetParent(_TransformReward);
            rewardTransform.localPosition = VectorConstants.ZeroOffset;
            rewardTransform.localScale = VectorConstants.UnitScale;
            _rewardItems.Add(rewardTransform.GetComponent<MissionReward>());
        }
        // Hides every slot first so slots beyond this mission's reward count stay hidden.
        for (int i = 0; i < _rewardItems.Count; i++) {
            _rewardItems[i].Disable();
        }
        for (int i = 0; i < missionProperty._MissionReward.Length; i++) {
            MissionData.MissionReward rewardData = missionProperty._MissionReward[i];
            MissionReward rewardItem = _rewardItems[i];
            rewardItem.SetValue(Singleton<ApplicationManager>.Instance.AppendFromUnit(rewardData.Value, 0));
            rewardItem.SetIcon(Singleton<ApplicationManager>.Instance.GetIconReward(rewardData.RewardId));
            rewardItem.Enable();
        }
        return this;
    }

    public void Lock()
    {
    }

    public void Unlock()
    {
    }

    public MissionItems SetIcon(Sprite icon) {
        _MissionIcon.sprite = icon;
        return this;
    }

    public void Enable() {
        base.gameObject.SetActive(true);
    }

    public MissionItems SetProcess(int current, int total) {
        // The fill is the fraction done: current 3 of total 4 gives 0.75 and the text "3/4".
        _ProcessMission.fillAmount = ((float)current / (float)total);
        _ValueMission.text = string.Format("{0}/{1}", current.ToString(), total.ToString());
        return this;
    }

    public void Awake()
	{
		_rewardItems = new List<MissionReward>();
	}

    public MissionItems SetDescription(string description) {
        _DescriptionMission.text = description;
        return this;
    }

    public void Disable() {
        base.gameObject.SetActive(false);
    }
}
