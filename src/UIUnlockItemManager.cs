/*
 * Builds and drives a panel of unlock item cells. A build method reads a list of UnlockItemData
 * from UnlockItemConfigData, clones one cell prefab per entry under _TransformBgCenter and stores
 * each UnlockItemCell in the shared unlockItemCell list. It then subscribes one EventBus handler
 * and sets the panel root's visibility. Every refresh, reset, play or clear method walks that list
 * and calls initData on each cell, starting at index 0 or at index 1, so a build must run first or
 * those loops do nothing. Show and hide methods toggle _TransformUnlockItem, some also rerun a
 * cell pass and restore the title, and button handlers play a sound before handing off to the
 * UnlockItemManager singleton.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// No method here removes or destroys a cell, so the cell list only grows: each build call appends
/// a new set of clones after any set created earlier.
/// </summary>
public class UIUnlockItemManager : MonoBehaviour
{

    #region SERIALIZE
    /// <summary>
    /// Root of the whole panel. Every show and hide method checks it for null first, so leaving it
    /// unassigned only skips the visibility change and the rest of the method still runs.
    /// </summary>
    [SerializeField]
    [Header("UI")]
    Transform _TransformUnlockItem;

    /// <summary>
    /// Prefab cloned once per config entry. Its root must carry an UnlockItemCell component,
    /// because GetComponent returns null otherwise and that null is stored in the list and later
    /// used by every initData pass.
    /// </summary>
    [SerializeField]
    [Header("Transform")]
    Transform _TransformUnlockItemCell;

    /// <summary>
    /// Parent for every cloned cell, so all cells from all builds end up under the same transform.
    /// </summary>
    [SerializeField]
    [Header("Transform")]
    Transform _TransformBgCenter;

    /// <summary>
    /// Title label set to ApplicationLanguage.Text_label_unlock_title by the show/hide variants
    /// that also run a cell pass. Unlike the root transform it is not null-checked, so it must be
    /// assigned before any of those methods run.
    /// </summary>
    [SerializeField]
    Text _LabTitle;
    #endregion
    /// <summary>
    /// Shared by all build and refresh methods, in creation order. Index 0 is the first cell
    /// created, which the FromOne, SkipFirst and SkipZero loops leave untouched.
    /// </summary>
    List<UnlockItemCell> unlockItemCell = new List<UnlockItemCell>();


    /// <summary>
    /// Handler for UpdateAllSubscribe, which is subscribed by BuildMaterialCellsShown. The payload
    /// is ignored, and every cell except the one at index 0 is reinitialized.
    /// </summary>
    private void OnSubscriptionsUpdated(object param)
    {
        RefreshCellsFromIndexOne();
    }
    /// <summary>
    /// Pairs UnlockMaterial with OnUnlockMaterial, the same pair that UnregisterEvents removes.
    /// BuildCellsAndBindMaterial calls it.
    /// </summary>
    private void RegisterMaterialRefreshEvent()
    {
        EventBus.AddListener(this, GameEvents.GameEventType.UnlockMaterial, OnUnlockMaterial);
    }
    /// <summary>
    /// Full pass starting at index 0: three cells mean three initData calls, and an empty list
    /// means none.
    /// </summary>
    public void RefreshCellsFromZero()
    {
        for (int i = 0; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
    /// <summary>
    /// Stores two PlayerData values keyed on buyProductItemId. It then creates cells from
    /// GetRootItems, starting at entry 1, so a five-entry list yields four cells. It subscribes
    /// UpdateProductState and finally shows the panel.
    /// </summary>
    public void BuildAndShowCells()
    {
        buyProductThreshold = PlayerData.GetWorkItemId(buyProductItemId);
        unlockThreshold = PlayerData.GetLvTimeChange(PlayerData.LastLoginFactoryId, buyProductItemId);


        List<UnlockItemData> materialList = UnlockItemConfigData.GetRootItems();
        // Starting at 1 means a config list with zero or one entries creates no cell and leaves
        // unlockItemCell as it was.
        for (int i = 1; i < materialList.Count; i++)
        {
            // The clone is parented to _TransformBgCenter at creation. Its component is then
            // configured with the entry's ItemId and appended to the list.
            Transform buyProductCell = Instantiate(_TransformUnlockItemCell, _TransformBgCenter);
            UnlockItemCell itemCell = buyProductCell.GetComponent<UnlockItemCell>();
            itemCell.SetItemData(materialList[i].ItemId);
            unlockItemCell.Add(itemCell);
        }
        // The listener is added on every call to this method, after the new cells are in the list.
        RegisterProductStateEvent();
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// The same full pass as RefreshCellsFromZero, initData on each cell from index 0.
    /// HideAndDeactivateCells relies on it.
    /// </summary>
    public void ActivateAllCells()
    {
        for (int i = 0; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
    /// <summary>
    /// Reinitializes every cell, the first one included.
    /// </summary>
    public void RefreshAllCells()
    {
        for (int i = 0; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
    /// <summary>
    /// Hides the root first, then reinitializes cells 1 to Count-1 through ClearCellsFromOne. The
    /// cells update while the panel is already inactive, and the title is restored last.
    /// </summary>
    public void HideAndResetCells()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
        ClearCellsFromOne();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }
    /// <summary>
    /// Plays the MergeCompleted sound before delegating.
    /// Singleton&lt;UnlockItemManager&gt;.Instance must be available when this button fires.
    /// </summary>
    public void OnMergeCompletedTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
        Singleton<UnlockItemManager>.Instance.DisableUnlockItemsHud();
    }
   
    /// <summary>
    /// Full pass from index 0. OnUnlockMaterial, OnUnlockMaterialChanged and EnableHud all refresh
    /// through it.
    /// </summary>
    public void RefreshView()
    {
        for (int i = 0; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }

    /// <summary>
    /// The event argument is never read, so any event routed here refreshes every cell.
    /// </summary>
    private void OnUnlockMaterialChanged(object param)
    {
        RefreshView();
    }

    /// <summary>
    /// Routes ACTIVATE_UNLOCK_ITEM to OnUnlockMaterial, so that event causes the same full
    /// RefreshView. BuildMaterialCellsHidden calls it.
    /// </summary>
    private void RegisterActivateItemEvent()
    {
        EventBus.AddListener(this, GameEvents.GameEventType.ACTIVATE_UNLOCK_ITEM, OnUnlockMaterial);
    }
    /// <summary>
    /// Used by BuildCellsFromZeroHidden. OnSetActiveUnlockItem then refreshes every cell except the
    /// one at index 0.
    /// </summary>
    private void RegisterSetActiveEvent()
    {
        EventBus.AddListener(this, GameEvents.GameEventType.SetActiveUnlockItem, OnSetActiveUnlockItem);
    }
    /// <summary>
    /// Close button. It calls DisableUnlockItemView on the UnlockItemManager singleton, not this
    /// component's own method of the same name.
    /// </summary>
    public void BtnClose()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        Singleton<UnlockItemManager>.Instance.DisableUnlockItemView();
    }

    /// <summary>
    /// Unity calls this when the object is destroyed. It removes the UnlockMaterial subscription so
    /// the bus stops invoking OnUnlockMaterial on a destroyed component.
    /// </summary>
    private void OnDestroy()
    {
        UnregisterEvents();
    }
    /// <summary>
    /// Shows the root, runs a full pass from index 0 and resets the title.
    /// </summary>
    public void ShowAndUpdateProductState()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
        RefreshCellsFromZero();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }
    /// <summary>
    /// Tap sound, then ExitUnlockItemsHud on the singleton.
    /// </summary>
    public void OnUnlockTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        Singleton<UnlockItemManager>.Instance.ExitUnlockItemsHud();
    }
    /// <summary>
    /// Same build pattern as BuildAndShowCells, using GetRootItems and skipping entry 0. It
    /// subscribes UnlockUpdatePurchaseItemUI instead and leaves the panel hidden.
    /// </summary>
    public void BuildCellsFromConfig()
    {
        buyProductThreshold = PlayerData.GetWorkItemId(buyProductItemId);
        unlockThreshold = PlayerData.GetLvTimeChange(PlayerData.LastLoginFactoryId, buyProductItemId);

        List<UnlockItemData> materialList = UnlockItemConfigData.GetRootItems();
        for (int i = 1; i < materialList.Count; i++)
        {
            Transform buyProductCell = Instantiate(_TransformUnlockItemCell, _TransformBgCenter);
            UnlockItemCell itemCell = buyProductCell.GetComponent<UnlockItemCell>();
            itemCell.SetItemData(materialList[i].ItemId);
            unlockItemCell.Add(itemCell);
        }
        RegisterPurchaseItemEvent();
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Reinitializes cells from index 1. With a single cell or none, the loop body never runs.
    /// </summary>
    public void ResetCellsFromOne()
    {
        for (int i = 1; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }

    /// <summary>
    /// Plays the ExploseGold sound, then exits the unlock items HUD through the singleton.
    /// </summary>
    public void OnExplodeGoldTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
        Singleton<UnlockItemManager>.Instance.ExitUnlockItemsHud();
    }
    /// <summary>
    /// Index-1 pass, used by ShowAndActivateCells, so the first cell keeps its current state.
    /// </summary>
    public void ActivateCellsFromOne()
    {
        for (int i = 1; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
    /// <summary>
    /// Hides the panel and reinitializes every cell through ResetAllCellsState. Unlike
    /// HideAndResetCells, this includes index 0.
    /// </summary>
    public void HideAndMarkCells()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
        ResetAllCellsState();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }
    /// <summary>
    /// Shows the root, then does a full refresh through RefreshView and resets the title.
    /// </summary>
    public void EnableHud()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
        RefreshView();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }
    /// <summary>
    /// Visibility only: no cell is reinitialized and the title is left as it is.
    /// </summary>
    public void ShowItemCard()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
    }
    public void HideUnlockItem()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// InitCells starts at index 1, so this hide path leaves the first cell as it was.
    /// </summary>
    public void HideAndInitCellsFromOne()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
        InitCells();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }

    /// <summary>
    /// Diamonds sound, then CloseUnlockItemsAndRefresh on the singleton.
    /// </summary>
    public void OnDiamondsTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
        Singleton<UnlockItemManager>.Instance.CloseUnlockItemsAndRefresh();
    }

    /// <summary>
    /// BoxAppear sound, then HideUnlockItemsPopup on the singleton.
    /// </summary>
    public void OnBoxAppearDirect()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        Singleton<UnlockItemManager>.Instance.HideUnlockItemsPopup();
    }
    public void OnConfirmTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        Singleton<UnlockItemManager>.Instance.DisableUnlockItemsHud();
    }


    /// <summary>
    /// Uses GetMaterialList and starts at index 0, so every entry gets a cell: five entries give
    /// five cells. It subscribes ACTIVATE_UNLOCK_ITEM and hides the panel.
    /// </summary>
    public void BuildMaterialCellsHidden()
    {
        buyProductThreshold = PlayerData.GetWorkItemId(buyProductItemId);
        unlockThreshold = PlayerData.GetLvTimeChange(PlayerData.LastLoginFactoryId, buyProductItemId);

        List<UnlockItemData> materialList = UnlockItemConfigData.GetMaterialList();
        for (int i = 0; i < materialList.Count; i++)
        {
            Transform buyProductCell = Instantiate(_TransformUnlockItemCell, _TransformBgCenter);
            UnlockItemCell itemCell = buyProductCell.GetComponent<UnlockItemCell>();
            itemCell.SetItemData(materialList[i].ItemId);
            unlockItemCell.Add(itemCell);
        }
        RegisterActivateItemEvent();
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// BoxAppear sound, then ExitUnlockItems on the singleton.
    /// </summary>
    public void OnBoxAppearTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        Singleton<UnlockItemManager>.Instance.ExitUnlockItems();
    }
    /// <summary>
    /// BoxAppear sound, then ReloadUnlockItemsHub on the singleton.
    /// </summary>
    public void OnBoxAppearSecondary()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        Singleton<UnlockItemManager>.Instance.ReloadUnlockItemsHub();
    }
    /// <summary>
    /// BoxOpen sound, then DisableUnlockItemsHud, the same singleton call as OnConfirmTapped and
    /// OnMergeCompletedTapped.
    /// </summary>
    public void OnBoxOpenTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
        Singleton<UnlockItemManager>.Instance.DisableUnlockItemsHud();
    }

    /// <summary>
    /// Hides the root, then reinitializes cells from index 1 through PlayCellsSkipFirst.
    /// </summary>
    public void HideAndRefreshAll()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
        PlayCellsSkipFirst();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }

    /// <summary>
    /// Builds from GetTopLevelItems, skipping entry 0. It subscribes UpdateProductState and leaves
    /// the panel hidden.
    /// </summary>
    public void BuildItemCellsBound()
    {
        buyProductThreshold = PlayerData.GetWorkItemId(buyProductItemId);
        unlockThreshold = PlayerData.GetLvTimeChange(PlayerData.LastLoginFactoryId, buyProductItemId);

        List<UnlockItemData> materialList = UnlockItemConfigData.GetTopLevelItems();
        for (int i = 1; i < materialList.Count; i++)
        {
            Transform buyProductCell = Instantiate(_TransformUnlockItemCell, _TransformBgCenter);
            UnlockItemCell itemCell = buyProductCell.GetComponent<UnlockItemCell>();
            itemCell.SetItemData(materialList[i].ItemId);
            unlockItemCell.Add(itemCell);
        }
        RegisterProductStateEvent();
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shared by BuildAndShowCells and BuildItemCellsBound, so either build leads to
    /// OnProductStateUpdated.
    /// </summary>
    private void RegisterProductStateEvent()
    {
        EventBus.AddListener(this, GameEvents.GameEventType.UpdateProductState, OnProductStateUpdated);
    }
    /// <summary>
    /// Full refresh that includes index 0, unlike the set-active, subscription, product and
    /// purchase handlers, which start at 1.
    /// </summary>
    private void OnProductStateUpdated(object param)
    {
        RefreshCellsFromZero();
    }
    /// <summary>
    /// Backward sound, then ResetUnlockItemsView on the singleton.
    /// </summary>
    public void OnBackwardTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        Singleton<UnlockItemManager>.Instance.ResetUnlockItemsView();
    }
    public void HideItemCard()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Builds from GetTopLevelItems, skipping entry 0. It subscribes UnlockMaterial, which is the
    /// subscription OnDestroy removes.
    /// </summary>
    public void BuildCellsAndBindMaterial()
    {
        buyProductThreshold = PlayerData.GetWorkItemId(buyProductItemId);
        unlockThreshold = PlayerData.GetLvTimeChange(PlayerData.LastLoginFactoryId, buyProductItemId);

        List<UnlockItemData> materialList = UnlockItemConfigData.GetTopLevelItems();
        for (int i = 1; i < materialList.Count; i++)
        {
            Transform buyProductCell = Instantiate(_TransformUnlockItemCell, _TransformBgCenter);
            UnlockItemCell itemCell = buyProductCell.GetComponent<UnlockItemCell>();
            itemCell.SetItemData(materialList[i].ItemId);
            unlockItemCell.Add(itemCell);
        }
        RegisterMaterialRefreshEvent();
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// ResetCells covers every cell from index 0, and the title is restored after the panel is
    /// shown.
    /// </summary>
    public void ShowUnlockItemAndClear()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
        ResetCells();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }
    /// <summary>
    /// Uses the same GetMaterialList as Init but skips entry 0, so it creates one fewer cell. It
    /// subscribes UnlockUpdateCharacterUI and shows the panel.
    /// </summary>
    public void BuildMaterialCells()
    {
        buyProductThreshold = PlayerData.GetWorkItemId(buyProductItemId);
        unlockThreshold = PlayerData.GetLvTimeChange(PlayerData.LastLoginFactoryId, buyProductItemId);

        List<UnlockItemData> materialList = UnlockItemConfigData.GetMaterialList();
        for (int i = 1; i < materialList.Count; i++)
        {
            Transform buyProductCell = Instantiate(_TransformUnlockItemCell, _TransformBgCenter);
            UnlockItemCell itemCell = buyProductCell.GetComponent<UnlockItemCell>();
            itemCell.SetItemData(materialList[i].ItemId);
            unlockItemCell.Add(itemCell);
        }
        RegisterCharacterUIEvent();
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Hides the root, then refreshes cells from index 1 and resets the title.
    /// </summary>
    public void HideAndRefreshCells()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
        RefreshCellsFromOne();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }

    /// <summary>
    /// Target of UnlockMaterial, ACTIVATE_UNLOCK_ITEM and UnlockUpdateCharacterUI. The payload is
    /// ignored, and each of these events gives a full refresh.
    /// </summary>
    private void OnUnlockMaterial(object param)
    {
        RefreshView();
    }
    public void HideItemView()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }
    public void ShowUnlockItem()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Removes the UnlockMaterial/OnUnlockMaterial pair added by RegisterEvents or
    /// RegisterMaterialRefreshEvent. The handler passed here must match the one given to
    /// AddListener.
    /// </summary>
    private void UnregisterEvents()
    {
        EventBus.RemoveListener(this, GameEvents.GameEventType.UnlockMaterial, OnUnlockMaterial);
    }

    /// <summary>
    /// Handler for SetActiveUnlockItem. It refreshes from index 1, leaving the first cell
    /// untouched.
    /// </summary>
    private void OnSetActiveUnlockItem(object param)
    {
        RefreshCellsFromOne();
    }
    /// <summary>
    /// InitAllCells reinitializes from index 0, so the first cell is included.
    /// </summary>
    public void ShowAndInitCells()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
        InitAllCells();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }
    public void HideAndInitCells()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
        InitAllCells();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }
    public void ShowItemView()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
    }
    public void DisableUnlockItemView()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Builds from GetTopLevelItems, skipping entry 0. It subscribes ProductState and keeps the
    /// panel hidden.
    /// </summary>
    public void BuildCellsHidden()
    {
        buyProductThreshold = PlayerData.GetWorkItemId(buyProductItemId);
        unlockThreshold = PlayerData.GetLvTimeChange(PlayerData.LastLoginFactoryId, buyProductItemId);

        List<UnlockItemData> materialList = UnlockItemConfigData.GetTopLevelItems();
        for (int i = 1; i < materialList.Count; i++)
        {
            Transform buyProductCell = Instantiate(_TransformUnlockItemCell, _TransformBgCenter);
            UnlockItemCell itemCell = buyProductCell.GetComponent<UnlockItemCell>();
            itemCell.SetItemData(materialList[i].ItemId);
            unlockItemCell.Add(itemCell);
        }
        RegisterProductEvent();
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// OnProductEvent answers this event by reinitializing cells from index 1.
    /// </summary>
    private void RegisterProductEvent()
    {
        EventBus.AddListener(this, GameEvents.GameEventType.ProductState, OnProductEvent);
    }
    /// <summary>
    /// Shows the root, then reinitializes every cell except index 0 and restores the title.
    /// </summary>
    public void ShowAndPlayCells()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
        PlayCellsSkipFirst();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }
    public void ShowUnlockView()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
    }
    public void HideUnlockItemAndClear()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
        ClearCellsFromOne();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }
    /// <summary>
    /// Keeps every cell in the list. It only calls initData on the cells from index 1.
    /// </summary>
    public void ClearCellsFromOne()
    {
        for (int i = 1; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
    /// <summary>
    /// The ProductState payload is ignored, and the first cell is skipped.
    /// </summary>
    private void OnProductEvent(object param)
    {
        PlayCellsFromOne();
    }

    public void RefreshCellsFromOne()
    {
        for (int i = 1; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
    /// <summary>
    /// Full pass from index 0, used by ShowUnlockItemAndClear.
    /// </summary>
    public void ResetCells()
    {
        for (int i = 0; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }

    /// <summary>
    /// Key passed to both PlayerData lookups in every build method. Nothing in this class changes
    /// it from 1.
    /// </summary>
    private int buyProductItemId = 1;
    private int itemEquipLevel = 1;
    /// <summary>
    /// Overwritten by each build method with the PlayerData.GetLvTimeChange result for the last
    /// login factory, so the initial 1 holds only until the first build.
    /// </summary>
    private int unlockThreshold = 1;

    private int expThreshold = 1;

    /// <summary>
    /// Overwritten by each build method with PlayerData.GetWorkItemId for buyProductItemId, so
    /// 10000 holds only until the first build.
    /// </summary>
    private int buyProductThreshold = 10000;

    /// <summary>
    /// Same index-1 pass as ClearCellsFromOne. HideAndInitCellsFromOne uses it.
    /// </summary>
    public void InitCells()
    {
        for (int i = 1; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
    /// <summary>
    /// Index-1 pass shared by HideAndRefreshAll and ShowAndPlayCells.
    /// </summary>
    public void PlayCellsSkipFirst()
    {
        for (int i = 1; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }

    /// <summary>
    /// Init's subscription, UnlockMaterial to OnUnlockMaterial, which UnregisterEvents removes
    /// again on destroy.
    /// </summary>
    private void RegisterEvents()
    {
        EventBus.AddListener(this, GameEvents.GameEventType.UnlockMaterial, OnUnlockMaterial);
    }
    /// <summary>
    /// Full pass from index 0, used by both ShowAndInitCells and HideAndInitCells.
    /// </summary>
    public void InitAllCells()
    {
        for (int i = 0; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
    /// <summary>
    /// Hides the root, then runs ActivateAllCells, which reinitializes every cell including index
    /// 0.
    /// </summary>
    public void HideAndDeactivateCells()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
        ActivateAllCells();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }
    /// <summary>
    /// BuildCellsFromConfig's subscription. OnPurchaseItemUpdated refreshes from index 1.
    /// </summary>
    private void RegisterPurchaseItemEvent()
    {
        EventBus.AddListener(this, GameEvents.GameEventType.UnlockUpdatePurchaseItemUI, OnPurchaseItemUpdated);
    }
    /// <summary>
    /// Routes UnlockUpdateCharacterUI to OnUnlockMaterial, which gives a full refresh.
    /// BuildMaterialCells calls it.
    /// </summary>
    private void RegisterCharacterUIEvent()
    {
        EventBus.AddListener(this, GameEvents.GameEventType.UnlockUpdateCharacterUI, OnUnlockMaterial);
    }
    public void ShowView()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
    }
    public void ShowItemPanel()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Index-1 pass reached from OnProductEvent and OnPurchaseItemUpdated.
    /// </summary>
    public void PlayCellsFromOne()
    {
        for (int i = 1; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
    /// <summary>
    /// Builds from GetMaterialList, skipping entry 0. It subscribes UpdateAllSubscribe and shows
    /// the panel at the end.
    /// </summary>
    public void BuildMaterialCellsShown()
    {
        buyProductThreshold = PlayerData.GetWorkItemId(buyProductItemId);
        unlockThreshold = PlayerData.GetLvTimeChange(PlayerData.LastLoginFactoryId, buyProductItemId);

        List<UnlockItemData> materialList = UnlockItemConfigData.GetMaterialList();
        for (int i = 1; i < materialList.Count; i++)
        {
            Transform buyProductCell = Instantiate(_TransformUnlockItemCell, _TransformBgCenter);
            UnlockItemCell itemCell = buyProductCell.GetComponent<UnlockItemCell>();
            itemCell.SetItemData(materialList[i].ItemId);
            unlockItemCell.Add(itemCell);
        }
        RegisterSubscribeEvent();
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
    }
    public void ShowItemGroup()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Besides Init and BuildMaterialCellsHidden, this is the only build that starts at index 0.
    /// With GetTopLevelItems, a four-entry list gives four cells. It subscribes SetActiveUnlockItem
    /// and hides the panel.
    /// </summary>
    public void BuildCellsFromZeroHidden()
    {
        buyProductThreshold = PlayerData.GetWorkItemId(buyProductItemId);
        unlockThreshold = PlayerData.GetLvTimeChange(PlayerData.LastLoginFactoryId, buyProductItemId);

        List<UnlockItemData> materialList = UnlockItemConfigData.GetTopLevelItems();
        for (int i = 0; i < materialList.Count; i++)
        {
            Transform buyProductCell = Instantiate(_TransformUnlockItemCell, _TransformBgCenter);
            UnlockItemCell itemCell = buyProductCell.GetComponent<UnlockItemCell>();
            itemCell.SetItemData(materialList[i].ItemId);
            unlockItemCell.Add(itemCell);
        }
        RegisterSetActiveEvent();
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same steps as HideAndRefreshCells: hide, refresh from index 1, restore the title.
    /// </summary>
    public void HideAndRefreshCellsFromOne()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
        RefreshCellsFromOne();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }
    /// <summary>
    /// Handler for UnlockUpdatePurchaseItemUI. The payload is unused, and cells from index 1 are
    /// reinitialized.
    /// </summary>
    private void OnPurchaseItemUpdated(object param)
    {
        PlayCellsFromOne();
    }
    public void HideItemPanel()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Shows the root, then reinitializes cells from index 1 and resets the title.
    /// </summary>
    public void ShowAndActivateCells()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
        ActivateCellsFromOne();
        _LabTitle.text = ApplicationLanguage.Text_label_unlock_title;
    }
    private void RegisterSubscribeEvent()
    {
        EventBus.AddListener(this, GameEvents.GameEventType.UpdateAllSubscribe, OnSubscriptionsUpdated);
    }
    /// <summary>
    /// Full pass from index 0, used by HideAndMarkCells.
    /// </summary>
    public void ResetAllCellsState()
    {
        for (int i = 0; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
    public void ResetCellsFromZero()
    {
        for (int i = 0; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
    public void ShowItemHud()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(true);
        }
    }
    public void HideItemHud()
    {
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Builds from GetMaterialList starting at index 0, so there is one cell per entry. It
    /// subscribes UnlockMaterial through RegisterEvents and hides the panel. Calling it again
    /// appends a second set of cells and adds the listener again.
    /// </summary>
    public void Init()
    {
        buyProductThreshold = PlayerData.GetWorkItemId(buyProductItemId);
        unlockThreshold = PlayerData.GetLvTimeChange(PlayerData.LastLoginFactoryId, buyProductItemId);

        List<UnlockItemData> materialList = UnlockItemConfigData.GetMaterialList();
        for (int i = 0; i < materialList.Count; i++)
        {
            Transform buyProductCell = Instantiate(_TransformUnlockItemCell, _TransformBgCenter);
            UnlockItemCell itemCell = buyProductCell.GetComponent<UnlockItemCell>();
            itemCell.SetItemData(materialList[i].ItemId);
            unlockItemCell.Add(itemCell);
        }
        RegisterEvents();
        if (_TransformUnlockItem != null)
        {
            _TransformUnlockItem.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Index-1 pass: four cells give three initData calls.
    /// </summary>
    public void RefreshCellsSkipZero()
    {
        for (int i = 1; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
    /// <summary>
    /// Index-1 pass run by OnSubscriptionsUpdated whenever UpdateAllSubscribe is raised.
    /// </summary>
    public void RefreshCellsFromIndexOne()
    {
        for (int i = 1; i < unlockItemCell.Count; i++)
        {
            unlockItemCell[i].initData();
        }
    }
}
