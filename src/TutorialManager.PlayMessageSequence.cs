/*
 * Shows a list of tutorial messages one at a time on a board, first waiting for any open dialog to
 * close. While it runs, messageBlocked is set, and UI and game interaction are switched off
 * through the event bus. Both are restored at the end. Each message scales in, waits for a tap,
 * then scales out before the next one.
 */
using System.Collections.Generic;
using DG.Tweening;
using MEC;
using UnityEngine;

public partial class TutorialManager : Singleton<TutorialManager> {
    #region Coroutine

	private IEnumerator<float> PlayMessageSequence(IList<string> messages)
	{
		messageBlocked = true;
		// Polls once per frame until no dialog is open, so the board never overlaps one.
		while (Singleton<ApplicationManager>.Instance.IsDialogEnable)
		{
			yield return 0f;
		}
		yield return Timing.WaitForSeconds(0.5f);
		EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractUI, false);
		EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractGame, false);
		if (!_TransformBoardMessage.gameObject.activeSelf)
		{
			_TransformBoardMessage.localScale = Vector3.one;
			_TransformBoardMessage.gameObject.SetActive(true);
		}
		_PanelMaskMessage.DOComplete();
		_PanelMaskMessage.DOFade(1f, 0.35f);
		// The fade's start value is read when the tween first updates, so setting alpha after
		// creating the tween makes the mask fade in from zero.
		_PanelMaskMessage.alpha = 0f;
		yield return Timing.WaitForSeconds(0.35f);
		if (!_TransformMessagePanel.gameObject.activeSelf)
		{
			_TransformMessagePanel.localScale = VectorConstants.ZeroOffset;
			_TransformMessagePanel.gameObject.SetActive(true);
		}
		for (int i = 0; i < messages.Count; i++)
		{
			_TransformMessagePanel.DOComplete();
			_TransformMessagePanel.DOScale(1f, 0.2f).SetEase(Ease.OutBack);
			_TextMessageDisplay.text = messages[i];
			yield return Timing.WaitForSeconds(0.5f);
			// Cleared after the half-second pause, so a tap made before or during that pause does
			// not skip this message.
			tapReceived = false;
			while (!tapReceived)
			{
				yield return 0f;
			}
			_TransformMessagePanel.DOComplete();
			_TransformMessagePanel.DOScale(0f, 0.2f).SetEase(Ease.InBack);
			yield return Timing.WaitForSeconds(0.2f);
		}
		_TransformBoardMessage.DOScale(0f, 0.2f).SetEase(Ease.InBack);
		_TransformBoardMessage.DOScale(0f, 0.2f).SetEase(Ease.InBack);
		yield return Timing.WaitForSeconds(0.2f);
		if (_TransformMessagePanel.gameObject.activeSelf)
		{
			_TransformMessagePanel.gameObject.SetActive(false);
		}
		_PanelMaskMessage.DOFade(0f, 0.2f);
		yield return Timing.WaitForSeconds(0.2f);
		if (_TransformBoardMessage.gameObject.activeSelf)
		{
			_TransformBoardMessage.gameObject.SetActive(false);
		}
		EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractUI, true);
		EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractGame, true);
		_TextMessageDisplay.text = string.Empty;
		// Released only after the board is hidden and interaction is restored.
		messageBlocked = false;
	}
    #endregion Coroutine
}
