/*
 * Switches a level-up view in and out of the game's dialog state using three singletons and one
 * serialized UI component. Opening methods register this object with ApplicationManager through
 * SetDialog, show the HUD on the UI component and put UIGameManager on its coins hub. Closing
 * methods unregister it, hide the work level-up view, put UIGameManager on its level hub and pass
 * a sound event to AnalyticsTracker.PlaySound. Many public methods are thin wrappers that
 * unregister and then delegate to a closing method, so ApplicationManager receives UnSetDialog
 * twice. Apart from the UI reference, the class keeps no state.
 */
using UnityEngine;

public class TransportLvUpManager : Singleton<TransportLvUpManager>, 
    IHudController
{
    /// <summary>
    /// Optional Inspector reference. Every use is behind a null check, so if it is unassigned,
    /// dialog registration and hub switching still run and only the view toggle is skipped.
    /// </summary>
    [SerializeField]
    [Header("References")]
    private UITransportLvUpManager _UiTransportLvUpManager;

    /// <summary>
    /// Closing path with SoundEvent.None, so no audible event is requested. Its body matches
    /// OpenBasePanel step for step: unregister first, then hide the view, then switch the hub to
    /// the level display.
    /// </summary>
    public void CloseDialog()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
    }

    /// <summary>
    /// Delegates to DisableHud, which unregisters again and reports TapOnButton. Apart from the
    /// repeated UnSetDialog, the result equals calling DisableHud directly.
    /// </summary>
    public void CloseToHud()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        DisableHud();
    }

    /// <summary>
    /// Closes through ShowDiamondsPanel, so Diamonds is the sound event reported.
    /// </summary>
    public void CloseWithDiamonds()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowDiamondsPanel();
    }

    /// <summary>
    /// Same steps and sound as ShowTapButtonView and DisableHud: close and report TapOnButton.
    /// </summary>
    public void ShowButtonPanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    /// <summary>
    /// ReturnToButtonPanel, ResumeButtonPanel, DismissButtonPanel and DismissToButtonPanel are
    /// interchangeable, and each ends in ShowTapButtonView.
    /// </summary>
    public void ReturnToButtonPanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowTapButtonView();
    }

    public void ResumeButtonPanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowTapButtonView();
    }

    /// <summary>
    /// Closes rather than opening anything. It ends in ShowBoxAppearView, which reports BoxAppear.
    /// </summary>
    public void ShowBoxPanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowBoxAppearView();
    }

    public void DismissExplodeGold()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowExplodeGoldPanel();
    }

    public void OpenBasePanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
    }

    /// <summary>
    /// Differs from the other closing paths only in reporting TapOnCraft.
    /// </summary>
    public void ShowCraftPanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
    }

    /// <summary>
    /// Opening path: registers this object as the current dialog, shows the HUD if the reference is
    /// set, then switches UIGameManager to its coins hub. No sound event is reported on open.
    /// EnableHud, RefreshHubView, RefreshCoinsPanel, ShowHubNotice, RefreshMergeView,
    /// ShowHubCoinsPanel, EnableDiamondsView, RefreshDiamondsCoins, ShowNoticeView and
    /// RefreshGoldView all run these same three steps.
    /// </summary>
    public void ShowCoinsPanel()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.EnableHud();
        }

        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    public void DismissButtonPanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowTapButtonView();
    }

    /// <summary>
    /// This method shares its name with the UI component's EnableHud, but that call is only one of
    /// its three steps. It also registers the dialog and switches the hub to coins.
    /// </summary>
    public void EnableHud()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.EnableHud();
        }
        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    public void RefreshHubView()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.EnableHud();
        }

        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    /// <summary>
    /// Reports ExploseGold after the hub switch. ShowExplodeGoldHub is an identical copy, and
    /// DismissExplodeGold and ReopenExplodeGold both delegate here.
    /// </summary>
    public void ShowExplodeGoldPanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
    }

    /// <summary>
    /// Closing path reporting BoxAppear. ShowBoxAppearView runs the same steps, and
    /// ShowBoxAppearFromHub, ShowBoxAppearHub and ReopenBoxAppear delegate here.
    /// </summary>
    public void ShowBoxAppearPanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
    }

    /// <summary>
    /// Reports MergeCompleted. ReturnToMergePanel delegates here, and ShowMergeCompletedView is an
    /// identical copy reached through ReopenMergeCompleted.
    /// </summary>
    public void ShowMergeCompletedPanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
    }

    public void RefreshCoinsPanel()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.EnableHud();
        }

        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    public void ShowHubNotice()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.EnableHud();
        }

        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    public void RefreshMergeView()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.EnableHud();
        }

        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    public void ShowHubCoinsPanel()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.EnableHud();
        }

        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    /// <summary>
    /// Unregisters, then ShowBoxOpenResult unregisters a second time before hiding the view and
    /// reporting BoxOpen.
    /// </summary>
    public void ShowBoxOpenPanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowBoxOpenResult();
    }

    /// <summary>
    /// Target of both ShowBoxOpenPanel and ReopenBoxOpen. It is the only method that reports
    /// BoxOpen.
    /// </summary>
    public void ShowBoxOpenResult()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
    }

    public void ReopenMergeCompleted()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowMergeCompletedView();
    }

    public void DismissToButtonPanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowTapButtonView();
    }

    public void ShowBoxAppearFromHub()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowBoxAppearPanel();
    }

    /// <summary>
    /// Closing path reporting Diamonds. Within this class, only CloseWithDiamonds calls it.
    /// </summary>
    public void ShowDiamondsPanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
    }

    /// <summary>
    /// Opens exactly as ShowCoinsPanel does. No diamonds-specific step is taken here.
    /// </summary>
    public void EnableDiamondsView()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.EnableHud();
        }

        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    public void ShowExplodeGoldHub()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
    }

    public void ShowBoxAppearHub()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowBoxAppearPanel();
    }

    public void RefreshDiamondsCoins()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.EnableHud();
        }

        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    /// <summary>
    /// Hands off to ShowMergeCompletedPanel, so the close reports MergeCompleted.
    /// </summary>
    public void ReturnToMergePanel()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowMergeCompletedPanel();
    }

    public void ShowBoxAppearView()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
    }

    public void ShowNoticeView()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.EnableHud();
        }

        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    /// <summary>
    /// Reports TapOnButton, the same event as ShowButtonPanel and DisableHud. It is reached from
    /// ReturnToButtonPanel, ResumeButtonPanel, DismissButtonPanel and DismissToButtonPanel.
    /// </summary>
    public void ShowTapButtonView()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    public void RefreshGoldView()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.EnableHud();
        }

        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    public void ReopenBoxOpen()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowBoxOpenResult();
    }

    public void ReopenBoxAppear()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowBoxAppearPanel();
    }

    /// <summary>
    /// Same steps and sound as ShowMergeCompletedPanel. Only ReopenMergeCompleted calls it.
    /// </summary>
    public void ShowMergeCompletedView()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
    }

    /// <summary>
    /// The only closing path that reports Backward. Nothing else in the class calls it.
    /// </summary>
    public void ShowBackwardView()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
    }

    /// <summary>
    /// Shared close target for CloseToHud and DisableWorkLvUpView. It unregisters, hides the view
    /// if the reference is set, moves the hub to the level display and reports TapOnButton.
    /// </summary>
    public void DisableHud()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiTransportLvUpManager != null)
        {
            _UiTransportLvUpManager.DisableWorkLvUpView();
        }

        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    public void ReopenExplodeGold()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        ShowExplodeGoldPanel();
    }

    /// <summary>
    /// Shares its name with the UI component's method but does more. It unregisters, then
    /// DisableHud unregisters again, hides the view, switches to the level hub and reports
    /// TapOnButton.
    /// </summary>
    public void DisableWorkLvUpView()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        DisableHud();
    }
}
