using UnityEngine;

/// <summary>
/// Each action makes one dialog-stack call on ApplicationManager, changes the view and then
/// switches the HUD. In this class the dialog call always comes first, including in DisableHud.
/// </summary>
public class UnlockItemManager : Singleton<UnlockItemManager>, IHudController
{
    [SerializeField, Header("References")] private UIUnlockItemManager _UiUnlockItemManager;

    protected override void Awake()
    {
        base.Awake();
        // Init runs without the null check the other methods use, so the view reference must be
        // assigned in the inspector before Awake.
        _UiUnlockItemManager.Init();
    }

    #region GAME HOME GAME PLAY NAVIGATION
    public void HideUnlockItemsPopup()
    {
        // HideUnlockItemsDialog also calls UnSetDialog, so the stack gets ReleaseDialog and then
        // UnSetDialog.
        ApplicationManager.Instance.ReleaseDialog(this);
        HideUnlockItemsDialog();
    }

    public void DisableUnlockItemView()
    {
        // DisableHud calls UnSetDialog again, so this sends UnSetDialog twice in a row.
        ApplicationManager.Instance.UnSetDialog(this);
        DisableHud();
    }

    public void HideUnlockItemsDialog()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        // The view reference may be unassigned. The dialog and HUD calls still run when it is
        // missing.
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowItemGroup();
        UIGameManager.Instance.HideHubTopAndBottom();
    }

    public void ReloadUnlockItemsHub()
    {
        // RefreshUnlockItemsHub follows with RemoveDialog.
        ApplicationManager.Instance.ReleaseDialog(this);
        RefreshUnlockItemsHub();
    }

    public void RefreshUnlockItemsView()
    {
        ApplicationManager.Instance.RemoveDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideItemView();
        UIGameManager.Instance.HideHubTopAndBottom();
    }

    public void CloseUnlockItemsAndRefresh()
    {
        // Same steps as ResetUnlockItemsView: ReleaseDialog, then RemoveDialog inside
        // RefreshUnlockItemsView.
        ApplicationManager.Instance.ReleaseDialog(this);
        RefreshUnlockItemsView();
    }

    public void ShowUnlockItemsInHub()
    {
        ApplicationManager.Instance.OpenDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowUnlockItemAndClear();
        UIGameManager.Instance.ShowHubTopAndBottom();
    }

    public void CloseUnlockItemsPopup()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowItemCard();
        UIGameManager.Instance.ShowHubBottomAndLeft();
    }

    public void ShowUnlockItemsPopup()
    {
        ApplicationManager.Instance.ReplaceDialog(this);
        if (_UiUnlockItemManager !=null)
            _UiUnlockItemManager.HideItemView();
        UIGameManager.Instance.HideHubTopAndBottom();
    }

    public void LeaveUnlockItems()
    {
        // CloseUnlockItemsPopup follows with UnSetDialog.
        ApplicationManager.Instance.ReplaceDialog(this);
        CloseUnlockItemsPopup();
    }

    public void ExitUnlockItems()
    {
        // ShowUnlockItemsPopup calls ReplaceDialog again, so it runs twice.
        ApplicationManager.Instance.ReplaceDialog(this);
        ShowUnlockItemsPopup();
    }



    #endregion

    #region SOFT CURRENCY POPUP


    public void DismissUnlockItemsPanel()
    {
        ApplicationManager.Instance.PresentDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideAndInitCells();
        UIGameManager.Instance.ShowHubBottomOnly();
    }


    #endregion

    #region  HARD CURRENCY POPUP
    public void OpenUnlockItemsFromShop()
    {
        // This is the only action that registers through OpenDialogQuietly.
        ApplicationManager.Instance.OpenDialogQuietly(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowAndUpdateProductState();
        UIGameManager.Instance.ShowHubBottomOnly();
    }



    #endregion

    #region LEVEL POPUP
    public void CloseUnlockItemsDialog()
    {
        // Same steps as DismissUnlockItemsPanel, except that the coins HUD is enabled instead of
        // the bottom-only HUD.
        ApplicationManager.Instance.PresentDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideAndInitCells();
        UIGameManager.Instance.EnableHubCoins();
    }
    #endregion


    /// <summary>
    /// IHudController pair. EnableHud registers with SetDialog and enables coins; DisableHud
    /// unregisters with UnSetDialog and enables the level HUD.
    /// </summary>
    public void EnableHud()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.EnableHud();
        UIGameManager.Instance.EnableHubCoins();
    }
    public void DisableHud()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.DisableUnlockItemView();
        UIGameManager.Instance.EnableHubLevel();
    }
    #region SHOP POPUP

    public void OpenUnlockItemsPanel()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideAndDeactivateCells();
        UIGameManager.Instance.ShowHubBottomOnly();
    }

    public void ExitUnlockItemsHud()
    {
        // DisableHud calls UnSetDialog again after this.
        ApplicationManager.Instance.UnSetDialog(this);
        DisableHud();
    }

    public void ResetUnlockItemsCoins()
    {
        ApplicationManager.Instance.PresentDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowAndUpdateProductState();
        UIGameManager.Instance.EnableHubCoins();
    }
    public void RefreshUnlockItemsHub()
    {
        ApplicationManager.Instance.RemoveDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowItemView();
        UIGameManager.Instance.EnableHubLevel();
    }

    public void EndUnlockItemsSession()
    {
        ApplicationManager.Instance.PresentDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowAndActivateCells();
        UIGameManager.Instance.ShowHubBottomOnly();
    }

    public void OpenUnlockItemDialog()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideAndRefreshCellsFromOne();
        UIGameManager.Instance.ShowHubBottomOnly();
    }

    public void CloseUnlockItemsAndShowCoins()
    {
        ApplicationManager.Instance.PresentDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowAndUpdateProductState();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void ResetUnlockItemsView()
    {
        ApplicationManager.Instance.ReleaseDialog(this);
        RefreshUnlockItemsView();
    }

    public void OpenUnlockItemsWithCoins()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideAndResetCells();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void StartUnlockItemsSession()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideAndInitCellsFromOne();
        UIGameManager.Instance.ShowHubTopAndBottom();
    }

    public void OpenUnlockItemsView()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideAndMarkCells();
        UIGameManager.Instance.ShowHubTopAndBottom();
    }

    public void DisableUnlockItemsHud()
    {
        // DisableHud follows with UnSetDialog after this RemoveDialog.
        ApplicationManager.Instance.RemoveDialog(this);
        DisableHud();
    }

    #endregion
}
