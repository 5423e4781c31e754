/*
 * Drives one product card in a selection list. RefreshView binds an UnlockItemData to the card: it
 * fills in the name, the icon, up to three input materials and a set of buttons chosen from the
 * unlock state. GoldBuyCallBack buys the bound item with cash. GoldBuyCallBack reads the
 * currentItem that RefreshView stored, so a refresh must happen before any purchase. A purchase
 * marks the item unlocked, deducts its cost, makes it the work item of the selected layer,
 * recomputes idle cash and finishes the first open one of two tutorial steps.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class SelectProductItem : MonoBehaviour
{
    /// <summary>
    /// The only check on whether the player can afford the item is in RefreshView, which sets
    /// whether the buy button is interactable; nothing is re-checked here.
    /// </summary>
    public void GoldBuyCallBack()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        PlayerData.SetUnlockItem(currentItem.ItemId, 1);
        // The cost is built from the same UnlockCost and UnlockCostUnit pair that RefreshView
        // shows on the buy button, so the price charged equals the price displayed.
        BigNumber needCash = new BigNumber(currentItem.UnlockCost, currentItem.UnlockCostUnit);
        PlayerData.Cash.SpendClampZero(needCash);
        PlayerData.SaveCash();
        // The event is dispatched after the balance is spent and saved, so listeners see the
        // reduced amount.
        this.Dispatch(GameEvents.GameEventType.UpdateCash, null);

        // The bought item becomes the work item of the layer currently selected in
        // MainGameManager. RefreshView compares against this same layer to decide which card shows
        // the selected marker.
        int selectedLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, selectedLayer);
        this.Dispatch(GameEvents.GameEventType.SelectProcessItem, selectedLayer);

        TransportLvConfigData.RefreshRawMetarialWork();
        // Idle cash is recomputed after the work item and the raw material work have changed, then
        // saved, and the UI is told to redraw it.
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();

        this.Dispatch(GameEvents.GameEventType.BuyProcessItem, currentItem.OriginalMaterialId);

        // A purchase completes at most one step: UnlockProduction if it is still open, otherwise
        // UnlockSecondProduction. This mirrors the order in which RefreshView shows the tutorial
        // pointer.
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockProduction))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockProduction, false);
        }
        else if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockSecondProduction))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockSecondProduction, false);
        }
    }

    /// <summary>
    /// Stores productData as currentItem before reading anything else; GoldBuyCallBack later relies
    /// on this stored item.
    /// </summary>
    public void RefreshView(UnlockItemData productData)
    {
        currentItem = productData;

        ItemRecipe itemData = ItemConfigData.GetItemDataXmlDataById(currentItem.ItemId);
        // The label is ProductNum, a space, then the localized item name; a ProductNum of 3 gives
        // "3 " followed by the name.
        _TextProductName.text = string.Format("{0} {1}", itemData.ProductNum,ItemNameConfigData.GetItemNameByID(currentItem.ItemId));
        _ImageProductItem.sprite = Singleton<MainGameManager>.Instance.GetIcon(currentItem.ItemId);

        _TextSourceDes.text = ApplicationLanguage.Text_label_need_material;
        // There are three fixed material slots. Counts of 1 and 2 hide the unused slots. Every
        // other count takes the final branch, which fills all three slots from ExpendList[0] to
        // ExpendList[2], so any entries past the third are not shown.
        if (itemData.ExpendList.Count == 1)
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(false);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(false);
            _TextSourceCount_3.gameObject.SetActive(false);

            // X is the id of the material item, used to look up its icon, and Y is the required
            // quantity.
            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(itemData.ExpendList[0].X);
            _TextSourceCount_1.text = itemData.ExpendList[0].Y.ToString();
        }
        else if (itemData.ExpendList.Count == 2)
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(true);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(false);

            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(itemData.ExpendList[0].X);
            _TextSourceCount_1.text = itemData.ExpendList[0].Y.ToString();

            _ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(itemData.ExpendList[1].X);
            _TextSourceCount_2.text = itemData.ExpendList[1].Y.ToString();
        }
        else
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(true);
            _ImageSourceItem_3.gameObject.SetActive(true);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(true);

            _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(itemData.ExpendList[0].X);
            _TextSourceCount_1.text = itemData.ExpendList[0].Y.ToString();

            _ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(itemData.ExpendList[1].X);
            _TextSourceCount_2.text = itemData.ExpendList[1].Y.ToString();

            _ImageSourceItem_3.sprite = Singleton<MainGameManager>.Instance.GetIcon(itemData.ExpendList[2].X);
            _TextSourceCount_3.text = itemData.ExpendList[2].Y.ToString();
        }

        // The unlock state is stored as an int, and only the value 1 counts as unlocked.
        bool itemUnlocked = PlayerData.GetUnlockItem(currentItem.ItemId) == 1;
        if (itemUnlocked)
        {
            // An unlocked item has no purchase buttons and no mask; it shows only Sell and Select.
            _TransformBtnBuy.gameObject.SetActive(false);
            _TransformBtnMoneyBuy.gameObject.SetActive(false);
            _TransformBtnUnlock.gameObject.SetActive(false);
            _TransformBtnSell.gameObject.SetActive(true);
            _TransformBtnSelect.gameObject.SetActive(true);

            _ImageMask.gameObject.SetActive(false);

            BigNumber sellCash = new BigNumber(itemData.PriceSell, itemData.PriceSellUnit);

            _TextBtnSellCount.text = sellCash.ToString();
            _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;

            int selectedLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
            int selectedItemID = PlayerData.GetWorkItemId(selectedLayer);
            // The selected marker appears only on the card whose item is saved as the work item of
            // the current layer, which is the value GoldBuyCallBack writes.
            if (selectedItemID == currentItem.ItemId)
            {
                _TransformSelect.gameObject.SetActive(true);
                _TransformUnselect.gameObject.SetActive(false);
                _TransformUnselect_1.gameObject.SetActive(false);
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
            _ImageMask.gameObject.SetActive(true);
            // A locked item can be bought only once the item named by its UnlockConditionId has
            // been unlocked.
            bool isMergeTPItemSourceUnlock = PlayerData.GetUnlockItem(currentItem.UnlockConditionId) == 1;
            if (isMergeTPItemSourceUnlock)
            {
                _TransformBtnBuy.gameObject.SetActive(true);
                _TransformBtnMoneyBuy.gameObject.SetActive(true);
                _TransformBtnUnlock.gameObject.SetActive(false);
                _TransformBtnSell.gameObject.SetActive(false);
                _TransformBtnSelect.gameObject.SetActive(false);

                _TextBtnBuyName.text = ApplicationLanguage.Text_label_buy;
                _TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy;

                // The price in super cash is shown on the money-buy button, but that button's
                // interactable state is not changed here.
                BigNumber unlockCoin = UnlockItemConfigData.GetNeedSuperCash(currentItem.ItemId);
                _TextBtnBuyMoneyCount.text = unlockCoin.ToString();

                BigNumber needCash = new BigNumber(currentItem.UnlockCost, currentItem.UnlockCostUnit);
                _TextBtnBuyCount.text = needCash.ToString();
                // Only the gold buy button is disabled when the approximate comparison says the
                // player has too little cash.
                bool isBuy = PlayerData.Cash.IsGreaterOrEqualApprox(needCash);
                _TransformBtnBuy.GetComponent<Button>().interactable = isBuy;
                if (isBuy)
                {
                    // The tutorial pointer is attached to the buy button only when it is
                    // affordable. The first open step wins, as in GoldBuyCallBack.
                    if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockProduction))
                    {
                        TutorialGuide.ShowTutorialPointer(this, TutorialSteps.TutorialStep.UnlockProduction, _TransformBtnBuy, 2);
                    }
                    else if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockSecondProduction))
                    {
                        TutorialGuide.ShowTutorialPointer(this, TutorialSteps.TutorialStep.UnlockSecondProduction, _TransformBtnBuy, 2);
                    }
                }
            }
            else
            {
                // While the condition item is still locked, the card shows Unlock and Sell with
                // the sell price, and hides both purchase buttons and Select.
                _TransformBtnBuy.gameObject.SetActive(false);
                _TransformBtnMoneyBuy.gameObject.SetActive(false);
                _TransformBtnUnlock.gameObject.SetActive(true);
                _TransformBtnSell.gameObject.SetActive(true);
                _TransformBtnSelect.gameObject.SetActive(false);

                BigNumber sellCash = new BigNumber(itemData.PriceSell, itemData.PriceSellUnit);
                _TextBtnSellCount.text = sellCash.ToString();
                _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;

                _TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock;
            }

        }
    }
}
