/*
 * Drives an unlock-items view with the same open and close sequences used for other dialogs.
 * Opening methods call ApplicationManager.SetDialog, run one UIUnlockItemManager operation on its
 * cells, items or product state, and switch the hub to its coins display. Closing methods call
 * UnSetDialog first, run a show or hide operation, and switch the hub to its level display. Many
 * public methods are thin wrappers that call UnSetDialog and then delegate to another closing
 * method, which calls UnSetDialog again. The view is initialised once in Awake, and later accesses
 * to it are guarded against null.
 */
using UnityEngine;

public class UnlockItemManager : Singleton<UnlockItemManager>, IHudController
{
    /// <summary>
    /// Assigned in the inspector. Awake dereferences it without a guard, so it must be set. The
    /// other methods skip only the view call when it is null, and still change dialog and hub
    /// state.
    /// </summary>
    [SerializeField, Header("References")] private UIUnlockItemManager _UiUnlockItemManager;

    protected override void Awake()
    {
        base.Awake();
        // Init runs after the base Awake and has no null guard, so a missing reference throws here
        // at startup.
        _UiUnlockItemManager.Init();
    }

    #region GAME HOME GAME PLAY NAVIGATION
    public void HideUnlockItemsPopup()
    {
        // Wrapper: UnSetDialog runs here and again inside HideUnlockItemsDialog, so
        // ApplicationManager receives two unregister calls for one close.
        ApplicationManager.Instance.UnSetDialog(this);
        HideUnlockItemsDialog();
    }

    public void DisableUnlockItemView()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        DisableHud();
    }

    public void HideUnlockItemsDialog()
    {
        // Closing sequence: the dialog is unregistered before the view changes, just as opening
        // methods register before touching the view.
        ApplicationManager.Instance.UnSetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowItemGroup();
        UIGameManager.Instance.EnableHubLevel();
    }

    public void ReloadUnlockItemsHub()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        RefreshUnlockItemsHub();
    }

    public void RefreshUnlockItemsView()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        // The null guard skips only the view call; UnSetDialog and EnableHubLevel still run when
        // no view is assigned.
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideItemView();
        UIGameManager.Instance.EnableHubLevel();
    }

    public void CloseUnlockItemsAndRefresh()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        // Delegates to RefreshUnlockItemsView, which hides the item view; ResetUnlockItemsView
        // runs the same two calls.
        RefreshUnlockItemsView();
    }

    public void ShowUnlockItemsInHub()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowUnlockItemAndClear();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void CloseUnlockItemsPopup()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowItemCard();
        UIGameManager.Instance.EnableHubLevel();
    }

    public void ShowUnlockItemsPopup()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        // Makes the same three calls as RefreshUnlockItemsView.
        if (_UiUnlockItemManager !=null)
            _UiUnlockItemManager.HideItemView();
        UIGameManager.Instance.EnableHubLevel();
    }

    public void LeaveUnlockItems()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        // Delegates to CloseUnlockItemsPopup, which shows the item card and unregisters a second
        // time.
        CloseUnlockItemsPopup();
    }

    public void ExitUnlockItems()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        // Delegates to ShowUnlockItemsPopup, which hides the item view and ends in the closing
        // sequence.
        ShowUnlockItemsPopup();
    }



    #endregion

    #region SOFT CURRENCY POPUP


    public void DismissUnlockItemsPanel()
    {
        ApplicationManager.Instance.SetDialog(this);
        // Same calls as CloseUnlockItemsDialog.
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideAndInitCells();
        UIGameManager.Instance.EnableHubCoins();
    }


    #endregion

    #region  HARD CURRENCY POPUP
    public void OpenUnlockItemsFromShop()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowAndUpdateProductState();
        UIGameManager.Instance.EnableHubCoins();
    }



    #endregion

    #region LEVEL POPUP
    public void CloseUnlockItemsDialog()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideAndInitCells();
        UIGameManager.Instance.EnableHubCoins();
    }
    #endregion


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
        UIGameManager.Instance.EnableHubCoins();
    }

    public void ExitUnlockItemsHud()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        DisableHud();
    }

    public void ResetUnlockItemsCoins()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowAndUpdateProductState();
        UIGameManager.Instance.EnableHubCoins();
    }
    public void RefreshUnlockItemsHub()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowItemView();
        // Shows the item view while following the closing sequence; ReloadUnlockItemsHub wraps
        // this method.
        UIGameManager.Instance.EnableHubLevel();
    }

    public void EndUnlockItemsSession()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowAndActivateCells();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void OpenUnlockItemDialog()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideAndRefreshCellsFromOne();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void CloseUnlockItemsAndShowCoins()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.ShowAndUpdateProductState();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void ResetUnlockItemsView()
    {
        ApplicationManager.Instance.UnSetDialog(this);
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
        UIGameManager.Instance.EnableHubCoins();
    }

    public void OpenUnlockItemsView()
    {
        ApplicationManager.Instance.SetDialog(this);
        if (_UiUnlockItemManager != null)
            _UiUnlockItemManager.HideAndMarkCells();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void DisableUnlockItemsHud()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        DisableHud();
    }

    #endregion
}
