/*
 * Waits until no dialog is open, unlocks all boxes, then moves a tutorial hand from a free item to
 * the start line and hides it once the step completes or a tap arrives.
 */
using System.Collections;
using System.Collections.Generic;
using MEC;
using UnityEngine;

public partial class TutorialManager : Singleton<TutorialManager>
{
	private IEnumerator<float> ShowHandToStartLine(bool sendUiEvents)
	{
		while (Singleton<ApplicationManager>.Instance.IsDialogEnable)
		{
			yield return 0f;
		}
		yield return Timing.WaitForSeconds(0.5f);
		// Checked again after the delay, because a dialog may open during it.
		while (Singleton<ApplicationManager>.Instance.IsDialogEnable)
		{
			yield return 0f;
		}
		Singleton<GameManager>.Instance.ForceUnlockAllBoxes();
		Vector3 freeItemPos = Singleton<GameManager>.Instance.GetPositionFreeItemNode();
		// MaxBounds means no free item node, so no hand appears.
		if (freeItemPos == VectorConstants.MaxBounds)
		{
			yield break;
		}
		if (sendUiEvents)
		{
			EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractUI, false);
		}
		this.SetHandMoving(freeItemPos, Singleton<GameManager>.Instance.GetPositionStartLine());
		if (sendUiEvents)
		{
			this.isCompleted = false;
			while (!this.isCompleted)
			{
				yield return 0f;
			}
		}
		else
		{
			// Taps during this 0.3 seconds are discarded when the flag is cleared.
			yield return Timing.WaitForSeconds(0.3f);
			this.tapReceived = false;
			while (!this.tapReceived)
			{
				yield return 0f;
			}
		}
		if (sendUiEvents)
		{
			EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractUI, true);
		}
		this.DisableHand();
	}
}
