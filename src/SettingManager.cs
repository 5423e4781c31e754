/*
 * Drives a settings dialog through two fixed call sequences over three collaborators. Opening
 * methods register this object with ApplicationManager.SetDialog, ask the UISettingManager to show
 * or hide and refresh its views, then switch the hub to its coins display. Closing methods hide a
 * settings view, switch the hub back to its level display, and only then call UnSetDialog. Several
 * entry points run identical sequences and differ only in which UISettingManager method they call.
 */
using UnityEngine;

public class SettingManager : Singleton<SettingManager>, IHudController
{
    /// <summary>
    /// Inspector-assigned view that every method dereferences without a null check, so an
    /// unassigned reference makes each call throw NullReferenceException.
    /// </summary>
    [SerializeField, Header("UI")] private UISettingManager _UiSettingManager;

    protected override void Awake()
    {
        base.Awake();
    }

    public void ShowSettingsInHub()
    {
        // Opening sequence: SetDialog runs before the view changes, whereas the closing methods
        // unregister only after the view is hidden.
        ApplicationManager.Instance.SetDialog(this);
        _UiSettingManager.HideAndResetSettings();
        UIGameManager.Instance.EnableHubCoins();
    }


    public void CloseSettingsPopup()
    {
        // Closing sequence: UnSetDialog comes last, after the view is hidden and the hub is
        // switched back to its level display.
        _UiSettingManager.HideSettingContainer();
        UIGameManager.Instance.EnableHubLevel();
        ApplicationManager.Instance.UnSetDialog(this);

    }

    public void OpenSettingsOverlay()
    {
        ApplicationManager.Instance.SetDialog(this);
        _UiSettingManager.HideAndRefreshSettings();
        UIGameManager.Instance.EnableHubCoins();
    }
    public void CancelSettingsEdits()
    {
        _UiSettingManager.HideSettingOverlay();
        UIGameManager.Instance.EnableHubLevel();
        ApplicationManager.Instance.UnSetDialog(this);

    }

    public void ResetSettingsDefaults()
    {
        ApplicationManager.Instance.SetDialog(this);
        // Re-initialises the view through ShowAndInitSettings instead of refreshing it as
        // OpenSettingsPopup does.
        _UiSettingManager.ShowAndInitSettings();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void OpenSettingsPopup()
    {
        ApplicationManager.Instance.SetDialog(this);
        _UiSettingManager.ShowAndRefreshSettings();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void ReopenSettingsDialog()
    {
        ApplicationManager.Instance.SetDialog(this);
        // Same three calls as ShowSettingsInHub and OpenSettingsPanel.
        _UiSettingManager.HideAndResetSettings();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void RevertSettingsChanges()
    {
        _UiSettingManager.HideSettingPanel();
        UIGameManager.Instance.EnableHubLevel();
        ApplicationManager.Instance.UnSetDialog(this);
    }

    public void ShowSettingsView()
    {
        ApplicationManager.Instance.SetDialog(this);
        _UiSettingManager.HideAndRefreshButtons();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void OpenSettingsPanel()
    {
        ApplicationManager.Instance.SetDialog(this);
        _UiSettingManager.HideAndResetSettings();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void CloseSettingsPanel()
    {
        // This hides the panel through HideSettingPanelSimple before unregistering.
        _UiSettingManager.HideSettingPanelSimple();
        UIGameManager.Instance.EnableHubLevel();
        ApplicationManager.Instance.UnSetDialog(this);
    }

    public void ExitSettingsScreen()
    {
        _UiSettingManager.HideSettingContainer();
        UIGameManager.Instance.EnableHubLevel();
        ApplicationManager.Instance.UnSetDialog(this);
    }

    public void ApplySettingsChanges()
    {
        _UiSettingManager.HideSettingPanelSimple();
        UIGameManager.Instance.EnableHubLevel();
        ApplicationManager.Instance.UnSetDialog(this);
    }

    public void SaveSettings()
    {
        // Of the closing methods, this is the only one that hides through HideSettingPanelDirect.
        _UiSettingManager.HideSettingPanelDirect();
        UIGameManager.Instance.EnableHubLevel();
        ApplicationManager.Instance.UnSetDialog(this);
    }

    public void HideSettingsDialog()
    {
        // Runs the opening sequence, with exactly the calls of OpenSettingsPopup.
        ApplicationManager.Instance.SetDialog(this);
        _UiSettingManager.ShowAndRefreshSettings();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void CloseSettingsOverlay()
    {
        _UiSettingManager.HideSettingPanel();
        UIGameManager.Instance.EnableHubLevel();
        ApplicationManager.Instance.UnSetDialog(this);
    }

    public void DisableHud()
    {
        // Hides through the view's own DisableHud, then finishes the closing sequence; EnableHud
        // below is its opening counterpart.
        _UiSettingManager.DisableHud();
        UIGameManager.Instance.EnableHubLevel();
        ApplicationManager.Instance.UnSetDialog(this);
    }
    public void EnableHud()
    {
        ApplicationManager.Instance.SetDialog(this);
        _UiSettingManager.EnableHud();
        UIGameManager.Instance.EnableHubCoins();
    }
}
