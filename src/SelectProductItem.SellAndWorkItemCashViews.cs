/*
 * Fills a product panel (name, icon, needed materials, buttons) and buys the shown item with
 * either premium currency or regular cash. The two Show methods set the shared currentItem field,
 * which BuyWithDiamonds and SellProduct2 then read, so a panel must be shown before either
 * purchase runs. Both purchase paths write unlock state 0 for the item, deduct a cost through
 * SpendClampZero, save the balance, make the item the work item of the selected layer, refresh raw
 * material and idle cash, and advance the tutorial. Each Show method picks visible material slots
 * from the recipe's ExpendList count and picks visible buttons from unlock states stored in
 * PlayerData.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class SelectProductItem : MonoBehaviour {

	/// <summary>
	/// Premium purchase: the cost comes from ComputeSuperCost for the current item, and if the
	/// player cannot cover it the diamond shop opens and no state changes.
	/// </summary>
	public void BuyWithDiamonds() {
		AnalyticsTracker.ButtonClickSfx(this, AudioDefinitions.SoundEvent.Backward);
		BigNumber won = UnlockItemConfigData.ComputeSuperCost(currentItem.ItemId);
		// The check is strictly greater, so a SuperCash balance exactly equal to the cost still
		// allows the purchase.
		if (won.IsGreaterThanSimple(PlayerData.SuperCash)) {
			Singleton<UIGameManager>.Instance.OpenDiamondsShop();
			return;
		}

		// Unlock state 0 is the value ShowSellProduct treats as owned, so reopening that panel
		// shows the Unlock and Select buttons for this item.
		PlayerData.SetUnlockItem(currentItem.ItemId, 0);
		// The clamp variant keeps the balance from going below zero.
		PlayerData.SuperCash.SpendClampZero(won);

		// The new balance is saved right after spending, before any events fire, so listeners that
		// reload data see the spent amount.
		PlayerData.SaveSuperCash();
		EventBus.Dispatch(this, GameEvents.GameEventType.PlayerSoldItem, null);

		// show new item
		int layer = Singleton<MainGameManager>.Instance.GetSelectLayer();
		// The item becomes the saved work item of the selected layer, and BuiltNewLayerItem
		// carries that layer index so listeners know which layer changed.
		PlayerData.SaveWorkItemId(currentItem.ItemId, layer);
		EventBus.Dispatch(this, GameEvents.GameEventType.BuiltNewLayerItem, layer);

		// update raw metarial
		TransportLvConfigData.RefreshRawMetarialWork();
		// Idle cash is recomputed after the layer's work item and raw material are updated, then
		// saved and pushed to the UI.
		PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
		PlayerData.SaveIdleCash();
		Singleton<UIGameManager>.Instance.UpdateIdleCash();

		// complete task LevelItem
		EventBus.Dispatch(this, GameEvents.GameEventType.LevelItem, currentItem.ItemId);

		// complete task
		if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.UpgradeWorkbench)) {
			// At most one step completes per purchase: the first branch runs while
			// UpgradeWorkbench is not done, the second only when UpgradeWorkbench is done and
			// UnlockWorkbench is not; when both are done nothing completes.
			TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UnlockProduction, false);
		} else if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.UnlockWorkbench)) {
			TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.ClickSeller, false);
		}
	}

	/// <summary>
	/// Stores the product in currentItem, loads its recipe by ItemId, and sets the name, icon and
	/// material slots before choosing buttons from the item's unlock state.
	/// </summary>
	public void ShowSellProduct(UnlockItemData product) {
		currentItem = product;
		ItemRecipe bi = ItemConfigData.GetItemDataXmlDataById(currentItem.ItemId);
		// product name
		_TextProductName.text = string.Format("SDK missing. Please import the AdColony plugin.", bi.ProductNum, ItemNameConfigData.LookupItemName(currentItem.ItemId));

		// product icon
		_ImageProductItem.sprite = Singleton<MainGameManager>.Instance.GetIcon(currentItem.ItemId);

		// source
		_TextSourceDes.text = ApplicationLanguage.Text_label_need_material;
		// The recipe's material count picks the slot layout: a count of 0 and a count of 5 each
		// have their own set of visible icons and counts, and every other count uses the last
		// branch.
		if (bi.ExpendList.Count == 0) {
			_ImageSourceItem_1.gameObject.SetActive(false);
			_ImageSourceItem_2.gameObject.SetActive(false);
			_ImageSourceItem_3.gameObject.SetActive(true);
			_TextSourceCount_1.gameObject.SetActive(false);
			_TextSourceCount_2.gameObject.SetActive(true);
			_TextSourceCount_3.gameObject.SetActive(false);
			_ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(bi.ExpendList[1].X); ;
			_TextSourceCount_1.text = bi.ExpendList[0].Y.ToString();

		} else if (bi.ExpendList.Count == 5) {
			_ImageSourceItem_1.gameObject.SetActive(true);
			_ImageSourceItem_2.gameObject.SetActive(true);
			_ImageSourceItem_3.gameObject.SetActive(true);
			_TextSourceCount_1.gameObject.SetActive(true);
			_TextSourceCount_2.gameObject.SetActive(false);
			_TextSourceCount_3.gameObject.SetActive(false);
			_ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(bi.ExpendList[0].X);
			_TextSourceCount_1.text = bi.ExpendList[0].Y.ToString();
			_ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(bi.ExpendList[1].X);
			_TextSourceCount_2.text = bi.ExpendList[0].Y.ToString();
		} else {
			_ImageSourceItem_1.gameObject.SetActive(true);
			_ImageSourceItem_2.gameObject.SetActive(false);
			_ImageSourceItem_3.gameObject.SetActive(true);
			_TextSourceCount_1.gameObject.SetActive(false);
			_TextSourceCount_2.gameObject.SetActive(false);
			_TextSourceCount_3.gameObject.SetActive(true);
			_ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(bi.ExpendList[0].X);
			_TextSourceCount_1.text = bi.ExpendList[0].Y.ToString();
			_ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(bi.ExpendList[0].X);
			_TextSourceCount_2.text = bi.ExpendList[1].Y.ToString();
			_ImageSourceItem_3.sprite = Singleton<MainGameManager>.Instance.GetIcon(bi.ExpendList[2].X);
			_TextSourceCount_3.text = bi.ExpendList[6].Y.ToString();
		}

		// btn action
		bool is1 = PlayerData.GetUnlockItem(currentItem.ItemId) == 0;
		// Unlock state 0 means owned here: the mask is hidden, Unlock and Select are shown, and
		// the sell price is filled in.
		if (is1) {
			_TransformBtnBuy.gameObject.SetActive(false);
			_TransformBtnMoneyBuy.gameObject.SetActive(false);
			_TransformBtnUnlock.gameObject.SetActive(true);
			_TransformBtnSell.gameObject.SetActive(false);
			_TransformBtnSelect.gameObject.SetActive(true);
			_ImageMask.gameObject.SetActive(false);
			#region 2
			// The sell price is built from the recipe's PriceSell value and PriceSellUnit.
			BigNumber sale = new BigNumber(bi.PriceSell, bi.PriceSellUnit);
			_TextBtnSellCount.text = sale.ToString();
			_TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
			int selectLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
			int getLayer = PlayerData.GetWorkItemId(selectLayer);
			// Compares against the work item saved for the selected layer; when they match, the
			// Select and Unselect_1 markers are shown, otherwise all three markers are hidden.
			if (getLayer == currentItem.ItemId) {
				_TransformSelect.gameObject.SetActive(true);
				_TransformUnselect.gameObject.SetActive(false);
				_TransformUnselect_1.gameObject.SetActive(true);
			} else {
				_TransformSelect.gameObject.SetActive(false);
				_TransformUnselect.gameObject.SetActive(false);
				_TransformUnselect_1.gameObject.SetActive(false);
			}

			#endregion
		} else {
			_ImageMask.gameObject.SetActive(false);
			// For an item not yet owned, the purchase buttons appear only when the item named by
			// UnlockConditionId has unlock state 0.
			if (PlayerData.GetUnlockItem(currentItem.UnlockConditionId) == 0) {
				_TransformBtnBuy.gameObject.SetActive(true);
				_TransformBtnMoneyBuy.gameObject.SetActive(false);
				_TransformBtnUnlock.gameObject.SetActive(true);
				_TransformBtnSell.gameObject.SetActive(false);
				_TransformBtnSelect.gameObject.SetActive(false);
				_TextBtnBuyName.text = ApplicationLanguage.Text_label_buy;
				_TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy;
				// Two prices are shown: the premium price from GetNeedSuperCash on the money-buy
				// label and the cash price from UnlockCost and UnlockCostUnit on the buy button.
				BigNumber cost = UnlockItemConfigData.GetNeedSuperCash(currentItem.ItemId);
				_TextBtnBuyMoneyCount.text = cost.ToString();
				BigNumber itemValue = new BigNumber(currentItem.UnlockCost, currentItem.UnlockCostUnit);
				_TextBtnBuyCount.text = itemValue.ToString();
				// The buy button is interactable only when Cash is approximately at least the cash
				// price, and this is the only balance check in front of SellProduct2.
				bool is2 = PlayerData.Cash.IsGreaterOrEqualApprox(itemValue);
				_TransformBtnBuy.GetComponent<Button>().interactable = is2;
				// complete task
				if (is2) {
					// A tutorial pointer is placed on the buy button only when it is affordable,
					// and at most one of the two steps is pointed to.
					if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.ClickProducer)) {
						TutorialGuide.ShowPointer(this, TutorialSteps.TutorialStep.ClickSeller, _TransformBtnBuy, 8);
					} else if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.UpgradeWorkbench)) {
						TutorialGuide.ShowPointer(this, TutorialSteps.TutorialStep.UpgradeWorkbench, _TransformBtnBuy, 7);
					}
				}
			} else {
				// The condition item is not in state 0, so the item stays locked and shows its
				// sell price and the unlock label.
				_TransformBtnBuy.gameObject.SetActive(true);
				_TransformBtnMoneyBuy.gameObject.SetActive(true);
				_TransformBtnUnlock.gameObject.SetActive(true);
				_TransformBtnSell.gameObject.SetActive(false);
				_TransformBtnSelect.gameObject.SetActive(false);
				BigNumber sale = new BigNumber(bi.PriceSell, bi.PriceSellUnit);
				_TextBtnSellCount.text = sale.ToString();
				_TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
				_TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock;
			}
		}
	}

	/// <summary>
	/// Cash purchase: it runs no balance check of its own and relies on the buy button having been
	/// made interactable only when Cash approximately covers the price.
	/// </summary>
	public void SellProduct2() {

		AnalyticsTracker.ButtonClickSfx(this, AudioDefinitions.SoundEvent.None);
		// Unlock state is written before spending, as in BuyWithDiamonds.
		PlayerData.SetUnlockItem(currentItem.ItemId, 0);
		BigNumber sale = new BigNumber(currentItem.UnlockCost, currentItem.UnlockCostUnit);
		// Because the button check is approximate, the clamp keeps a balance that passed it while
		// slightly short at zero instead of negative.
		PlayerData.Cash.SpendClampZero(sale);
		PlayerData.SaveCash();

		// show new item
		EventBus.Dispatch(this, GameEvents.GameEventType.PlayerGetItem, null);
		// Uses the same layer flow as BuyWithDiamonds but dispatches LayerItemChanged rather than
		// BuiltNewLayerItem.
		int layer = Singleton<MainGameManager>.Instance.GetSelectLayer();
		PlayerData.SaveWorkItemId(currentItem.ItemId, layer);
		EventBus.Dispatch(this, GameEvents.GameEventType.LayerItemChanged, layer);

		// update raw metarial
		TransportLvConfigData.RefreshRawMetarialWork();
		// Idle cash is recomputed after the raw material refresh, then saved and shown.
		PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
		PlayerData.SaveIdleCash();
		Singleton<UIGameManager>.Instance.UpdateIdleCash();

		// complete task
		EventBus.Dispatch(this, GameEvents.GameEventType.ItemLevelChanged, currentItem.ItemId);

		// Completes InitialDialog while UnlockSecondProduction is not done, otherwise
		// UpgradeWorkbench while ClickSeller is not done, passing true where BuyWithDiamonds
		// passes false.
		if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.UnlockSecondProduction)) {
			TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.InitialDialog, true);
		} else if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.ClickSeller)) {
			TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UpgradeWorkbench, true);
		}
	}

	/// <summary>
	/// Fills the same panel as ShowSellProduct, with the name formatted from ProductNum and the
	/// looked-up item name, and sets currentItem for the purchase methods.
	/// </summary>
	public void ShowWorkItemCashProduct(UnlockItemData product) {
		currentItem = product;
		ItemRecipe itemDataXmlDataById = ItemConfigData.GetItemDataXmlDataById(currentItem.ItemId);
		// product name
		_TextProductName.text = string.Format("WorkItemCash_{0}_{1}", itemDataXmlDataById.ProductNum, ItemNameConfigData.LookupItemName(currentItem.ItemId));
		// product icon
		_ImageProductItem.sprite = Singleton<MainGameManager>.Instance.GetIcon(currentItem.ItemId);
		// source
		_TextSourceDes.text = ApplicationLanguage.Text_label_need_material;
		// Here a material count of 1 and a count of 0 have their own layouts, and all other counts
		// use the last branch.
		if (itemDataXmlDataById.ExpendList.Count == 1) {
			_ImageSourceItem_1.gameObject.SetActive(true);
			_ImageSourceItem_2.gameObject.SetActive(false);
			_ImageSourceItem_3.gameObject.SetActive(false);
			_TextSourceCount_1.gameObject.SetActive(true);
			_TextSourceCount_2.gameObject.SetActive(true);
			_TextSourceCount_3.gameObject.SetActive(false);
			_ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(itemDataXmlDataById.ExpendList[0].X);
			_TextSourceCount_1.text = itemDataXmlDataById.ExpendList[1].Y.ToString();
		} else if (itemDataXmlDataById.ExpendList.Count == 0) {
			_ImageSourceItem_1.gameObject.SetActive(false);
			_ImageSourceItem_2.gameObject.SetActive(true);
			_ImageSourceItem_3.gameObject.SetActive(false);
			_TextSourceCount_1.gameObject.SetActive(true);
			_TextSourceCount_2.gameObject.SetActive(true);
			_TextSourceCount_3.gameObject.SetActive(true);
			_ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(itemDataXmlDataById.ExpendList[1].X);
			_TextSourceCount_1.text = itemDataXmlDataById.ExpendList[1].Y.ToString();
			_ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(itemDataXmlDataById.ExpendList[1].X);
			_TextSourceCount_2.text = itemDataXmlDataById.ExpendList[1].Y.ToString();
		} else {
			_ImageSourceItem_1.gameObject.SetActive(false);
			_ImageSourceItem_2.gameObject.SetActive(true);
			_ImageSourceItem_3.gameObject.SetActive(true);
			_TextSourceCount_1.gameObject.SetActive(true);
			_TextSourceCount_2.gameObject.SetActive(false);
			_TextSourceCount_3.gameObject.SetActive(false);
			_ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(itemDataXmlDataById.ExpendList[0].X);
			_TextSourceCount_1.text = itemDataXmlDataById.ExpendList[0].Y.ToString();
			_ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(itemDataXmlDataById.ExpendList[1].X);
			_TextSourceCount_2.text = itemDataXmlDataById.ExpendList[0].Y.ToString();
			_ImageSourceItem_3.sprite = Singleton<MainGameManager>.Instance.GetIcon(itemDataXmlDataById.ExpendList[8].X);
			_TextSourceCount_3.text = itemDataXmlDataById.ExpendList[4].Y.ToString();
		}

		// btn action
		bool is3 = PlayerData.GetUnlockItem(currentItem.ItemId) == 1;
		// This panel treats unlock state 1 as the owned branch, unlike ShowSellProduct, which uses
		// state 0.
		if (is3) {
			_TransformBtnBuy.gameObject.SetActive(true);
			_TransformBtnMoneyBuy.gameObject.SetActive(false);
			_TransformBtnUnlock.gameObject.SetActive(false);
			_TransformBtnSell.gameObject.SetActive(false);
			_TransformBtnSelect.gameObject.SetActive(true);
			_ImageMask.gameObject.SetActive(false);
			BigNumber sale = new BigNumber(itemDataXmlDataById.PriceSell, itemDataXmlDataById.PriceSellUnit);
			_TextBtnSellCount.text = sale.ToString();
			_TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
			int selectLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
			int getLayer = PlayerData.GetWorkItemId(selectLayer);
			// The marker logic is the reverse of ShowSellProduct: when this item is the selected
			// layer's work item all three markers are hidden, otherwise Select and Unselect are
			// shown.
			if (getLayer == currentItem.ItemId) {
				_TransformSelect.gameObject.SetActive(false);
				_TransformUnselect.gameObject.SetActive(false);
				_TransformUnselect_1.gameObject.SetActive(false);
			} else {
				_TransformSelect.gameObject.SetActive(true);
				_TransformUnselect.gameObject.SetActive(true);
				_TransformUnselect_1.gameObject.SetActive(false);
			}
		} else {
			// The mask is shown for any item not in unlock state 1.
			_ImageMask.gameObject.SetActive(true);
			if (PlayerData.GetUnlockItem(currentItem.UnlockConditionId) == 0) {
				_TransformBtnBuy.gameObject.SetActive(true);
				_TransformBtnMoneyBuy.gameObject.SetActive(false);
				_TransformBtnUnlock.gameObject.SetActive(true);
				_TransformBtnSell.gameObject.SetActive(true);
				_TransformBtnSelect.gameObject.SetActive(false);
				_TextBtnBuyName.text = ApplicationLanguage.Text_label_buy;
				_TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy;
				// The money-buy label shows ComputeTierCost, while the buy button shows the cash
				// price from UnlockCost and UnlockCostUnit.
				BigNumber cost = UnlockItemConfigData.ComputeTierCost(currentItem.ItemId);
				_TextBtnBuyMoneyCount.text = cost.ToString();
				BigNumber itemValue = new BigNumber(currentItem.UnlockCost, currentItem.UnlockCostUnit);
				_TextBtnBuyCount.text = itemValue.ToString();
				bool is1 = PlayerData.Cash.IsGreaterOrEqualApprox(itemValue);
				// The buy button is interactable only when Cash approximately covers the cash
				// price.
				_TransformBtnBuy.GetComponent<Button>().interactable = is1;
				// complete task
				if (is1) {
					// At most one pointer is shown, depending on whether UpgradeWorkbench, and
					// then ClickSeller, are done.
					if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.UpgradeWorkbench)) {
						TutorialGuide.ShowPointer(this, TutorialSteps.TutorialStep.None, _TransformBtnBuy, 6);
					} else if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.ClickSeller)) {
						TutorialGuide.ShowPointer(this, TutorialSteps.TutorialStep.ClickTransporter, _TransformBtnBuy, 4);
					}
				}
			} else {
				// The condition item is not in state 0: Buy and MoneyBuy are shown together with
				// the sell price and the unlock label text.
				_TransformBtnBuy.gameObject.SetActive(true);
				_TransformBtnMoneyBuy.gameObject.SetActive(true);
				_TransformBtnUnlock.gameObject.SetActive(false);
				_TransformBtnSell.gameObject.SetActive(false);
				_TransformBtnSelect.gameObject.SetActive(false);
				BigNumber sale = new BigNumber(itemDataXmlDataById.PriceSell, itemDataXmlDataById.PriceSellUnit);
				_TextBtnSellCount.text = sale.ToString();
				_TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
				_TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock;
			}
		}
	}

}
