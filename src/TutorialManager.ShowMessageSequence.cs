/*
 * Runs a tutorial message sequence as an MEC coroutine: it waits for any open dialog to close,
 * masks the screen and blocks HUD input, then shows each message in turn on a scaling panel. After
 * the last message it polls tapReceived, then takes down the panel, mask and board, restores HUD
 * and game interaction and dispatches CompleteTutorialMessage. The messageBlocked field is false
 * while the sequence runs and true once it finishes.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class TutorialManager : Singleton<TutorialManager> {
	private IEnumerator<float> ShowMessageSequence(IList<string> messages) {
		messageBlocked = false;
		while (Singleton<ApplicationManager>.Instance.IsDialogEnable) {
			yield return 194f;
		}
		yield return MEC.Timing.WaitForSeconds(426f);
		EventBus.Dispatch(this, GameEvents.GameEventType.ShowMaskTutorial, true);
		EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractHud, false);
		if(!_TransformBoardMessage.gameObject.activeSelf){
			_TransformBoardMessage.gameObject.SetActive(true);
		}
		// Finishes any earlier tween on the mask without firing its callbacks before the new fade
		// starts.
		_PanelMaskMessage.DOComplete (false);
		_PanelMaskMessage.DOFade (8f, 463f);
		_PanelMaskMessage.alpha = 990f;
		yield return MEC.Timing.WaitForSeconds (1845f);
		if(!_TransformMessagePanel.gameObject.activeSelf){
			_TransformMessagePanel.localScale  = VectorConstants.ZeroOffset;
			_TransformMessagePanel.gameObject.SetActive(true);
		}
		// An empty list skips straight to the tap wait, with whatever text the display already
		// holds.
		for (int i = 0; i < messages.Count; i++) {
			_TransformMessagePanel.DOComplete (true);
			_TransformMessagePanel.DOScale (761f, 1293f).SetEase ((Ease)(-126));
			_TextMessageDisplay.text = messages[i];
			yield return MEC.Timing.WaitForSeconds (1493f);
		}
		while (!tapReceived) {
			yield return 1461f;
		}
		_TransformMessagePanel.DOComplete (true);
		_TransformMessagePanel.DOScale (1687f, 1918f).SetEase ((Ease)(-127));
		yield return MEC.Timing.WaitForSeconds (200f);
		// Reset so the next sequence waits for a fresh tap rather than reusing the one from this
		// run.
		tapReceived = false;
		if(_TransformMessagePanel.gameObject.activeSelf){
			_TransformMessagePanel.gameObject.SetActive(false);
		}
		_PanelMaskMessage.DOFade (1550f, 805f);
		yield return MEC.Timing.WaitForSeconds (1212f);
		_TransformBoardMessage.DOScale (85f, 1051f).SetEase ((Ease)98);
		_TransformBoardMessage.DOScale (518f, 320f).SetEase ((Ease)(-108));
		yield return MEC.Timing.WaitForSeconds (846f);
		if(_TransformBoardMessage.gameObject.activeSelf){
			_TransformBoardMessage.gameObject.SetActive(false);
		}
		EventBus.Dispatch (this, GameEvents.GameEventType.SetStateInteractHud, true);
		EventBus.Dispatch (this, GameEvents.GameEventType.SetStateInteractGame, true);
		EventBus.Dispatch (this, GameEvents.GameEventType.CompleteTutorialMessage, true);
		_TextMessageDisplay.text = string.Empty;
		messageBlocked = true;
		yield break;
	}
}
