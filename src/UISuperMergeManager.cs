/*
 * Shows and hides a merge HUD panel. Init puts one sprite on both side images, EnableHud activates
 * the panel, pops three images up from zero scale and fills its labels from ApplicationLanguage,
 * and Close hides the panel and calls GameManager's NormalMerge.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UISuperMergeManager : MonoBehaviour
{
	#region Unity Editors
	[SerializeField][Header("UI")] private Transform _TransformMergeHud;
	[SerializeField] private Image _IconItem;
	[SerializeField] private Image _curItemLeft;
	[SerializeField] private Image _curItemRight;

	[SerializeField][Header("Language")] private Text _LabelSuperMerge;
	[SerializeField][Header("Language")] private Text _label_WatchAds;
	[SerializeField][Header("Language")] private Text _label_free;
	#endregion Unity Editors
	#region Public Methods
	public void Init(Sprite sprite)
	{
		_curItemLeft.sprite = sprite;
		_curItemRight.sprite = sprite;
	}

	public void RefreshLanguage()
	{
		_label_free.text = ApplicationLanguage.Text_label_free;
		_label_WatchAds.text = ApplicationLanguage.Text_label_watch_ads;
		_LabelSuperMerge.text = ApplicationLanguage.Text_label_super_merge;
	}

	public void EnableHud()
	{
		// Each reference is null-checked, so an Inspector field left unassigned is skipped here;
		// Init and RefreshLanguage have no such checks.
		if (_TransformMergeHud != null)
		{
			_TransformMergeHud.gameObject.SetActive(true);
		}
		if (_IconItem != null)
		{
			_IconItem.transform.localScale = Vector3.zero;
			_IconItem.transform.DOComplete(false);
			// Scales from 0 to 1 over 0.2 seconds; OutBack overshoots slightly past 1 before
			// settling.
			_IconItem.transform.DOScale(1f, 0.2f).SetEase(Ease.OutBack);
		}
		if (_curItemLeft != null)
		{
			_curItemLeft.transform.localScale = Vector3.zero;
			_curItemLeft.transform.DOComplete(false);
			_curItemLeft.transform.DOScale(1f, 0.2f).SetEase(Ease.OutBack);
		}
		if (_curItemRight != null)
		{
			_curItemRight.transform.localScale = Vector3.zero;
			_curItemRight.transform.DOComplete(false);
			_curItemRight.transform.DOScale(1f, 0.2f).SetEase(Ease.OutBack);
		}
		// Labels are reloaded on every open, so a language change made while the HUD was hidden
		// shows up here.
		RefreshLanguage();
	}

	public void Close()
	{
		if (_TransformMergeHud != null)
		{
			_TransformMergeHud.gameObject.SetActive(false);
		}
		// Runs even when the panel reference is missing.
		Singleton<GameManager>.Instance.NormalMerge();
	}
	#endregion Public Methods
}
