using System;

/// <summary>
/// The tutorial's steps and how many there are. PlayerData keeps one saved flag a step, indexed by
/// the step's value.
/// </summary>
public static class TutorialSteps
{
    /// <summary>
    /// In the order the tutorial chains them: TutorialManager lets a step run only once the step
    /// just before it is done (InitialDialog excepted), and TutorialData's dialogs are sorted by
    /// these values. Saved flags are keyed by the value, so add steps only at the end.
    /// </summary>
    public enum TutorialStep
    {
        None,
        InitialDialog,
        ClickTransporter,
        ClickProducer,
        ClickSeller,
        UpgradeWorkbench,
        UnlockWorkbench,
        UnlockProduction,
        UnlockSecondProduction,
        ExportProduction,
        ClaimFreeDiamond,
        WatchAds,
        PlayerOnGameFirstTime
    }

    /// <summary>
    /// One above the highest step value, so every step has a slot in PlayerData's list.
    /// </summary>
    public static int GetStepCount()
    {
        int highest = 0;
        foreach (TutorialStep step in Enum.GetValues(typeof(TutorialStep)))
        {
            highest = Math.Max(highest, (int)step);
        }
        return highest + 1;
    }
}
