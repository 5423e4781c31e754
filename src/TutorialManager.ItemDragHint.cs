/*
 * Coroutine that waits until no dialog is open, forces boxes unlocked, then animates a hand
 * between two free item nodes until isCompleted or tapReceived gets set.
 */
using System.Collections.Generic;
using MEC;
using UnityEngine;

public partial class TutorialManager : Singleton<TutorialManager>
{
	private IEnumerator<float> _ShowItemDragHint(bool ShowDialog)
	{
		while (Singleton<ApplicationManager>.Instance.IsDialogEnable)
		{
			yield return 0f;
		}
		// The dialog check repeats after the pause because a dialog may open during it.
		yield return Timing.WaitForSeconds(0.5f);
		while (Singleton<ApplicationManager>.Instance.IsDialogEnable)
		{
			yield return 0f;
		}
		Singleton<GameManager>.Instance.ForceUnlockAllBoxes();
		List<Vector3> FreeNodes = Singleton<GameManager>.Instance.GetRandomFreeToUseItemNode();
		// With fewer than two free nodes there is no drag path, so no hint appears.
		if (FreeNodes.Count >= 2)
		{
			if (ShowDialog)
			{
				EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractUI, false);
			}
			SetHandMoving(FreeNodes[0], FreeNodes[1]);
			if (ShowDialog)
			{
				// Reset before waiting so an earlier completion cannot end this hint at once.
				isCompleted = false;
				while (!isCompleted)
				{
					yield return 0f;
				}
			}
			else
			{
				yield return Timing.WaitForSeconds(0.3f);
				// Cleared only after the pause, so taps during it are ignored.
				tapReceived = false;
				while (!tapReceived)
				{
					yield return 0f;
				}
			}
			if (ShowDialog)
			{
				EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractUI, true);
			}
			DisableHand();
		}
	}
}
