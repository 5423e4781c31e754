/*
 * Coroutine that waits until no dialog is shown, then points a hand at the busy item node and
 * waits for completion (notifyUi, with interaction UI off meanwhile) or a tap before hiding the
 * hand.
 */
using System.Collections.Generic;
using UnityEngine;
using MEC;

public partial class TutorialManager : Singleton<TutorialManager> {
    IEnumerator<float> HandPressCoroutine(bool notifyUi) {
        while (ApplicationManager.Instance.IsDialogEnable) yield return 0f;
        yield return Timing.WaitForSeconds(0.5f);
        GameManager.Instance.ForceUnlockAllBoxes();
        var pos = GameManager.Instance.GetPositionBusyItemNode();
        // MaxBounds means no node was found; exiting here happens before the UI is disabled, so
        // nothing needs restoring.
        if (pos == VectorConstants.MaxBounds) yield break;
        if (notifyUi) EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractUI, false);
        this.SetHandPress(pos);
        if (notifyUi) {
            // Reset before waiting, since only code outside this method sets the flag true; a
            // stale value would end the wait at once.
            this.isCompleted = false;
            while (!isCompleted) yield return 0f;
        } else {
            yield return Timing.WaitForSeconds(0.3f);
            this.tapReceived = false;
            while (!this.tapReceived) yield return 0f;
        }
        if (notifyUi) {
            EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractUI, true);
        }
        this.DisableHand();
    }
}
