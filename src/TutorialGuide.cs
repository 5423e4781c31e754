using UnityEngine;
using TutorialStep = TutorialSteps.TutorialStep;

/// <summary>
/// The calls the game's parts make on the tutorial, under the names each caller uses. "Is done"
/// reads PlayerData; "show" asks TutorialManager to show a step's hand, arrow or outline at a
/// target; "complete" reports the player's action to TutorialManager. With no TutorialManager in
/// the scene, show and complete do nothing.
/// </summary>
public static class TutorialGuide
{
    #region Is done

    public static bool IsTutorialDone(MonoBehaviour sender, TutorialStep step)
    {
        return PlayerData.IsTutorialDone(step);
    }

    public static bool IsStepDone(MonoBehaviour sender, TutorialStep step)
    {
        return PlayerData.IsTutorialDone(step);
    }

    public static bool CheckTutorialState(MonoBehaviour sender, TutorialStep step)
    {
        return PlayerData.IsTutorialDone(step);
    }

    #endregion
    #region Show a step at a target

    /// <summary>
    /// index picks the phase of a two-phase step (1: the first pointer, 2: the arrow on target);
    /// TutorialManager ignores a repeat of the step and index already showing.
    /// </summary>
    public static void ShowStep(MonoBehaviour sender, TutorialStep step, Transform target, int index)
    {
        TutorialManager manager = Singleton<TutorialManager>.Instance;
        if (manager == null)
        {
            return;
        }
        manager.ExecuteTutorial(step, target, index);
    }

    public static void ShowStepAt(MonoBehaviour sender, TutorialStep step, Transform target, int index)
    {
        ShowStep(sender, step, target, index);
    }

    public static void ShowTutorial(MonoBehaviour sender, TutorialStep step, Transform target, int index)
    {
        ShowStep(sender, step, target, index);
    }

    public static void ShowTutorialState(MonoBehaviour sender, TutorialStep step, Transform target, int index)
    {
        ShowStep(sender, step, target, index);
    }

    public static void ShowTutorialPointer(MonoBehaviour sender, TutorialStep step, Transform target, int index)
    {
        ShowStep(sender, step, target, index);
    }

    public static void ShowPointer(MonoBehaviour sender, TutorialStep step, Transform target, int index)
    {
        ShowStep(sender, step, target, index);
    }

    public static void ShowGuidePointer(MonoBehaviour sender, TutorialStep step, Transform target, int index)
    {
        ShowStep(sender, step, target, index);
    }

    public static void SetGuideTarget(MonoBehaviour sender, TutorialStep step, Transform target, int index)
    {
        ShowStep(sender, step, target, index);
    }

    public static void Play(MonoBehaviour sender, TutorialStep step, Transform target, int index)
    {
        ShowStep(sender, step, target, index);
    }

    #endregion
    #region Complete a step

    /// <summary>
    /// Without force, the step counts only while it is the one TutorialManager is showing; with
    /// force, it is saved as done whatever is showing.
    /// </summary>
    public static void CompleteStep(MonoBehaviour sender, TutorialStep step, bool force)
    {
        TutorialManager manager = Singleton<TutorialManager>.Instance;
        if (manager == null)
        {
            return;
        }
        manager.PostCompleted(step, force);
    }

    public static void FinishStep(MonoBehaviour sender, TutorialStep step, bool force)
    {
        CompleteStep(sender, step, force);
    }

    public static void SetTutorialDone(MonoBehaviour sender, TutorialStep step, bool force)
    {
        CompleteStep(sender, step, force);
    }

    #endregion
}
