/*
 * A Unity list row that shows one unlockable item and carries the button handlers that buy,
 * unlock, sell, select or return it. SetProductData must run first: it stores the UnlockItemData
 * that every handler reads through currentItem, fills the icon, name and material slots from the
 * item config, and picks the visible buttons from the unlock states in PlayerData. The handlers
 * share one path: play a sound, check and spend SuperCash or spend Cash where they charge, write
 * the unlock state, save this item as the work item of the current layer, dispatch EventBus
 * events, recompute IdleCash, then advance at most one tutorial step.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 生产，原料
/// </summary>
public partial class SelectProductItem : MonoBehaviour {
    /// <summary>
    /// Button roots that SetProductData shows or hides through gameObject.SetActive, depending on
    /// this item's unlock state and that of its prerequisite item.
    /// </summary>
    [Header("Transform"), SerializeField]
    private Transform _TransformBtnSell;
    [Header("Transform"), SerializeField]
    private Transform _TransformBtnBuy;
    [Header("Transform"), SerializeField]
    private Transform _TransformBtnSelect;
    [Header("Transform"), SerializeField]
    private Transform _TransformBtnMoneyBuy;
    [Header("Transform"), SerializeField]
    private Transform _TransformBtnUnlock;
    /// <summary>
    /// Selection markers. SetProductData only ever deactivates _TransformSelect, and the two
    /// selection handlers return early while it is active. _TransformUnselect_1 is the marker
    /// turned on when this item is the saved work item of the current layer.
    /// </summary>
    [Header("Transform"), SerializeField]
    private Transform _TransformSelect;
    [Header("Transform"), SerializeField]
    private Transform _TransformUnselect;
    [Header("Transform"), SerializeField]
    private Transform _TransformUnselect_1;

    [Header("Image"), SerializeField]
    private Image _ImageProductItem;
    /// <summary>
    /// Up to three material slots; SetProductData activates one, two or three of them from the
    /// length of the item's ExpendList.
    /// </summary>
    [Header("Image"), SerializeField]
    private Image _ImageSourceItem_1;
    [Header("Image"), SerializeField]
    private Image _ImageSourceItem_2;
    [Header("Image"), SerializeField]
    private Image _ImageSourceItem_3;
    [Header("Image"), SerializeField]
    private Image _ImageBtnBuyGold;
    [Header("Image"), SerializeField]
    private Image _ImageBtnSellGold;
    [Header("Image"), SerializeField]
    private Image _ImageBtnBuyMoneyGold;
    /// <summary>
    /// Overlay shown when this item's unlock state is 0 and hidden otherwise.
    /// </summary>
    [Header("Image"), SerializeField]
    private Image _ImageMask;

    [Header("Text"), SerializeField]
    private Text _TextProductName;
    [Header("Text"), SerializeField]
    private Text _TextSourceCount_1;
    [Header("Text"), SerializeField]
    private Text _TextSourceCount_2;
    [Header("Text"), SerializeField]
    private Text _TextSourceCount_3;
    [Header("Text"), SerializeField]
    private Text _TextSourceDes;
    /// <summary>
    /// Labels for the Cash buy, sell and SuperCash buy buttons; the count labels receive
    /// BigNumber.ToString() of the computed prices.
    /// </summary>
    [Header("Text"), SerializeField]
    private Text _TextBtnBuyName;
    [Header("Text"), SerializeField]
    private Text _TextBtnBuyCount;
    [Header("Text"), SerializeField]
    private Text _TextBtnSellName;
    [Header("Text"), SerializeField]
    private Text _TextBtnSellCount;
    [Header("Text"), SerializeField]
    private Text _TextBtnBuyMoney;
    [Header("Text"), SerializeField]
    private Text _TextBtnBuyMoneyCount;
    [Header("Text"), SerializeField]
    private Text _TextBtnUnlock;

    /// <summary>
    /// Set only by SetProductData. Every handler dereferences it with no null check, so
    /// SetProductData must be called before any button on this row can be pressed.
    /// </summary>
    private UnlockItemData currentItem;

    /// <summary>
    /// Buys the item with SuperCash priced by GetNeedSuperCash. When the price exceeds the balance
    /// it opens the diamond shop and returns, leaving PlayerData unchanged; otherwise it stores
    /// unlock state 1 and then deducts the price.
    /// </summary>
    public void MoneyBuyCallBack()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        var needEmmBuy = UnlockItemConfigData.GetNeedSuperCash(currentItem.ItemId);
        if (needEmmBuy.IsGreaterThanSimple(PlayerData.SuperCash))
        {
            Singleton<UIGameManager>.Instance.OpenDiamondsShop();
            return;
        }
        PlayerData.SetUnlockItem(currentItem.ItemId, 1);
        // The balance is deducted and saved before UpdateSuperCash is dispatched, so any handler
        // reading PlayerData.SuperCash at that point sees the new amount.
        PlayerData.SuperCash.SpendClampZero(needEmmBuy);
        PlayerData.SaveSuperCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateSuperCash, null);
        // The work item is saved against the layer currently selected in MainGameManager, and that
        // same layer index is the payload of SelectProcessItem.
        int calcSelectLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, calcSelectLayer);
        EventBus.Dispatch(this, GameEvents.GameEventType.SelectProcessItem, calcSelectLayer);
        // This refresh, recompute, save and UI update tail follows the saved work item in every
        // handler here, so each change of work item also refreshes the offline earnings figure
        // taken from GetMinutOffline.
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();

        EventBus.Dispatch(this, GameEvents.GameEventType.BuyProcessItem, currentItem.OriginalMaterialId);
        // Completes the first of UnlockProduction and UnlockSecondProduction that is not yet done;
        // when both are done, no step changes.
        if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.UnlockProduction))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockProduction, true);
        }
        else if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.UnlockSecondProduction))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockSecondProduction, true);
        }
    }

    /// <summary>
    /// Stores unlock state 0 and spends the Cash unlock cost through SpendClampZero without first
    /// comparing it with the balance, unlike the SuperCash handlers.
    /// </summary>
    public void BackwardCallBack()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        PlayerData.SetUnlockItem(currentItem.ItemId, 0);
        // The price is UnlockCost cast to double in the unit UnlockCostUnit, the same formula
        // SetProductData uses for the Cash buy label and CraftCallBack and ReturnCallBack use for
        // spending.
        BigNumber price = new BigNumber((double)currentItem.UnlockCost, currentItem.UnlockCostUnit);
        PlayerData.Cash.SpendClampZero(price);
        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.BuyTransportItem, null);
        int calcSelectLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, calcSelectLayer);
        // SelectSourceItem carries the layer index, while the later BuyWorkbenchConveyor carries
        // the item's OriginalMaterialId.
        EventBus.Dispatch(this, GameEvents.GameEventType.SelectSourceItem, calcSelectLayer);
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.BuyWorkbenchConveyor, currentItem.OriginalMaterialId);

        // The step completed depends on whether InitialDialog and then ClickTransporter are done;
        // with both done, nothing changes.
        if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.InitialDialog))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockWorkbench, false);
        }
        else if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.ClickTransporter))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.None, false);
        }
    }

    /// <summary>
    /// Charges SuperCash priced by ComputeMaterialCost; a shortfall opens the diamond shop and
    /// returns before any state is written. On success it stores unlock state 0.
    /// </summary>
    public void OpenBoxCallBack()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
        var itemNeedEmm = UnlockItemConfigData.ComputeMaterialCost(currentItem.ItemId);
        if (itemNeedEmm.IsGreaterThanSimple(PlayerData.SuperCash))
        {
            Singleton<UIGameManager>.Instance.OpenDiamondsShop();
            return;
        }

        PlayerData.SetUnlockItem(currentItem.ItemId, 0);
        PlayerData.SuperCash.SpendClampZero(itemNeedEmm);
        PlayerData.SaveSuperCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.BuyProducer, null);
        int calcSelectLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, calcSelectLayer);
        EventBus.Dispatch(this, GameEvents.GameEventType.SelectRawMetarialItem, calcSelectLayer);
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.BuyProducerConveyor, currentItem.OriginalMaterialId);

        // Gated first on UnlockSecondProduction and then on ClickSeller; with both done, no step
        // is completed.
        if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.UnlockSecondProduction))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.InitialDialog, false);
        }
        else if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.ClickSeller))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockSecondProduction, true);
        }
    }

    /// <summary>
    /// Binds this row to productData. It fills the name, icon and material slots, then sets
    /// buttons, labels and markers from this item's unlock state and, when that state is not 0,
    /// from the state of UnlockConditionId.
    /// </summary>
    public void SetProductData(UnlockItemData productData)
    {
        currentItem = productData;
        // The item config supplies ProductNum for the title, the ExpendList of materials and the
        // sell price; its entries are read by index, X passed to GetIcon as an item id and Y shown
        // as a count.
        var innItemCfg = ItemConfigData.GetItemDataXmlDataById(currentItem.ItemId);
        _TextProductName.text = string.Format("_CancelAllShownNotifications", innItemCfg.ProductNum, ItemNameConfigData.LookupItemName(currentItem.ItemId));
        _ImageProductItem.sprite = Singleton<MainGameManager>.Instance.GetIcon(currentItem.ItemId);
        _TextSourceDes.text = ApplicationLanguage.Text_label_need_material;
            
        // Slot layout is chosen by ExpendList length: one entry uses slot 1; four entries use
        // slots 1 and 2; any other length reads indices 0 to 2, so such a list must hold at least
        // three entries or the indexer throws ArgumentOutOfRangeException.
        if (innItemCfg.ExpendList.Count == 1)
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(false);
            _ImageSourceItem_3.gameObject.SetActive(false);

            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(false);
            _TextSourceCount_3.gameObject.SetActive(false);

            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(innItemCfg.ExpendList[0].X);
            _TextSourceCount_1.text = innItemCfg.ExpendList[0].Y.ToString();
        }
        else if (innItemCfg.ExpendList.Count == 4)
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(true);
            _ImageSourceItem_3.gameObject.SetActive(false);

            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(false);
            _TextSourceCount_3.gameObject.SetActive(false);

            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(innItemCfg.ExpendList[1].X);
            _TextSourceCount_1.text = innItemCfg.ExpendList[1].Y.ToString();

            _ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(innItemCfg.ExpendList[0].X);
            _TextSourceCount_2.text = innItemCfg.ExpendList[1].Y.ToString();
        }
        else
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(true);
            _ImageSourceItem_3.gameObject.SetActive(false);

            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(false);
            _TextSourceCount_3.gameObject.SetActive(true);

            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(innItemCfg.ExpendList[0].X);
            _TextSourceCount_1.text = innItemCfg.ExpendList[1].Y.ToString();

            _ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(innItemCfg.ExpendList[1].X);
            _TextSourceCount_2.text = innItemCfg.ExpendList[1].Y.ToString();

            _ImageSourceItem_3.sprite = Singleton<MainGameManager>.Instance.GetIcon(innItemCfg.ExpendList[2].X);
            _TextSourceCount_3.text = innItemCfg.ExpendList[2].Y.ToString();
        }

        // An unlock state of 0 puts the row in its owned layout: mask on, buy and SuperCash buy
        // hidden, unlock, sell and select shown, and the sell label filled from PriceSell in
        // PriceSellUnit.
        bool toggleCanSell = PlayerData.GetUnlockItem(currentItem.ItemId) == 0;
        if (toggleCanSell)
        {
            _TransformBtnBuy.gameObject.SetActive(false);
            _TransformBtnMoneyBuy.gameObject.SetActive(false);
            _TransformBtnUnlock.gameObject.SetActive(true);
            _TransformBtnSell.gameObject.SetActive(true);
            _TransformBtnSelect.gameObject.SetActive(true);
            _ImageMask.gameObject.SetActive(true);

            var sellNeedGelb = new BigNumber((double)innItemCfg.PriceSell, innItemCfg.PriceSellUnit);
            _TextBtnSellCount.text = sellNeedGelb.ToString();
            _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;

            // Compares the saved work item of the current layer with this item; when they match
            // only _TransformUnselect_1 is shown, otherwise all three markers are hidden.
            int calcSelectLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
            int getSelectingLayerItem = PlayerData.GetWorkItemId(calcSelectLayer);
            if (getSelectingLayerItem == currentItem.ItemId)
            {
                _TransformSelect.gameObject.SetActive(false);
                _TransformUnselect.gameObject.SetActive(false);
                _TransformUnselect_1.gameObject.SetActive(true);
            }
            else
            {
                _TransformSelect.gameObject.SetActive(false);
                _TransformUnselect.gameObject.SetActive(false);
                _TransformUnselect_1.gameObject.SetActive(false);
            }
        }
        else
        {
            _ImageMask.gameObject.SetActive(false);
            // With the prerequisite item UnlockConditionId at state 0, only the sell root is
            // shown, yet the buy and SuperCash buy labels, prices and the buy button's
            // interactable flag are still written. Any other prerequisite state shows the
            // SuperCash buy and select roots with sell and unlock labels.
            if (PlayerData.GetUnlockItem(currentItem.UnlockConditionId) == 0)
            {
                _TransformBtnBuy.gameObject.SetActive(false);
                _TransformBtnMoneyBuy.gameObject.SetActive(false);
                _TransformBtnUnlock.gameObject.SetActive(false);
                _TransformBtnSell.gameObject.SetActive(true);
                _TransformBtnSelect.gameObject.SetActive(false);

                _TextBtnBuyName.text = ApplicationLanguage.Text_label_buy;
                _TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy;
                // The SuperCash buy count label shows the value of ComputeTimeCost for this item.
                var needEmm = UnlockItemConfigData.ComputeTimeCost(currentItem.ItemId);
                _TextBtnBuyMoneyCount.text = needEmm.ToString();

                var buyNeedGelb = new BigNumber((double)currentItem.UnlockCost, currentItem.UnlockCostUnit);
                _TextBtnBuyCount.text = buyNeedGelb.ToString();
                // The buy button stays interactable only when IsGreaterOrEqualApprox accepts Cash
                // against the unlock cost; for example, UnlockCost 5 with UnlockCostUnit u
                // compares Cash with a BigNumber built as (5.0, u).
                bool enouthGold = PlayerData.Cash.IsGreaterOrEqualApprox(buyNeedGelb);
                _TransformBtnBuy.GetComponent<Button>().interactable = enouthGold;
                // Tutorial pointers are anchored to the buy button only when it is affordable, and
                // at most one of the two steps is shown per call.
                if (enouthGold)
                {
                    if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.None))
                    {
                        TutorialGuide.ShowStepAt(this, TutorialSteps.TutorialStep.UpgradeWorkbench, _TransformBtnBuy, 1);
                    }
                    else if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.ClickProducer))
                    {
                        TutorialGuide.ShowStepAt(this, TutorialSteps.TutorialStep.ClickProducer, _TransformBtnBuy, 6);
                    }
                }
            }
            else
            {
                _TransformBtnBuy.gameObject.SetActive(false);
                _TransformBtnMoneyBuy.gameObject.SetActive(true);
                _TransformBtnUnlock.gameObject.SetActive(false);
                _TransformBtnSell.gameObject.SetActive(false);
                _TransformBtnSelect.gameObject.SetActive(true);

                var sellNeedGelbTwo = new BigNumber((double)innItemCfg.PriceSell, innItemCfg.PriceSellUnit);

                _TextBtnSellCount.text = sellNeedGelbTwo.ToString();
                _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
                _TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock;
            }
        }
    }

    /// <summary>
    /// Uses the same ComputeMaterialCost price and shortfall check as OpenBoxCallBack, stores
    /// unlock state 0, and dispatches BuyWorkbench and then SelectProducerItem with the layer
    /// index.
    /// </summary>
    public void SellCallBack()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        var itemNeedEmm = UnlockItemConfigData.ComputeMaterialCost(currentItem.ItemId);
        if (itemNeedEmm.IsGreaterThanSimple(PlayerData.SuperCash))
        {
            Singleton<UIGameManager>.Instance.OpenDiamondsShop();
            return;
        }

        PlayerData.SetUnlockItem(currentItem.ItemId, 0);
        PlayerData.SuperCash.SpendClampZero(itemNeedEmm);
        PlayerData.SaveSuperCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.BuyWorkbench, null);
        int calcSelectLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, calcSelectLayer);
        EventBus.Dispatch(this, GameEvents.GameEventType.SelectProducerItem, calcSelectLayer);
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.BuyConveyor, currentItem.OriginalMaterialId);

        // The step completed depends on whether InitialDialog and then ClickProducer are done;
        // with both done, nothing changes.
        if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.InitialDialog))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.ClickProducer, false);
        }
        else if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.ClickProducer))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockSecondProduction, false);
        }
    }

    /// <summary>
    /// Spends nothing and leaves the unlock state as is; it only makes this item the work item of
    /// the current layer. The guard skips everything, sound included, while _TransformSelect is
    /// active.
    /// </summary>
    public void ClearSelectionCallBack()
    {
        if (_TransformSelect.gameObject.activeSelf){
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
        int calcSelectLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, calcSelectLayer);
        EventBus.Dispatch(this, GameEvents.GameEventType.SwitchWorkbench, calcSelectLayer);

        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.SelectConveyorWorkbench, currentItem.OriginalMaterialId);
    }

    /// <summary>
    /// Same path as ClearSelectionCallBack, differing only in dispatching SwitchProducer and
    /// SelectConveyorProducer.
    /// </summary>
    public void SelectLayerCallBack()
    {
        if (_TransformSelect.gameObject.activeSelf)
        {
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
        int calcSelectLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, calcSelectLayer);
        EventBus.Dispatch(this, GameEvents.GameEventType.SwitchProducer, calcSelectLayer);

        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.SelectConveyorProducer, currentItem.OriginalMaterialId);
    }

    /// <summary>
    /// Stores unlock state 0 and spends the Cash unlock cost without a balance check.
    /// BuyProcessItem is dispatched with OriginalMaterialId before the work item is saved, so its
    /// handlers run while the previous work item is still stored.
    /// </summary>
    public void CraftCallBack()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
        PlayerData.SetUnlockItem(currentItem.ItemId, 0);
        BigNumber price = new BigNumber((double)currentItem.UnlockCost, currentItem.UnlockCostUnit);
        PlayerData.Cash.SpendClampZero(price);
        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.BuyProcessItem, currentItem.OriginalMaterialId);

        int calcSelectLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, calcSelectLayer);
        EventBus.Dispatch(this, GameEvents.GameEventType.SelectCraftItem, calcSelectLayer);
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.SelectRawMetarialItem, currentItem.OriginalMaterialId);

        // Either branch completes UnlockSecondProduction; when both InitialDialog and
        // UnlockWorkbench are done, no step is completed.
        if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.InitialDialog))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockSecondProduction, false);
        }
        else if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.UnlockWorkbench))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockSecondProduction, false);
        }
    }

    /// <summary>
    /// Stores unlock state 1 and spends the Cash unlock cost through SpendClampZero, then saves
    /// this item as the layer's work item with the layer index as the BuyWorkbenchConveyor payload.
    /// </summary>
    public void ReturnCallBack()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        PlayerData.SetUnlockItem(currentItem.ItemId, 1);
        BigNumber price = new BigNumber((double)currentItem.UnlockCost, currentItem.UnlockCostUnit);
        PlayerData.Cash.SpendClampZero(price);
        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.SellRawMetarialItem, null);

        int calcSelectLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, calcSelectLayer);
        EventBus.Dispatch(this, GameEvents.GameEventType.BuyWorkbenchConveyor, calcSelectLayer);
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.SellProducerConveyor, currentItem.OriginalMaterialId);

        // Gated first on TutorialStep.None and then on UnlockSecondProduction; when both are done,
        // no step is completed.
        if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.None))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.InitialDialog, false);
        }
        else if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.UnlockSecondProduction))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.ClickProducer, true);
        }
    }
}
