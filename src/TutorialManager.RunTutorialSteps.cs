/*
 * Sequences tutorial steps as MEC coroutines: the opening dialog appears one frame late, and the
 * main run plays messages, reminders, a recall and optional hints one by one before completing.
 */
using System.Collections.Generic;
using MEC;
using UnityEngine;
using DG.Tweening;

public partial class TutorialManager : Singleton<TutorialManager>
{
    private IEnumerator<float> ShowInitialDialogRoutine()
    {
        // Yielding 0f waits one frame.
        yield return 0f;
        TutorialGuide.ShowStep(this, TutorialSteps.TutorialStep.InitialDialog, null, 1);
    }

    private IEnumerator<float> RunTutorialSteps()
    {
        // Each WaitUntilDone pauses here until the started routine ends, so steps never overlap.
        yield return Timing.WaitUntilDone(Timing.RunCoroutine(MessageRoutine(new List<string> { ApplicationLanguage.Text_description_welcome_racer, ApplicationLanguage.Text_description_racing, ApplicationLanguage.Text_description_go_go })));
        yield return Timing.WaitUntilDone(Timing.RunCoroutine(ReminderRoutine(true)));
        yield return Timing.WaitUntilDone(Timing.RunCoroutine(ReminderRoutine(false)));
        yield return Timing.WaitUntilDone(Timing.RunCoroutine(RecallRoutine(true)));
        // Car movement is checked before each hint, so a hint is skipped once cars move.
        if (!GameMovingManager.Instance.IsMovingCars()) yield return Timing.WaitUntilDone(Timing.RunCoroutine(DelayedHintRoutine(true)));
        if (!GameMovingManager.Instance.IsMovingCars()) yield return Timing.WaitUntilDone(Timing.RunCoroutine(DelayedHintRoutine(false)));
        CompleteCurrentTutorial();
        TutorialCleanup.RefreshFullScreenAds(this);
    }
}
