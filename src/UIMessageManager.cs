/*
 * Shows or hides a HUD panel with a pop-in scale tween and sets a message label's text, skipping
 * each step whose serialized reference is unassigned.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIMessageManager : MonoBehaviour {
    [SerializeField] 
    [Header("UI")]
    private Transform _TransformBonusHud;
    [SerializeField] 
    [Header("Text")]
    private Text _MessageText;
    public void Close() {
        if (_TransformBonusHud != null) {
            _TransformBonusHud.gameObject.SetActive(false);
        }
    }
    public void Init() {
    }
    public void EnableHud() {
        if (_TransformBonusHud != null) {
            _TransformBonusHud.gameObject.SetActive(true);
            // Starting from zero scale lets the 0.2-second OutBack tween overshoot slightly before
            // settling at full size.
            _TransformBonusHud.localScale = Vector3.zero;
            _TransformBonusHud.DOScale(1, 0.2f).SetEase(Ease.OutBack);
        }
    }
    public void SetMessage(string message) {
        if (_MessageText != null) {
            _MessageText.text = message;
        }
    }
}
