/*
 * Coroutine that waits until no dialog is open, pauses half a second, waits again, then shows a
 * pressing hand at the touch-box position. With hints, UI and game input stay off until
 * isCompleted turns true, then all boxes unlock and input returns; without hints, it waits for
 * tapReceived.
 */
using System.Collections.Generic;
using MEC;
using UnityEngine;

public partial class TutorialManager : Singleton<TutorialManager>
{
    private IEnumerator<float> HandTutorial(bool showHints)
    {
        while (Singleton<ApplicationManager>.Instance.IsDialogEnable)
        {
            yield return 0f;
        }

        yield return Timing.WaitForSeconds(0.5f);

        // Checked again because a dialog can open during the half-second pause.
        while (Singleton<ApplicationManager>.Instance.IsDialogEnable)
        {
            yield return 0f;
        }

        if (showHints)
        {
            EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractUI, false);
            EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractGame, false);
        }

        SetHandPress(Singleton<UIGameManager>.Instance.GetPositionTouchBox());

        if (showHints)
        {
            // Reset first so an earlier completion cannot end the wait at once.
            this.isCompleted = false;
            while (!this.isCompleted)
            {
                yield return 0f;
            }

            yield return Timing.WaitForSeconds(0.25f);
            Singleton<GameManager>.Instance.ForceUnlockAllBoxes();
        }
        else
        {
            yield return Timing.WaitForSeconds(0.3f);
            // Cleared after the 0.3 s delay, so taps made during it are ignored.
            this.tapReceived = false;
            while (!this.tapReceived)
            {
                yield return 0f;
            }
        }

        if (showHints)
        {
            EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractUI, true);
            EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractGame, true);
        }

        DisableHand();
    }
}
