/*
 * Runs the first tutorial as one MEC coroutine: a three-message welcome, then reminder rounds,
 * with hint, recall or hint-fade steps chosen by whether GameMovingManager reports moving cars.
 * Every step is awaited in turn. The tutorial is then marked complete and full-screen ads are
 * refreshed.
 */
using System.Collections.Generic;
using MEC;
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class TutorialManager : Singleton<TutorialManager>
{
    /// <summary>
    /// Every step uses WaitUntilDone, so the routines run strictly one after another and never
    /// overlap.
    /// </summary>
    private IEnumerator<float> Process_1stTutorial()
    {
        yield return Timing.WaitUntilDone(Timing.RunCoroutine(MessageRoutine(new List<string>()
                { ApplicationLanguage.Text_description_welcome_racer, ApplicationLanguage.Text_description_racing, ApplicationLanguage.Text_description_go_go})));

        yield return Timing.WaitUntilDone(Timing.RunCoroutine(ReminderRoutine(true)));
        yield return Timing.WaitUntilDone(Timing.RunCoroutine(ReminderRoutine(true)));

        if (!GameMovingManager.Instance.IsMovingCars())
        {
            yield return Timing.WaitUntilDone(Timing.RunCoroutine(DelayedHintRoutine(true)));
            yield return Timing.WaitUntilDone(Timing.RunCoroutine(RecallRoutine(true)));
        }

        // This is a fresh check, not an else: if the hint and recall above leave cars moving, this
        // branch runs as well.
        if (GameMovingManager.Instance.IsMovingCars())
        {
            yield return Timing.WaitForSeconds(3);
            yield return Timing.WaitUntilDone(Timing.RunCoroutine(HintFadeRoutine(true)));
        }

        yield return Timing.WaitUntilDone(Timing.RunCoroutine(ReminderRoutine(true)));
        yield return Timing.WaitUntilDone(Timing.RunCoroutine(ReminderRoutine(true)));

        if (!GameMovingManager.Instance.IsMovingCars())
            yield return Timing.WaitUntilDone(Timing.RunCoroutine(DelayedHintRoutine(true)));

        // Checked again after the hint above, so a second hint and the recall follow only if cars
        // are still idle.
        if (!GameMovingManager.Instance.IsMovingCars())
        {
            yield return Timing.WaitUntilDone(Timing.RunCoroutine(DelayedHintRoutine(true)));
            yield return Timing.WaitUntilDone(Timing.RunCoroutine(RecallRoutine(true)));
        }

        // Reached on every path once the steps above have finished.
        CompleteCurrentTutorial();
        TutorialCleanup.RefreshFullScreenAds(this);
    }
}
