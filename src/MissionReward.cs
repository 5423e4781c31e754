/*
 * Shows one mission reward as an inspector-assigned icon and value text; callers set both and show
 * or hide it by toggling its GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionReward : MonoBehaviour {
    [SerializeField]
    private Image _RewardIcon;

    [SerializeField]
    private Text _RewardValue;

    public void SetValue(string value) {
        _RewardValue.text = value;
    }

    public void SetIcon(Sprite sprite) {
        _RewardIcon.sprite = sprite;
    }

    public void Enable() {
        gameObject.SetActive(true);
    }

    public void Disable() {
        gameObject.SetActive(false);
    }
}
