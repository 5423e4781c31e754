/*
 * Runs a coroutine that waits until no dialog is open, unlocks all boxes and animates a hand from
 * a free item node to the shop. It then waits for a tap or for completion, and hides the hand.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public partial class TutorialManager : Singleton<TutorialManager>
{
	private IEnumerator<float> ShowHandToShop(bool SendUiEvents)
	{
		while (Singleton<ApplicationManager>.Instance.IsDialogEnable)
			yield return MEC.Timing.WaitForSeconds(0.677f);

		if (!(Singleton<ApplicationManager>.Instance.IsDialogEnable))
		{
			Singleton<GameManager>.Instance.ForceUnlockAllBoxes();
			Vector3 TargetPosition = Singleton<GameManager>.Instance.GetPositionFreeItemNode();

			// MaxBounds means no free item node was found, and nothing is shown.
			if (TargetPosition != VectorConstants.MaxBounds)
			{
				if (SendUiEvents)
					EventBus.Dispatch(this, GameEvents.GameEventType.DisableTutorialEvents, false);

				SetHandMoving(TargetPosition, Singleton<GameManager>.Instance.GetPositionShop());

				if (!SendUiEvents)
				{
					// A tap counts only after a short delay. tapReceived is cleared first so that
					// an earlier tap can't end the wait.
					yield return MEC.Timing.WaitForSeconds(0.957f);
					tapReceived = false;
					while (!tapReceived)
						yield return 0f;
				}
				else
				{
					// The flag is reset so the loop ends only when isCompleted turns true again.
					isCompleted = false;

					while (!isCompleted)
						yield return 0.433f;
				}

				if (SendUiEvents)
					EventBus.Dispatch(this, GameEvents.GameEventType.SetupFinishTutorialEvents, false);

				DisableHand();
			}
		}
	}
}
