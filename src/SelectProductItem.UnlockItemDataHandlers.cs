/*
 * Fills one product card from an unlock record and its recipe, then offers handlers that act on
 * that same product. SetUnlockItemData has to run before any handler, because it stores
 * currentItem, which all of them read. It also picks which buttons are visible from the player's
 * stored unlock state for the item. The buy and select handlers share one sequence: change the
 * unlock state or pay, persist, save the product as the selected layer's work item, and dispatch
 * EventBus events. They then refresh raw material work, recompute, save and display idle cash, and
 * advance the tutorial if a step is pending.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Product card: SetUnlockItemData fills the icon, name, material slots and buttons for one product,
/// and each public handler below acts on that product. The handlers are likely wired to buttons,
/// and every one of them reads currentItem.
/// </summary>
public partial class SelectProductItem : MonoBehaviour
{
    /// <summary>
    /// Builds the card from productData plus the recipe looked up by its ItemId. The recipe
    /// supplies the sell price and the material list ExpendList, where each entry's X goes to
    /// GetIcon and its Y is shown as text. The record itself supplies the unlock cost.
    /// </summary>
    public void SetUnlockItemData(UnlockItemData productData)
    {
        // Stored first; every public handler below reads currentItem.ItemId, and the cash handlers
        // also read its UnlockCost and UnlockCostUnit.
        currentItem = productData;
        ItemRecipe recipe = ItemConfigData.GetItemDataXmlDataById(currentItem.ItemId);
        _TextProductName.text = string.Format("how_to_touch_item_back", recipe.ProductNum, ItemNameConfigData.GetItemNameByID(currentItem.ItemId));
        _ImageProductItem.sprite = MainGameManager.Instance.GetIcon(currentItem.ItemId);
        _TextSourceDes.text = ApplicationLanguage.Text_label_need_material;
        // Material slots are laid out by the size of ExpendList, with separate layouts for exactly
        // one entry, exactly four entries and any other count.
        if (recipe.ExpendList.Count == 1)
        {
            // With a single material, only the first icon and count are visible, both taken from
            // entry 0.
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(false);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(false);
            _TextSourceCount_3.gameObject.SetActive(false);
            _ImageSourceItem_1.sprite = MainGameManager.Instance.GetIcon(recipe.ExpendList[0].X);
            _TextSourceCount_1.text = recipe.ExpendList[0].Y.ToString();
            
        }
        else if (recipe.ExpendList.Count == 4)
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(false);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(false);
            _TextSourceCount_3.gameObject.SetActive(true);
            _ImageSourceItem_1.sprite = MainGameManager.Instance.GetIcon(recipe.ExpendList[1].X);
            _TextSourceCount_1.text = recipe.ExpendList[0].Y.ToString();
            _ImageSourceItem_2.sprite = MainGameManager.Instance.GetIcon(recipe.ExpendList[0].X);
            _TextSourceCount_2.text = recipe.ExpendList[1].Y.ToString();
        }
        else
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(false);
            _ImageSourceItem_3.gameObject.SetActive(true);
            _TextSourceCount_1.gameObject.SetActive(false);
            _TextSourceCount_2.gameObject.SetActive(false);
            _TextSourceCount_3.gameObject.SetActive(true);
            _ImageSourceItem_1.sprite = MainGameManager.Instance.GetIcon(recipe.ExpendList[1].X);
            _TextSourceCount_1.text = recipe.ExpendList[0].Y.ToString();
            _ImageSourceItem_2.sprite = MainGameManager.Instance.GetIcon(recipe.ExpendList[1].X);
            _TextSourceCount_2.text = recipe.ExpendList[1].Y.ToString();
            _ImageSourceItem_3.sprite = MainGameManager.Instance.GetIcon(recipe.ExpendList[1].X);
            _TextSourceCount_3.text = recipe.ExpendList[4].Y.ToString();
        }
        // Unlock state 1 is written by OpenBox and BuyWithSuperCash, and state 0 by
        // CompleteMerge2, CompleteCraft and PlaceProducer. State 1 shows the money-buy and select
        // buttons with the mask and the sell price, and any value other than 0 or 1 reaches the
        // final inner branch.
        if (PlayerData.GetUnlockItem(currentItem.ItemId)==1)
        {
            _TransformBtnBuy.gameObject.SetActive(false);
            _TransformBtnMoneyBuy.gameObject.SetActive(true);
            _TransformBtnUnlock.gameObject.SetActive(false);
            _TransformBtnSell.gameObject.SetActive(false);
            _TransformBtnSelect.gameObject.SetActive(true);
            _ImageMask.gameObject.SetActive(true);
            // The price is built from the recipe's PriceSell cast to double together with
            // PriceSellUnit. For example, PriceSell 5 with unit 2 becomes BigNumber(5.0, 2), and
            // its ToString result is what the label shows.
            BigNumber sellPrice = new BigNumber((double)recipe.PriceSell, recipe.PriceSellUnit);
            _TextBtnSellCount.text = sellPrice.ToString();
            _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
            // Looks up the work item saved for the currently selected layer. If this product is
            // already that work item, _TransformUnselect is hidden, otherwise it is shown.
            // _TransformSelect ends up hidden in both cases.
            int layer = MainGameManager.Instance.GetSelectLayer();
            int workItemId = PlayerData.GetWorkItemId(layer);
            if (workItemId == currentItem.ItemId)
            {
                _TransformSelect.gameObject.SetActive(false);
                _TransformUnselect.gameObject.SetActive(false);
                _TransformUnselect_1.gameObject.SetActive(true);
            }
            else
            {
                _TransformSelect.gameObject.SetActive(false);
                _TransformUnselect.gameObject.SetActive(true);
                _TransformUnselect_1.gameObject.SetActive(true);
            }
        }
        else
        {
            // Outside state 1 the mask is hidden, whatever the inner branch decides.
            _ImageMask.gameObject.SetActive(false);
            // State 0 shows the unlock and select buttons and fills both price labels: the super
            // cash price from ComputeSuperCost, and the cash price from the record's UnlockCost
            // and unit.
            if (PlayerData.GetUnlockItem(currentItem.ItemId)==0)
            {
                _TransformBtnBuy.gameObject.SetActive(false);
                _TransformBtnMoneyBuy.gameObject.SetActive(false);
                _TransformBtnUnlock.gameObject.SetActive(true);
                _TransformBtnSell.gameObject.SetActive(false);
                _TransformBtnSelect.gameObject.SetActive(true);
                _TextBtnBuyName.text = ApplicationLanguage.Text_label_buy;
                _TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy;
                BigNumber superCost = UnlockItemConfigData.ComputeSuperCost(currentItem.ItemId);
                _TextBtnBuyMoneyCount.text = superCost.ToString();
                BigNumber buyPrice = new BigNumber((double)currentItem.UnlockCost, currentItem.UnlockCostUnit);
                _TextBtnBuyCount.text = buyPrice.ToString();
                // Affordability is cash compared against buyPrice by IsGreaterOrEqualApprox. The
                // result sets the buy Button's interactable flag, and only an affordable product
                // can trigger a tutorial hint below.
                bool canAfford = PlayerData.Cash.IsGreaterOrEqualApprox(buyPrice);
                _TransformBtnBuy.GetComponent<Button>().interactable = canAfford;
                if (canAfford)
                {
                    // The hint is chosen by tutorial progress. If ClickTransporter is not done,
                    // the UnlockWorkbench step points at the buy button. Otherwise, if the None
                    // step is not done, the ClickSeller step points at it.
                    if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickTransporter))
                        TutorialGuide.ShowStep(this, TutorialSteps.TutorialStep.UnlockWorkbench, _TransformBtnBuy, 4);
                    else if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.None))
                        TutorialGuide.ShowStep(this, TutorialSteps.TutorialStep.ClickSeller, _TransformBtnBuy, 0);

                }
            }
            else
            {
                // Any other state leaves only the money-buy button visible, while still filling
                // the sell price and unlock label texts.
                _TransformBtnBuy.gameObject.SetActive(false);
                _TransformBtnMoneyBuy.gameObject.SetActive(true);
                _TransformBtnUnlock.gameObject.SetActive(false);
                _TransformBtnSell.gameObject.SetActive(false);
                _TransformBtnSelect.gameObject.SetActive(false);

                BigNumber unlockSellPrice = new BigNumber((double)recipe.PriceSell, recipe.PriceSellUnit);
                _TextBtnSellCount.text = unlockSellPrice.ToString();
                _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
                _TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock;
            }
        }
    }
    /// <summary>
    /// Makes this product the selected layer's work item without any payment or unlock change. It
    /// returns at once, with no sound or save, while _TransformSelect is active.
    /// </summary>
    public void SelectItemToLayer()
    {
        if (_TransformSelect.gameObject.activeSelf==true)
        {
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
        int layer = MainGameManager.Instance.GetSelectLayer();
        // The work item is saved per layer, so the same index from GetSelectLayer is used for the
        // save and for the dispatched event.
        PlayerData.SaveWorkItemId(currentItem.ItemId, layer);
        EventBus.Dispatch(this, GameEvents.GameEventType.NotifySelectUpgradeBeltItem, layer);
        TransportLvConfigData.RefreshRawMetarialWork();
        // Idle cash is recomputed by GetMinutOffline after the new work item is saved and raw
        // material work is refreshed. The value is then stored and pushed to the UI in that order.
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        UIGameManager.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.NotifyUnlockSelectGroundMaterial, currentItem.ItemId);
    }

    /// <summary>
    /// Unlocks the product by writing state 0, then spends the record's UnlockCost from cash and
    /// saves the cash before any event is dispatched. After that it runs the shared selection
    /// sequence with merge-specific events and the MergeCompleted sound.
    /// </summary>
    public void CompleteMerge2()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
        PlayerData.SetUnlockItem(currentItem.ItemId, 0);
        // The cost uses the same UnlockCost and unit that SetUnlockItemData showed on the buy
        // label, so the amount charged matches the displayed price.
        BigNumber cost = new BigNumber((double)currentItem.UnlockCost, currentItem.UnlockCostUnit);
        PlayerData.Cash.SpendClampZero(cost);
        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshGroundMaterialBox, null);
        int layer = MainGameManager.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, layer);
        EventBus.Dispatch(this, GameEvents.GameEventType.NotifySelectProductItem, layer);
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        UIGameManager.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.NotifyUnlockBeltItem, currentItem.ItemId);
        // Tutorial progress is checked in order. If UnlockWorkbench is pending, that step
        // completes. Otherwise, if UpgradeWorkbench is pending, UnlockProduction completes; both
        // pass false as the last argument.
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockWorkbench))
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockWorkbench, false);
        else if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UpgradeWorkbench))
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockProduction, false);
    }
    /// <summary>
    /// Follows the same pay, state 0 and select sequence as CompleteMerge2, but with the TapOnCraft
    /// sound and its own events. It ends by dispatching SetStateInteractGame with the item id.
    /// </summary>
    public void CompleteCraft()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
        PlayerData.SetUnlockItem(currentItem.ItemId, 0);
        BigNumber cost = new BigNumber((double)currentItem.UnlockCost, currentItem.UnlockCostUnit);
        PlayerData.Cash.SpendClampZero(cost);
        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateMonsterCost, null);
        int layer = MainGameManager.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, layer);
        EventBus.Dispatch(this, GameEvents.GameEventType.NotifySelectMinersUpgradeItem, layer);
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        UIGameManager.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractGame, currentItem.ItemId);
        // If UpgradeWorkbench is pending, UnlockSecondProduction completes with false. Otherwise,
        // if ClickProducer is pending, UpgradeWorkbench completes with true.
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UpgradeWorkbench))
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockSecondProduction, false);
        else if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickProducer))
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UpgradeWorkbench, true);
    }
    /// <summary>
    /// Follows the same pay, state 0 and select sequence, with the TapOnButton sound and
    /// miner-related events ending in RefreshCurrentSelectMinerItem.
    /// </summary>
    public void PlaceProducer()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        PlayerData.SetUnlockItem(currentItem.ItemId, 0);
        BigNumber cost = new BigNumber((double)currentItem.UnlockCost, currentItem.UnlockCostUnit);
        PlayerData.Cash.SpendClampZero(cost);
        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.NotifyUnlockMinerUpgrade, null);
        int layer = MainGameManager.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, layer);
        EventBus.Dispatch(this, GameEvents.GameEventType.NotifySelectMinerItem, layer);
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        UIGameManager.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshCurrentSelectMinerItem, currentItem.ItemId);
        // If ClickTransporter is pending, ClickSeller completes with false. Otherwise, if
        // UnlockSecondProduction is pending, ClickProducer completes with true.
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickTransporter))
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.ClickSeller, false);
        else if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockSecondProduction))
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.ClickProducer, true);
    }
    /// <summary>
    /// The only cash handler that writes unlock state 1, which puts the card into the sell and
    /// select layout on its next SetUnlockItemData. It still spends UnlockCost from cash and runs
    /// the shared selection sequence.
    /// </summary>
    public void OpenBox()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
        PlayerData.SetUnlockItem(currentItem.ItemId, 1);
        BigNumber amount = new BigNumber((double)currentItem.UnlockCost, currentItem.UnlockCostUnit);
        PlayerData.Cash.SpendClampZero(amount);
        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateProductState, null);
        int layer = MainGameManager.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, layer);
        EventBus.Dispatch(this, GameEvents.GameEventType.NotifySelectBeltItem, layer);
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        UIGameManager.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshCurrentSelect, currentItem.ItemId);
        // If ClickTransporter is pending, the None step completes with true. Otherwise, if
        // InitialDialog is pending, InitialDialog completes with false.
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickTransporter))
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.None, true);
        else if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.InitialDialog))
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.InitialDialog, false);
    }
    /// <summary>
    /// Pays with super cash instead of cash, using the price from GetNeedSuperCash. If that price
    /// is greater than the balance, the diamonds shop opens and the method returns before any state
    /// change, spend or save.
    /// </summary>
    public void BuyWithSuperCash()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
        BigNumber superCost = UnlockItemConfigData.GetNeedSuperCash(currentItem.ItemId);
        if (superCost.IsGreaterThanSimple(PlayerData.SuperCash) == true)
        {
            UIGameManager.Instance.OpenDiamondsShop();
            return;
        }
        // Writes state 1, as OpenBox does, and then saves the super cash balance rather than the
        // cash balance.
        PlayerData.SetUnlockItem(currentItem.ItemId, 1);
        PlayerData.SuperCash.SpendClampZero(superCost);
        PlayerData.SaveSuperCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.UnlockByExploseGold, null);
        int layer = MainGameManager.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, layer);
        EventBus.Dispatch(this, GameEvents.GameEventType.NotifySelectSuperCashItem, layer);
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        UIGameManager.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.UnlockUpgradeMinerItem, currentItem.ItemId);
        // If ClickProducer is pending, UnlockProduction completes with true. Otherwise, if
        // ClickTransporter is pending, ClickSeller completes with false.
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickProducer))
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockProduction, true);
        else if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickTransporter))
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.ClickSeller, false);
    }
    /// <summary>
    /// Does the same free reselection as SelectItemToLayer, with the same early return. It differs
    /// in the BoxOpen sound, in dispatching NotifySelectProductItem with the layer, and in ending
    /// with SetStateInteractGame carrying the item id.
    /// </summary>
    public void ConfirmSelection()
    {
        if (_TransformSelect.gameObject.activeSelf==true)
        {
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
        int layer = MainGameManager.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, layer);
        EventBus.Dispatch(this, GameEvents.GameEventType.NotifySelectProductItem, layer);
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        UIGameManager.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.SetStateInteractGame, currentItem.ItemId);
    }
}
