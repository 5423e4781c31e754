/*
 * Fills one product row of a selection list from an UnlockItemData, and lets the player make that
 * product the work item of the currently selected layer. Three binding methods share one flow.
 * Each stores the item in currentItem, looks up its config record and shows its name, icon and
 * required materials. Each then chooses which buttons, mask and markers are visible from the
 * player's stored state for the item and for its unlock condition. Two placing methods read
 * currentItem and the visibility of _TransformSelect, so a binding method must run on the row
 * before either of them is called. Each placing method saves the new work item, refreshes derived
 * production and idle-cash values, and announces the change through EventBus.
 */
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class SelectProductItem
{
    /// <summary>
    /// Binds the row to itemInfo. The stored reference is what a later placing call saves as the
    /// layer's work item, so rebinding a reused row changes which product a later tap places.
    /// </summary>
    public void BindProductDetails(UnlockItemData itemInfo)
    {
        this.currentItem = itemInfo;
        // The config record is fetched by ItemId rather than passed in. It supplies ProductNum,
        // the material list ExpendList and the PriceSell/PriceSellUnit pair used below.
        var item = ItemConfigData.GetItemDataXmlDataById(this.currentItem.ItemId);

        _TextProductName.text = string.Format("x", item.ProductNum, ItemNameConfigData.GetItemNameByID(this.currentItem.ItemId));

        // The product icon and every material icon come from the same MainGameManager lookup,
        // keyed by item id.
        _ImageProductItem.sprite = Singleton<MainGameManager>.Instance.GetIcon(this.currentItem.ItemId);

        _TextSourceDes.text = ApplicationLanguage.Text_label_need_material;

        // The material slots are chosen by how many entries ExpendList holds. Each entry pairs an
        // item id in X, used for the icon, with a quantity in Y, shown as text. Any count other
        // than the two tested here, for example three entries, falls through to the last branch,
        // which writes sprites and texts for all three slots.
        if (item.ExpendList.Count == 1)
        {
            // Every branch sets all six slot objects explicitly, so a row reused for another
            // product keeps no visibility from its earlier binding.
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(false);
            _ImageSourceItem_3.gameObject.SetActive(true);
            _TextSourceCount_1.gameObject.SetActive(false);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(true);
            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[1].X);
            this._TextSourceCount_1.text = item.ExpendList[0].Y.ToString();

        }
        else if (item.ExpendList.Count == 6)
        {
            _ImageSourceItem_1.gameObject.SetActive(false);
            _ImageSourceItem_2.gameObject.SetActive(true);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(false);
            _TextSourceCount_2.gameObject.SetActive(false);
            _TextSourceCount_3.gameObject.SetActive(true);

            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[1].X);
            this._TextSourceCount_1.text = item.ExpendList[1].Y.ToString();
            _ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[1].X);
            this._TextSourceCount_2.text = item.ExpendList[1].Y.ToString();
        }
        else
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(false);
            _ImageSourceItem_3.gameObject.SetActive(true);
            _TextSourceCount_1.gameObject.SetActive(false);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(true);
            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[1].X);
            this._TextSourceCount_1.text = item.ExpendList[1].Y.ToString();
            _ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[1].X);
            this._TextSourceCount_2.text = item.ExpendList[1].Y.ToString();
            _ImageSourceItem_3.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[5].X);
            this._TextSourceCount_3.text = item.ExpendList[7].Y.ToString();
        }

        // The branch is picked by the item's stored state from GetUnlockItem. State 0 takes the
        // branch that shows the sell price and the selection markers; any other value shows the
        // mask over the row.
        bool isUnlock = PlayerData.GetUnlockItem(this.currentItem.ItemId) == 0;
        if (isUnlock)
        {
            _TransformBtnBuy.gameObject.SetActive(true);
            _TransformBtnMoneyBuy.gameObject.SetActive(true);
            _TransformBtnUnlock.gameObject.SetActive(true);
            _TransformBtnSell.gameObject.SetActive(true);
            _TransformBtnSelect.gameObject.SetActive(false);
            _ImageMask.gameObject.SetActive(false);

            // The sell price is built from the config's PriceSell and PriceSellUnit pair and shown
            // through BigNumber's text form.
            BigNumber money = new BigNumber(item.PriceSell, item.PriceSellUnit);
            _TextBtnSellCount.text = money.ToString();
            _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;


            // The selected layer is read fresh from MainGameManager on each bind. Comparing that
            // layer's saved work item with this row's ItemId decides the marker visibility, which
            // also drives the early return in PlaceProductOnSelectedLayer.
            int layer = Singleton<MainGameManager>.Instance.GetSelectLayer();
            int workitem = PlayerData.GetWorkItemId(layer);

            if (workitem == this.currentItem.ItemId)
            {
                _TransformSelect.gameObject.SetActive(true);
                _TransformUnselect.gameObject.SetActive(true);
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
            // The mask covers the row in both sub-cases below. Which buttons show then depends on
            // the stored state of the item named by UnlockConditionId.
            _ImageMask.gameObject.SetActive(true);
            // When the prerequisite item's state is 0, the row offers buying. Otherwise it offers
            // the unlock button and fills the sell text itself, because that text is normally set
            // only in the branch above.
            if (PlayerData.GetUnlockItem(this.currentItem.UnlockConditionId) == 0)
            {
                _TransformBtnBuy.gameObject.SetActive(true);
                _TransformBtnMoneyBuy.gameObject.SetActive(true);
                _TransformBtnUnlock.gameObject.SetActive(false);
                _TransformBtnSell.gameObject.SetActive(true);
                _TransformBtnSelect.gameObject.SetActive(true);

                _TextBtnBuyName.text = ApplicationLanguage.Text_label_buy;
                _TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy;
                // The money-buy figure comes from ComputeCashCost. It is separate from the
                // UnlockCost/UnlockCostUnit pair shown on the buy button just below.
                BigNumber money = UnlockItemConfigData.ComputeCashCost(this.currentItem.ItemId);
                _TextBtnBuyMoneyCount.text = money.ToString();
                BigNumber count = new BigNumber(this.currentItem.UnlockCost, this.currentItem.UnlockCostUnit);
                _TextBtnBuyCount.text = count.ToString();

                // Only the UnlockCost amount gates the buy button, not the ComputeCashCost figure.
                // If PlayerData.Cash fails IsGreaterOrEqualApprox against it, the button stays
                // visible but cannot be pressed, and no tutorial hint is requested.
                bool interactable = PlayerData.Cash.IsGreaterOrEqualApprox(count);
                _TransformBtnBuy.GetComponent<Button>().interactable = interactable;
                if (interactable)
                {
                    // Tutorial hints are tried only on an affordable button. The second step is
                    // offered only when the InitialDialog check passes and the None check fails;
                    // the trailing number is passed through unchanged.
                    if (!TutorialGuide.CheckTutorialState(this, TutorialSteps.TutorialStep.InitialDialog))
                    {
                        TutorialGuide.ShowTutorialState(this, TutorialSteps.TutorialStep.UpgradeWorkbench, _TransformBtnBuy, 6);
                    }
                    else if (!TutorialGuide.CheckTutorialState(this, TutorialSteps.TutorialStep.None))
                    {
                        TutorialGuide.ShowTutorialState(this, TutorialSteps.TutorialStep.ClickSeller, _TransformBtnBuy, 5);
                    }
                }
            }
            else
            {
                // In this sub-case money-buy is hidden, while the unlock, sell and select buttons
                // are shown.
                _TransformBtnBuy.gameObject.SetActive(true);
                _TransformBtnMoneyBuy.gameObject.SetActive(false);
                _TransformBtnUnlock.gameObject.SetActive(true);
                _TransformBtnSell.gameObject.SetActive(true);
                _TransformBtnSelect.gameObject.SetActive(true);

                BigNumber money = new BigNumber(item.PriceSell, item.PriceSellUnit);
                _TextBtnSellCount.text = money.ToString();
                _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;

                _TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock;
            }
        }
    }

    /// <summary>
    /// Makes currentItem the work item of the selected layer. The guard reads _TransformSelect as
    /// the last binding left it. A tap on a row whose marker is shown therefore does nothing: no
    /// sound, no save and no events.
    /// </summary>
    public void PlaceProductOnSelectedLayer()
    {
        if (_TransformSelect.gameObject.activeSelf)
        {
            return;
        }
        // Plays the tap feedback with SoundEvent.None, where ConfirmPurchaseAndPlace passes
        // TapOnButton.
        AnalyticsTracker.PlayTapWorkBox(this, AudioDefinitions.SoundEvent.None);
        int layer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        // Saving before dispatching means a listener that reads this layer's work item from
        // PlayerData finds the new id.
        PlayerData.SaveWorkItemId(this.currentItem.ItemId, layer);
        EventBus.Dispatch(this, GameEvents.GameEventType.WORKITEM_WORKBOX_CHANGE, layer);
        // Both refresh steps follow the save, so anything they read from PlayerData already
        // includes the new work item.
        TransportLvConfigData.RefreshRawMetarialWork();
        // IdleCash is overwritten with GetMinutOffline's result, not added to, and is persisted at
        // once. UIGameManager is then told to update its idle-cash display.
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline(); PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();

        // The second event carries the item id rather than the layer, for listeners of
        // DIALOG_CHANG_WITCHBOX_EVENT.
        EventBus.Dispatch(this, GameEvents.GameEventType.DIALOG_CHANG_WITCHBOX_EVENT, this.currentItem.ItemId);
    }

    /// <summary>
    /// Same flow as BindProductDetails, with different slot visibility, tutorial steps and
    /// money-buy cost source (ComputeTierCost). Here the first unlock branch is taken when
    /// GetUnlockItem returns 1, not 0.
    /// </summary>
    public void BindProductDetailsAlt(UnlockItemData itemInfo)
    {
        this.currentItem = itemInfo;
        var item = ItemConfigData.GetItemDataXmlDataById(this.currentItem.ItemId);

        _TextProductName.text = string.Format("GAME_OBJECT", item.ProductNum, ItemNameConfigData.LookupItemName(this.currentItem.ItemId));

        _ImageProductItem.sprite = Singleton<MainGameManager>.Instance.GetIcon(this.currentItem.ItemId);

        _TextSourceDes.text = ApplicationLanguage.Text_label_need_material;

        // One entry takes the first branch. A count of 0 takes the second branch, where the other
        // two binding methods test for 6. Any other count falls through to the last branch.
        if (item.ExpendList.Count == 1)
        {
            _ImageSourceItem_1.gameObject.SetActive(false);
            _ImageSourceItem_2.gameObject.SetActive(false);
            _ImageSourceItem_3.gameObject.SetActive(true);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(true);
            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[0].X);
            this._TextSourceCount_1.text = item.ExpendList[1].Y.ToString();

        }
        else if (item.ExpendList.Count == 0)
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(true);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(false);
            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[0].X);
            this._TextSourceCount_1.text = item.ExpendList[1].Y.ToString();
            _ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[1].X);
            this._TextSourceCount_2.text = item.ExpendList[0].Y.ToString();
        }
        else
        {
            _ImageSourceItem_1.gameObject.SetActive(false);
            _ImageSourceItem_2.gameObject.SetActive(true);
            _ImageSourceItem_3.gameObject.SetActive(true);
            _TextSourceCount_1.gameObject.SetActive(false);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(true);
            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[0].X);
            this._TextSourceCount_1.text = item.ExpendList[1].Y.ToString();
            _ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[0].X);
            this._TextSourceCount_2.text = item.ExpendList[0].Y.ToString();
            _ImageSourceItem_3.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[1].X);
            this._TextSourceCount_3.text = item.ExpendList[4].Y.ToString();
        }

        // The item's state is tested against 1 here, so an item whose state is 0 takes the masked
        // branch in this binding.
        bool isUnlock = PlayerData.GetUnlockItem(this.currentItem.ItemId) == 1;
        if (isUnlock)
        {
            // Of the five action buttons only the buy button is shown in this branch, although the
            // sell texts are still filled in.
            _TransformBtnBuy.gameObject.SetActive(true);
            _TransformBtnMoneyBuy.gameObject.SetActive(false);
            _TransformBtnUnlock.gameObject.SetActive(false);
            _TransformBtnSell.gameObject.SetActive(false);
            _TransformBtnSelect.gameObject.SetActive(false);
            _ImageMask.gameObject.SetActive(false);

            BigNumber money = new BigNumber(item.PriceSell, item.PriceSellUnit);
            _TextBtnSellCount.text = money.ToString();
            _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;

            var layer = Singleton<MainGameManager>.Instance.GetSelectLayer();
            int workitem = PlayerData.GetWorkItemId(layer);
            // This binding hides the select marker when the row already holds the layer's work
            // item and shows it otherwise. The placing methods' early return then fires on rows
            // that are not the current work item.
            if (workitem == this.currentItem.ItemId)
            {
                _TransformSelect.gameObject.SetActive(false);
                _TransformUnselect.gameObject.SetActive(true);
                _TransformUnselect_1.gameObject.SetActive(true);
            }
            else
            {
                _TransformSelect.gameObject.SetActive(true);
                _TransformUnselect.gameObject.SetActive(true);
                _TransformUnselect_1.gameObject.SetActive(true);
            }
        }
        else
        {
            // As in the other bindings, the mask shows for every state other than the one tested
            // above, and the prerequisite's state picks the sub-case.
            _ImageMask.gameObject.SetActive(true);
            if (PlayerData.GetUnlockItem(this.currentItem.UnlockConditionId) == 0)
            {
                // Only the sell button is visible in this sub-case. The buy texts, costs and the
                // buy button's interactable flag are still written while those buttons are hidden.
                _TransformBtnBuy.gameObject.SetActive(false);
                _TransformBtnMoneyBuy.gameObject.SetActive(false);
                _TransformBtnUnlock.gameObject.SetActive(false);
                _TransformBtnSell.gameObject.SetActive(true);
                _TransformBtnSelect.gameObject.SetActive(false);

                _TextBtnBuyName.text = ApplicationLanguage.Text_label_buy;
                _TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy;
                // The money-buy amount here comes from ComputeTierCost rather than
                // ComputeCashCost.
                BigNumber money = UnlockItemConfigData.ComputeTierCost(this.currentItem.ItemId);
                _TextBtnBuyMoneyCount.text = money.ToString();
                BigNumber count = new BigNumber(this.currentItem.UnlockCost, this.currentItem.UnlockCostUnit);
                _TextBtnBuyCount.text = count.ToString();

                // Affordability is still judged against the UnlockCost pair, as in the other
                // bindings.
                bool interactable = PlayerData.Cash.IsGreaterOrEqualApprox(count);
                _TransformBtnBuy.GetComponent<Button>().interactable = interactable;
                if (interactable)
                {
                    // With the InitialDialog check failing, this variant requests the
                    // InitialDialog step itself. Otherwise, when the None check fails, it requests
                    // UpgradeWorkbench.
                    if (!TutorialGuide.CheckTutorialState(this, TutorialSteps.TutorialStep.InitialDialog))
                    {
                        TutorialGuide.ShowTutorialState(this, TutorialSteps.TutorialStep.InitialDialog, _TransformBtnBuy, 6);
                    }
                    else if (!TutorialGuide.CheckTutorialState(this, TutorialSteps.TutorialStep.None))
                    {
                        TutorialGuide.ShowTutorialState(this, TutorialSteps.TutorialStep.UpgradeWorkbench, _TransformBtnBuy, 1);
                    }
                }
            }
            else
            {
                // The prerequisite is not met: the buy, unlock and sell buttons show, and the sell
                // and unlock labels are filled here.
                _TransformBtnBuy.gameObject.SetActive(true);
                _TransformBtnMoneyBuy.gameObject.SetActive(false);
                _TransformBtnUnlock.gameObject.SetActive(true);
                _TransformBtnSell.gameObject.SetActive(true);
                _TransformBtnSelect.gameObject.SetActive(false);

                BigNumber money = new BigNumber(item.PriceSell, item.PriceSellUnit);
                _TextBtnSellCount.text = money.ToString();
                _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;

                _TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock;
            }
        }
    }

    /// <summary>
    /// Same steps as PlaceProductOnSelectedLayer, but it plays TapOnButton and dispatches
    /// WORKITEM_WORKBOX_SELECT and DIALOG_WORKBOX_SELECT_EVENT, so listeners can tell which method
    /// placed the item.
    /// </summary>
    public void ConfirmPurchaseAndPlace()
    {
        // The same marker-based guard applies. A row whose _TransformSelect is active triggers no
        // sound, save or event.
        if (_TransformSelect.gameObject.activeSelf)
        {
            return;
        }
        AnalyticsTracker.PlayTapWorkBox(this, AudioDefinitions.SoundEvent.TapOnButton);
        int layer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        // The work item is saved per layer, so placing on one layer leaves the items stored for
        // other layers as they are.
        PlayerData.SaveWorkItemId(this.currentItem.ItemId, layer);
        EventBus.Dispatch(this, GameEvents.GameEventType.WORKITEM_WORKBOX_SELECT, layer);
        TransportLvConfigData.RefreshRawMetarialWork();
        // The idle-cash value is recomputed and persisted after the save, in the same order as the
        // other placing method.
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline(); PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();

        EventBus.Dispatch(this, GameEvents.GameEventType.DIALOG_WORKBOX_SELECT_EVENT, this.currentItem.ItemId);
    }


    /// <summary>
    /// Third binding variant. Its last material branch maps ExpendList entries 0, 1 and 2 to slots
    /// 1, 2 and 3, and its money-buy amount comes from ComputeMaterialCost.
    /// </summary>
    public void BindProductDetailsLocalized(UnlockItemData itemInfo)
    {
        this.currentItem = itemInfo;
        var item = ItemConfigData.GetItemDataXmlDataById(this.currentItem.ItemId);

        _TextProductName.text = string.Format("ar-EG", item.ProductNum, ItemNameConfigData.LookupItemName(this.currentItem.ItemId));

        _ImageProductItem.sprite = Singleton<MainGameManager>.Instance.GetIcon(this.currentItem.ItemId);

        _TextSourceDes.text = ApplicationLanguage.Text_label_need_material;

        // The branch is chosen by count as in BindProductDetails: 1, then 6, then any other count.
        if (item.ExpendList.Count == 1)
        {
            _ImageSourceItem_1.gameObject.SetActive(false);
            _ImageSourceItem_2.gameObject.SetActive(true);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(false);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(false);
            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[1].X);
            this._TextSourceCount_1.text = item.ExpendList[1].Y.ToString();
        }
        else if (item.ExpendList.Count == 6)
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(true);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(false);
            _TextSourceCount_3.gameObject.SetActive(false);
            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[0].X);
            this._TextSourceCount_1.text = item.ExpendList[0].Y.ToString();
            _ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[0].X);
            this._TextSourceCount_2.text = item.ExpendList[1].Y.ToString();
        }
        else
        {
            // For a three-entry list, slot 1 shows entry 0, slot 2 entry 1 and slot 3 entry 2,
            // each with its icon from X and its quantity from Y. All six slot objects are made
            // visible.
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(true);
            _ImageSourceItem_3.gameObject.SetActive(true);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(true);
            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[0].X);
            this._TextSourceCount_1.text = item.ExpendList[0].Y.ToString();
            _ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[1].X);
            this._TextSourceCount_2.text = item.ExpendList[1].Y.ToString();
            _ImageSourceItem_3.sprite = Singleton<MainGameManager>.Instance.GetIcon(item.ExpendList[2].X);
            this._TextSourceCount_3.text = item.ExpendList[2].Y.ToString();
        }

        // A state of 0 takes the first branch, as in BindProductDetails.
        bool isUnlock = PlayerData.GetUnlockItem(this.currentItem.ItemId) == 0;
        if (isUnlock)
        {
            _TransformBtnBuy.gameObject.SetActive(true);
            _TransformBtnMoneyBuy.gameObject.SetActive(false);
            _TransformBtnUnlock.gameObject.SetActive(false);
            _TransformBtnSell.gameObject.SetActive(true);
            _TransformBtnSelect.gameObject.SetActive(false);
            // In this binding the mask stays visible even on this branch, where the other two
            // bindings hide it.
            _ImageMask.gameObject.SetActive(true);

            BigNumber money = new BigNumber(item.PriceSell, item.PriceSellUnit);
            _TextBtnSellCount.text = money.ToString();
            _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;


            int layer = Singleton<MainGameManager>.Instance.GetSelectLayer();
            int workitem = PlayerData.GetWorkItemId(layer);
            // The select marker is hidden for the row holding the layer's work item and shown
            // otherwise. The unselect objects keep the same state in both cases.
            if (workitem == this.currentItem.ItemId)
            {
                _TransformSelect.gameObject.SetActive(false);
                _TransformUnselect.gameObject.SetActive(false);
                _TransformUnselect_1.gameObject.SetActive(true);
            }
            else
            {
                _TransformSelect.gameObject.SetActive(true);
                _TransformUnselect.gameObject.SetActive(false);
                _TransformUnselect_1.gameObject.SetActive(true);
            }
        }
        else
        {
            _ImageMask.gameObject.SetActive(true);
            // A prerequisite state of 0 shows the buy and unlock buttons and hides sell, select
            // and money-buy.
            if (PlayerData.GetUnlockItem(this.currentItem.UnlockConditionId) == 0)
            {
                _TransformBtnBuy.gameObject.SetActive(true);
                _TransformBtnMoneyBuy.gameObject.SetActive(false);
                _TransformBtnUnlock.gameObject.SetActive(true);
                _TransformBtnSell.gameObject.SetActive(false);
                _TransformBtnSelect.gameObject.SetActive(false);

                _TextBtnBuyName.text = ApplicationLanguage.Text_label_buy;
                _TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy;
                // The money-buy amount here comes from ComputeMaterialCost, written to its text
                // even though that button is hidden in this sub-case.
                BigNumber money = UnlockItemConfigData.ComputeMaterialCost(this.currentItem.ItemId);
                _TextBtnBuyMoneyCount.text = money.ToString();
                BigNumber count = new BigNumber(this.currentItem.UnlockCost, this.currentItem.UnlockCostUnit);
                _TextBtnBuyCount.text = count.ToString();

                // The UnlockCost pair again gates the buy button through IsGreaterOrEqualApprox;
                // an unaffordable button stays visible but not pressable.
                bool interactable = PlayerData.Cash.IsGreaterOrEqualApprox(count);
                _TransformBtnBuy.GetComponent<Button>().interactable = interactable;
                if (interactable)
                {
                    // This variant requests UnlockProduction when the InitialDialog check fails.
                    // Otherwise, when the None check fails, it requests the None step.
                    if (!TutorialGuide.CheckTutorialState(this, TutorialSteps.TutorialStep.InitialDialog))
                    {
                        TutorialGuide.ShowTutorialState(this, TutorialSteps.TutorialStep.UnlockProduction, _TransformBtnBuy, 2);
                    }
                    else if (!TutorialGuide.CheckTutorialState(this, TutorialSteps.TutorialStep.None))
                    {
                        TutorialGuide.ShowTutorialState(this, TutorialSteps.TutorialStep.None, _TransformBtnBuy, 1);
                    }
                }
            }
            else
            {
                // The prerequisite is not met: the buy, unlock and sell buttons show, and the sell
                // price and labels are filled in.
                _TransformBtnBuy.gameObject.SetActive(true);
                _TransformBtnMoneyBuy.gameObject.SetActive(false);
                _TransformBtnUnlock.gameObject.SetActive(true);
                _TransformBtnSell.gameObject.SetActive(true);
                _TransformBtnSelect.gameObject.SetActive(false);

                BigNumber money = new BigNumber(item.PriceSell, item.PriceSellUnit);
                _TextBtnSellCount.text = money.ToString();
                _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;

                _TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock;
            }
        }
    }
}
