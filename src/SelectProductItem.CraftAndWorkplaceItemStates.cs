/*
 * A row in a product list. The two Refresh methods fill it from an UnlockItemData record and its
 * recipe config: name, icon and up to three material slots, then which buy, unlock, sell and
 * select buttons show, based on unlock values in PlayerData. The three action methods read the
 * stored currentItem, so a Refresh call must come first. TryUnlockProduct pays in SuperCash and
 * SellProduct pays in Cash; both mark the item unlocked. All three actions then make the item the
 * work item of the selected layer, rebuild raw-material work, recompute and save IdleCash, and
 * dispatch events so other UI can update.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 选择产品项
/// </summary>
public partial class SelectProductItem : MonoBehaviour
{
    /// <summary>
    /// Unlocks currentItem with SuperCash. The price comes from
    /// UnlockItemConfigData.ComputeEfficiencyCost, the same figure RefreshProductCraftItemState
    /// shows on the money-buy button. If the balance is short, the diamonds shop opens and nothing
    /// is changed or saved.
    /// </summary>
    public void TryUnlockProduct()
    {
        AnalyticsTracker.PlaySoundById(this, AudioDefinitions.SoundEvent.BoxOpen);
        BigNumber unlockCost = UnlockItemConfigData.ComputeEfficiencyCost(currentItem.ItemId);
        // Only a cost that compares greater than SuperCash aborts. For example, a cost of 500
        // against a balance of 300 opens the shop and returns.
        if (unlockCost.IsGreaterThanSimple(PlayerData.SuperCash))
        {
            Singleton<UIGameManager>.Instance.OpenDiamondsShop();

            return;
        }


        // Stores 1 as this item's unlock value. Both Refresh methods choose their button layout by
        // whether GetUnlockItem returns 0, so a redraw after this call takes the other branch.
        PlayerData.SetUnlockItem(currentItem.ItemId, 1);
        // The deducted balance is saved and the OnUpdateSuperCash event is raised right away, so
        // currency displays match the stored value.
        PlayerData.SuperCash.SpendClampZero(unlockCost);
        PlayerData.SaveSuperCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.OnUpdateSuperCash, null);
        // The newly unlocked item becomes the work item of the layer selected in MainGameManager.
        // The Refresh methods later compare GetWorkItemId for that layer with each row's item id
        // to draw the selection markers.
        var nCurrentLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, nCurrentLayer);
        EventBus.Dispatch(this, GameEvents.GameEventType
            .CheckTheItemIsUsing, nCurrentLayer); //- 添加已经使用的道具记录
        // Raw-material work is refreshed before IdleCash is recomputed from GetMinutOffline. This
        // way the saved offline income is read after the layer's work item has changed.
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();
        // Broadcasts the unlocked item id so listeners can react to the new product.
        EventBus.Dispatch(
            this,
            GameEvents.GameEventType.OnSellItemByID,
            currentItem.ItemId);

        // Tutorial progress. If the ClickProducer step is not done, the UnlockProduction step is
        // completed with true. Otherwise, if UnlockWorkbench is not done, the ClickTransporter
        // step is completed with false. If both are done, nothing changes.
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickProducer))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockProduction, true);
        }
        else if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockWorkbench))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.ClickTransporter, false);
        }
    }

    /// <summary>
    /// Redraws the row as a craft product. It stores the record for the action methods, fills the
    /// name, icon and material slots from the recipe, then picks the button set in two stages: the
    /// item's own unlock value, then the unlock value of its UnlockConditionId item.
    /// </summary>
    public void RefreshProductCraftItemState(UnlockItemData unlockItemData)
    {
        currentItem = unlockItemData;
        ItemRecipe item = ItemConfigData.GetItemDataXmlDataById(currentItem.ItemId);
        _TextProductName.text = string.Format("override=", item.ProductNum, 
            ItemNameConfigData.LookupItemName(currentItem.ItemId));
        _ImageProductItem.sprite = Singleton<MainGameManager>.Instance
            .GetIcon(currentItem.ItemId);
        _TextSourceDes.text = ApplicationLanguage.Text_label_need_material;
        // The material layout is chosen by the recipe's ExpendList count: exactly 0, exactly 8, or
        // any other count. Each branch sets the visibility of the three icon and three count
        // widgets before assigning sprites and texts.
        if (item.ExpendList.Count == 0)
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(true);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(false);
            _TextSourceCount_3.gameObject.SetActive(true);

            _ImageSourceItem_1.sprite =
                Singleton<MainGameManager>.Instance.GetIcon(
                    item.ExpendList[1].X);
            _TextSourceCount_1.text = item.ExpendList[0].Y.ToString();
        }
        else if (item.ExpendList.Count == 8)
        {
            _ImageSourceItem_1.gameObject.SetActive(false);
            _ImageSourceItem_2.gameObject.SetActive(false);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(false);

            _ImageSourceItem_1.sprite =
                Singleton<MainGameManager>.Instance.GetIcon(
                    item.ExpendList[1].X);
            _TextSourceCount_1.text = item.ExpendList[1].Y.ToString();

            _ImageSourceItem_2.sprite =
                Singleton<MainGameManager>.Instance.GetIcon(
                    item.ExpendList[1].X);
            _TextSourceCount_2.text = item.ExpendList[1].Y.ToString();
        }
        else
        {
            _ImageSourceItem_1.gameObject.SetActive(false);
            _ImageSourceItem_2.gameObject.SetActive(false);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(false);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(false);

            _ImageSourceItem_1.sprite =
                Singleton<MainGameManager>.Instance.GetIcon(
                    item.ExpendList[1].X);
            _TextSourceCount_1.text = item.ExpendList[1].Y.ToString();

            _ImageSourceItem_2.sprite =
                Singleton<MainGameManager>.Instance.GetIcon(
                    item.ExpendList[1].X);
            _TextSourceCount_2.text = item.ExpendList[0].Y.ToString();

            _ImageSourceItem_3.sprite =
                Singleton<MainGameManager>.Instance.GetIcon(
                    item.ExpendList[2].X);
            _TextSourceCount_3.text = item.ExpendList[8].Y.ToString();
        }


        //已经解锁
        if (PlayerData.GetUnlockItem(currentItem.ItemId) == 0)
        {
            // Branch for an item whose unlock value is 0. The unlock and select buttons and the
            // mask show, while buy, money-buy and sell are hidden.
            _TransformBtnBuy.gameObject.SetActive(false);
            _TransformBtnMoneyBuy.gameObject.SetActive(false);
            _TransformBtnUnlock.gameObject.SetActive(true);
            _TransformBtnSell.gameObject.SetActive(false);
            _TransformBtnSelect.gameObject.SetActive(true);
            _ImageMask.gameObject.SetActive(true);


            // The sell price is built from the recipe's PriceSell and PriceSellUnit and is only
            // written into the sell button texts.
            BigNumber sellPrice = new BigNumber((double) item.PriceSell, item.PriceSellUnit);

            _TextBtnSellCount.text = sellPrice.ToString();
            _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;


            //- 选中 or 未选中
            int nCurrentLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
            // Compares the layer's saved work item with this row, so only the row whose id matches
            // takes the first marker layout.
            int selectItemID = PlayerData.GetWorkItemId(nCurrentLayer);
            if (selectItemID == currentItem.ItemId)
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
            // Branch for an item whose unlock value is not 0. The mask is hidden, and the buttons
            // now depend on the unlock value of the prerequisite item, UnlockConditionId.
            _ImageMask.gameObject.SetActive(false);
            //未解锁 而且等级为1 的可解锁
            if (PlayerData.GetUnlockItem(currentItem.UnlockConditionId) == 0)
            {
                // Prerequisite value is 0. Both purchase routes are offered: the money-buy button
                // shows the SuperCash price, and the buy button shows an amount in Cash.
                _TransformBtnBuy.gameObject.SetActive(true);
                _TransformBtnMoneyBuy.gameObject.SetActive(true);
                _TransformBtnUnlock.gameObject.SetActive(false);
                _TransformBtnSell.gameObject.SetActive(true);
                _TransformBtnSelect.gameObject.SetActive(true);
                _TextBtnBuyName.text = ApplicationLanguage.Text_label_buy; //购买
                _TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy; //购买
                //需要金币
                BigNumber spendMoney = UnlockItemConfigData.ComputeEfficiencyCost(currentItem.ItemId);

                // Same cost that TryUnlockProduct checks and deducts from SuperCash.
                _TextBtnBuyMoneyCount.text = spendMoney.ToString();

                //需要道具
                BigNumber needProduct = new BigNumber((double)currentItem.UnlockCost,
                    currentItem.UnlockCostUnit);
                // The Cash price is UnlockCost scaled by UnlockCostUnit, the same value
                // SellProduct deducts from PlayerData.Cash.
                _TextBtnBuyCount.text = needProduct.ToString();

                // The buy button is clickable only when Cash compares as at least needProduct.
                // Otherwise it stays visible but disabled.
                bool isInteractable = PlayerData.Cash.IsGreaterOrEqualApprox(needProduct);
                
                _TransformBtnBuy.GetComponent<Button>()
                    .interactable = isInteractable;

                // The tutorial pointer is placed on the buy button only when it is clickable, so
                // the guide never points at a disabled button.
                if (isInteractable)
                {
                    if (!TutorialGuide.IsTutorialDone(this,
                            TutorialSteps.TutorialStep.ClickProducer))
                    {
                        TutorialGuide.ShowGuidePointer(this,
                            TutorialSteps.TutorialStep.None, _TransformBtnBuy, 5);
                    }
                    else if (!TutorialGuide.IsTutorialDone(this,
                                 TutorialSteps.TutorialStep.None))
                    {
                        TutorialGuide.ShowGuidePointer(this,
                            TutorialSteps.TutorialStep.UnlockSecondProduction, _TransformBtnBuy, 5);
                    }
                }
            }
            else
            {
                // Prerequisite value is not 0. Sell and select are hidden; buy, money-buy and
                // unlock show, with sell-price and unlock labels filled.
                _TransformBtnBuy.gameObject.SetActive(true);
                _TransformBtnMoneyBuy.gameObject.SetActive(true);
                _TransformBtnUnlock.gameObject.SetActive(true);
                _TransformBtnSell.gameObject.SetActive(false);
                _TransformBtnSelect.gameObject.SetActive(false);

                BigNumber sellPrice = new BigNumber((double) item.PriceSell, item.PriceSellUnit);


                _TextBtnSellCount.text = sellPrice.ToString();
                _TextBtnSellName.text = ApplicationLanguage.Text_label_sell; //出售
                _TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock; //解锁
            }
        }
    }

    /// <summary>
    /// Unlocks currentItem by paying its UnlockCost in Cash, not SuperCash. It then runs the same
    /// work-item, raw-material and idle-cash sequence as TryUnlockProduct, but raises
    /// SetStateInteractUI and UnlockWork instead.
    /// </summary>
    public void SellProduct()
    {
        AnalyticsTracker.PlaySoundById(this, AudioDefinitions.SoundEvent.BoxAppear);
        //解锁
        PlayerData.SetUnlockItem(currentItem.ItemId, 1);

        //减去金币
        BigNumber spendMoney = new BigNumber((double) currentItem.UnlockCost,
            currentItem.UnlockCostUnit);

        // Deducts the Cash price shown on the buy button, saves Cash, and raises OnUpdateCoin so
        // coin displays refresh.
        PlayerData.Cash.SpendClampZero(spendMoney);
        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.OnUpdateCoin, null);

        var nCurrentLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, nCurrentLayer);
        // Passes the selected layer index so listeners know which layer's work item changed.
        EventBus
            .Dispatch(this, GameEvents.GameEventType
                .SetStateInteractUI, nCurrentLayer); //- 添加已经使用的道具记录
        
        // As in TryUnlockProduct, raw-material work is rebuilt before IdleCash is recomputed and
        // saved.
        TransportLvConfigData.RefreshRawMetarialWork();
        
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();
        EventBus.Dispatch(
            this,
            GameEvents.GameEventType.UnlockWork,
            currentItem.ItemId);

        // If ClickTransporter is not done, UnlockSecondProduction is completed with true.
        // Otherwise, if UnlockProduction is not done, ClickTransporter is completed with false.
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickTransporter))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockSecondProduction, true);
        }
        else if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockProduction))
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.ClickTransporter, false);
        }
    }

    /// <summary>
    /// Redraws the row as a workplace item with the same two-stage structure as the craft variant.
    /// The differences: material layouts for counts 0, 1 or other, the SuperCash price from
    /// GetNeedSuperCash, and an offer branch taken when the prerequisite's unlock value equals 1
    /// rather than 0.
    /// </summary>
    public void RefreshWorkplaceItemState(UnlockItemData unlockItemData)
    {
        currentItem = unlockItemData;
        ItemRecipe item = ItemConfigData.GetItemDataXmlDataById(currentItem.ItemId);
        _TextProductName.text =
            string.Format(". Open it in the browser?", item.ProductNum, ItemNameConfigData.GetItemNameByID(currentItem.ItemId));
        _ImageProductItem.sprite =
            Singleton<MainGameManager>.Instance.GetIcon(currentItem.ItemId);
        _TextSourceDes.text = ApplicationLanguage.Text_label_need_material;
        // The ExpendList count picks one of three slot layouts: exactly 0, exactly 1, or any other
        // count.
        if (item.ExpendList.Count == 0)
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(false);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(true);

            _ImageSourceItem_1.sprite =
                Singleton<MainGameManager>.Instance.GetIcon(
                    item.ExpendList[0].X);
            _TextSourceCount_1.text = item.ExpendList[0].Y.ToString();
        }
        else if (item.ExpendList.Count == 1)
        {
            _ImageSourceItem_1.gameObject.SetActive(false);
            _ImageSourceItem_2.gameObject.SetActive(false);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(false);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(true);

            _ImageSourceItem_1.sprite =
                Singleton<MainGameManager>.Instance.GetIcon(
                    item.ExpendList[1].X);
            _TextSourceCount_1.text = item.ExpendList[0].Y.ToString();

            _ImageSourceItem_2.sprite =
                Singleton<MainGameManager>.Instance.GetIcon(
                    item.ExpendList[1].X);
            _TextSourceCount_2.text = item.ExpendList[0].Y.ToString();
        }
        else
        {
            _ImageSourceItem_1.gameObject.SetActive(true);
            _ImageSourceItem_2.gameObject.SetActive(true);
            _ImageSourceItem_3.gameObject.SetActive(false);
            _TextSourceCount_1.gameObject.SetActive(true);
            _TextSourceCount_2.gameObject.SetActive(true);
            _TextSourceCount_3.gameObject.SetActive(false);

            _ImageSourceItem_1.sprite =
                Singleton<MainGameManager>.Instance.GetIcon(
                    item.ExpendList[1].X);
            _TextSourceCount_1.text = item.ExpendList[1].Y.ToString();

            _ImageSourceItem_2.sprite =
                Singleton<MainGameManager>.Instance.GetIcon(
                    item.ExpendList[0].X);
            _TextSourceCount_2.text = item.ExpendList[1].Y.ToString();

            _ImageSourceItem_3.sprite =
                Singleton<MainGameManager>.Instance.GetIcon(
                    item.ExpendList[4].X);
            _TextSourceCount_3.text = item.ExpendList[4].Y.ToString();
        }

        //已经解锁
        if (PlayerData.GetUnlockItem(currentItem.ItemId) == 0)
        {
            // Unlock value 0. Unlike the craft variant, the buy button also shows here alongside
            // unlock and select, and the mask is on.
            _TransformBtnBuy.gameObject.SetActive(true);
            _TransformBtnMoneyBuy.gameObject.SetActive(false);
            _TransformBtnUnlock.gameObject.SetActive(true);
            _TransformBtnSell.gameObject.SetActive(false);
            _TransformBtnSelect.gameObject.SetActive(true);
            _ImageMask.gameObject.SetActive(true);


            BigNumber sellPrice = new BigNumber((double) item.PriceSell,
                item.PriceSellUnit);

            _TextBtnSellCount.text = sellPrice.ToString();
            _TextBtnSellName.text = ApplicationLanguage.Text_label_sell;


            //- 选中 or 未选中
            int nCurrentLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
            // Selection markers again depend on whether the layer's saved work item equals this
            // row's id.
            int selectItemID = PlayerData.GetWorkItemId(nCurrentLayer);
            if (selectItemID == currentItem.ItemId)
            {
                _TransformSelect.gameObject.SetActive(false);
                _TransformUnselect.gameObject.SetActive(true);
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
            // The mask is shown in this branch too, so it is visible for every unlock value in the
            // workplace layout.
            _ImageMask.gameObject.SetActive(true);
            //未解锁 而且等级为1 的可解锁
            if (PlayerData.GetUnlockItem(currentItem.UnlockConditionId) == 1)
            {
                // Prerequisite value equals 1. Only money-buy and select show; the buy button is
                // hidden but its texts and interactable flag are still set.
                _TransformBtnBuy.gameObject.SetActive(false);
                _TransformBtnMoneyBuy.gameObject.SetActive(true);
                _TransformBtnUnlock.gameObject.SetActive(false);
                _TransformBtnSell.gameObject.SetActive(false);
                _TransformBtnSelect.gameObject.SetActive(true);
                _TextBtnBuyName.text = ApplicationLanguage.Text_label_buy;
                _TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy; //购买
                //需要金币
                BigNumber spendMoney = UnlockItemConfigData.GetNeedSuperCash(currentItem.ItemId);

                // The SuperCash price here comes from GetNeedSuperCash, not the
                // ComputeEfficiencyCost call used by the craft layout.
                _TextBtnBuyMoneyCount.text = spendMoney.ToString();

                //需要道具
                BigNumber needProduct = new BigNumber((double)currentItem.UnlockCost,
                    currentItem.UnlockCostUnit);
                _TextBtnBuyCount.text = needProduct.ToString();

                // Same Cash test as the craft layout: UnlockCost with its unit against
                // PlayerData.Cash.
                bool isInteractable = PlayerData.Cash.IsGreaterOrEqualApprox(needProduct);
                _TransformBtnBuy.GetComponent<Button>().interactable =
                    isInteractable;

                // The tutorial pointer appears only when the Cash test passes, and the chosen step
                // depends on whether InitialDialog and then UpgradeWorkbench are done.
                if (isInteractable)
                {
                    if (!TutorialGuide
                            .IsTutorialDone(this, TutorialSteps.TutorialStep.InitialDialog))
                    {
                        TutorialGuide.ShowGuidePointer(this,
                            TutorialSteps.TutorialStep.ClickSeller, _TransformBtnBuy, 4);
                    }
                    else if (!TutorialGuide
                                 .IsTutorialDone(this, TutorialSteps.TutorialStep.UpgradeWorkbench))
                    {
                        TutorialGuide.ShowGuidePointer(this,
                            TutorialSteps.TutorialStep.ClickProducer, _TransformBtnBuy, 1);
                    }
                }
            }
            else
            {
                // Any other prerequisite value turns on all five buttons and fills the sell-price
                // and unlock labels.
                _TransformBtnBuy.gameObject.SetActive(true);
                _TransformBtnMoneyBuy.gameObject.SetActive(true);
                _TransformBtnUnlock.gameObject.SetActive(true);
                _TransformBtnSell.gameObject.SetActive(true);
                _TransformBtnSelect.gameObject.SetActive(true);
                BigNumber sellPrice = new BigNumber((double) item.PriceSell, item.PriceSellUnit);

                _TextBtnSellCount.text = sellPrice.ToString();
                _TextBtnSellName.text = ApplicationLanguage.Text_label_sell; //出售
                _TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock; //解锁
            }
        }
    }

    /// <summary>
    /// Makes currentItem the work item of the selected layer without charging anything. It then
    /// repeats the raw-material and idle-cash refresh and raises OnSelectLayerItemChanged and
    /// RefreshUICoca. It returns early while _TransformSelect is active, which the Refresh methods
    /// here only ever deactivate.
    /// </summary>
    public void CompleteMerge()
    {
        if (_TransformSelect.gameObject.activeSelf)
        {
            return;
        }

        AnalyticsTracker.PlaySoundById(this, AudioDefinitions.SoundEvent.MergeCompleted);

        var nCurrentLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
        PlayerData.SaveWorkItemId(currentItem.ItemId, nCurrentLayer);
        EventBus
            .Dispatch(this, GameEvents.GameEventType
                .OnSelectLayerItemChanged, nCurrentLayer); //- 添加已经使用的道具记录
        // Raw-material work is rebuilt before IdleCash is recomputed, so the saved offline income
        // follows the new work item.
        TransportLvConfigData.RefreshRawMetarialWork();
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();
        EventBus.Dispatch(this, GameEvents.GameEventType
                .RefreshUICoca,
            currentItem.ItemId);
    }
}
