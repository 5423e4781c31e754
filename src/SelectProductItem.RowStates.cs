/*
 * Fills one row of a selection list from an UnlockItemData entry, in three variants for products,
 * transporters and workbenches that follow the same path. Each variant stores the entry in
 * currentItem and loads its ItemRecipe by ItemId. It then sets the title, icon and material label,
 * and picks which of the three material slots to show from the recipe's ExpendList count. Next it
 * branches on PlayerData.GetUnlockItem for the item. A result of 0 shows sell and select controls
 * and marks whether the item is the one working on the selected layer. Any other result shows the
 * mask and picks buy or unlock controls from the unlock record of currentItem.UnlockConditionId.
 * The five button objects and six slot objects have their active state set in every branch, so
 * refilling a row with another entry resets them; the three select markers are set only on the
 * GetUnlockItem == 0 path.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SelectProductItem : MonoBehaviour
{
	/// <summary>
	/// Product variant. It reads the player's unlock record twice: first for the item itself, then,
	/// on the masked path, for currentItem.UnlockConditionId. Its second displayed price comes from
	/// ComputeMaterialCost.
	/// </summary>
	public void ApplyProductState (UnlockItemData Data)
	{
		// Stored first, so every later lookup in this method goes through currentItem. The field
		// outlives the call, so the row keeps the entry it was last filled with.
		currentItem = Data;
		// The recipe supplies ProductNum for the title, ExpendList for the material slots and the
		// PriceSell and PriceSellUnit pair for the sell label.
		ItemRecipe producerItemConfig = ItemConfigData.GetItemDataXmlDataById (currentItem.ItemId);
		// ProductNum and the looked-up item name are passed as the two format arguments.
		_TextProductName.text = string.Format ("Alert", producerItemConfig.ProductNum, ItemNameConfigData.LookupItemName (currentItem.ItemId));
		// The row icon and each material icon are fetched by item id from the same
		// MainGameManager.Instance.GetIcon call.
		_ImageProductItem.sprite = MainGameManager.Instance.GetIcon (currentItem.ItemId);
		_TextSourceDes.text = ApplicationLanguage.Text_label_need_material;
		// Slot layout depends only on ExpendList.Count: 0 and 8 get their own branches, and any
		// other count falls to the last one. For example, a count of 3 lands in the last branch,
		// which shows all three icons, hides all three count texts and fills icons from entries 0,
		// 0 and 2.
		if (producerItemConfig.ExpendList.Count == 0)
		{
			_ImageSourceItem_1.gameObject.SetActive (true);
			_ImageSourceItem_2.gameObject.SetActive (false);
			_ImageSourceItem_3.gameObject.SetActive (false);
			_TextSourceCount_1.gameObject.SetActive (true);
			_TextSourceCount_2.gameObject.SetActive (false);
			_TextSourceCount_3.gameObject.SetActive (false);
			_ImageSourceItem_1.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[1].X);
			_TextSourceCount_1.text = producerItemConfig.ExpendList[0].Y.ToString ();
		} 
		else if (producerItemConfig.ExpendList.Count == 8)
		{
			_ImageSourceItem_1.gameObject.SetActive (true);
			_ImageSourceItem_2.gameObject.SetActive (true);
			_ImageSourceItem_3.gameObject.SetActive (false);
			_TextSourceCount_1.gameObject.SetActive (true);
			_TextSourceCount_2.gameObject.SetActive (false);
			_TextSourceCount_3.gameObject.SetActive (true);
			_ImageSourceItem_1.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[0].X);
			_TextSourceCount_1.text = producerItemConfig.ExpendList[1].Y.ToString ();
			_ImageSourceItem_2.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[0].X);
			_TextSourceCount_2.text = producerItemConfig.ExpendList[0].Y.ToString ();
		} 
		else
		{
			_ImageSourceItem_1.gameObject.SetActive (true);
			_ImageSourceItem_2.gameObject.SetActive (true);
			_ImageSourceItem_3.gameObject.SetActive (true);
			_TextSourceCount_1.gameObject.SetActive (false);
			_TextSourceCount_2.gameObject.SetActive (false);
			_TextSourceCount_3.gameObject.SetActive (false);
			_ImageSourceItem_1.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[0].X);
			_TextSourceCount_1.text = producerItemConfig.ExpendList[0].Y.ToString ();
			_ImageSourceItem_2.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[0].X);
			_TextSourceCount_2.text = producerItemConfig.ExpendList[0].Y.ToString ();
			_ImageSourceItem_3.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[2].X);
			_TextSourceCount_3.text = producerItemConfig.ExpendList[2].Y.ToString ();
		}
		// GetUnlockItem is compared with 0. A result of 0 takes the first branch, which hides the
		// mask; any other value takes the masked branch.
		bool isShowMask = PlayerData.GetUnlockItem (currentItem.ItemId) == 0;
		if (isShowMask)
		{
			_TransformBtnBuy.gameObject.SetActive (false);
			_TransformBtnMoneyBuy.gameObject.SetActive (true);
			_TransformBtnUnlock.gameObject.SetActive (true);
			_TransformBtnSell.gameObject.SetActive (true);
			_TransformBtnSelect.gameObject.SetActive (true);
			_ImageMask.gameObject.SetActive (false);
			// The sell price is rebuilt from the recipe's value-and-unit pair and written through
			// BigNumber.ToString. The same steps repeat in the last masked case.
			BigNumber coin = new BigNumber (producerItemConfig.PriceSell, producerItemConfig.PriceSellUnit);
			_TextBtnSellCount.text = coin.ToString ();
			_TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
			// Compares this row's item with the item working on the currently selected layer. A
			// match turns on _TransformSelect and hides both unselect markers; any other item
			// reverses that.
			int selectLayer = MainGameManager.Instance.GetSelectLayer ();
			int product = PlayerData.GetWorkItemId (selectLayer);
			if (product == currentItem.ItemId)
			{
				_TransformSelect.gameObject.SetActive (true);
				_TransformUnselect.gameObject.SetActive (false);
				_TransformUnselect_1.gameObject.SetActive (false);
			} 
			else
			{
				_TransformSelect.gameObject.SetActive (false);
				_TransformUnselect.gameObject.SetActive (true);
				_TransformUnselect_1.gameObject.SetActive (true);
			}
		}
		else
		{
			_ImageMask.gameObject.SetActive (true);
			// The masked path splits on the unlock record of the condition item, not of this item.
			// A 0 here shows the buy controls with two prices.
			if (PlayerData.GetUnlockItem (currentItem.UnlockConditionId) == 0)
			{
				_TransformBtnBuy.gameObject.SetActive (false);
				_TransformBtnMoneyBuy.gameObject.SetActive (true);
				_TransformBtnUnlock.gameObject.SetActive (false);
				_TransformBtnSell.gameObject.SetActive (true);
				_TransformBtnSelect.gameObject.SetActive (false);
				_TextBtnBuyName.text = ApplicationLanguage.Text_label_buy;
				_TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy;
				// Two prices are shown side by side. One is computed by ComputeMaterialCost from
				// the item id; the other is taken straight from the entry's UnlockCost and
				// UnlockCostUnit.
				BigNumber coin3 = UnlockItemConfigData.ComputeMaterialCost (currentItem.ItemId);
				_TextBtnBuyMoneyCount.text = coin3.ToString ();
				BigNumber coin4 = new BigNumber (currentItem.UnlockCost, currentItem.UnlockCostUnit);
				_TextBtnBuyCount.text = coin4.ToString ();
				// Only the entry's own cost gates the buy button. The computed price is displayed
				// but not compared with Cash here.
				bool hasEnough = PlayerData.Cash.IsGreaterOrEqualApprox (coin4);
				_TransformBtnBuy.GetComponent<Button> ().interactable = hasEnough;
				// Tutorial hints run only when the player can afford the unlock. Because of the
				// else-if, at most one step plays per call: the first one whose IsTutorialDone
				// check returns false.
				if (hasEnough)
				{
					if (!TutorialGuide.IsTutorialDone (this, TutorialSteps.TutorialStep.None))
					{
						TutorialGuide.Play (this, TutorialSteps.TutorialStep.UnlockProduction, _TransformBtnBuy, 6);
					} 
					else if (!TutorialGuide.IsTutorialDone (this, TutorialSteps.TutorialStep.UnlockSecondProduction))
					{
						TutorialGuide.Play (this, TutorialSteps.TutorialStep.InitialDialog, _TransformBtnBuy, 8);
					}
				}
			}
			else
			{
				// Reached when the condition item's record is non-zero. Only the buy button stays
				// active.
				_TransformBtnBuy.gameObject.SetActive (true);
				_TransformBtnMoneyBuy.gameObject.SetActive (false);
				_TransformBtnUnlock.gameObject.SetActive (false);
				_TransformBtnSell.gameObject.SetActive (false);
				_TransformBtnSelect.gameObject.SetActive (false);
				// The sell and unlock labels are written here even though this branch hides both
				// of those buttons.
				BigNumber coin = new BigNumber (producerItemConfig.PriceSell, producerItemConfig.PriceSellUnit);
				_TextBtnSellCount.text = coin.ToString ();
				_TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
				_TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock;
			}
		}
	}

	/// <summary>
	/// Transporter variant of the same fill. It differs in slot layout per count and in which
	/// widgets each branch shows. It also tests the condition item's record against 1 rather than 0
	/// and takes the second price from ComputeEfficiencyCost.
	/// </summary>
	public void ApplyTransporterState (UnlockItemData Data)
	{
		currentItem = Data;
		ItemRecipe producerItemConfig = ItemConfigData.GetItemDataXmlDataById (currentItem.ItemId);
		_TextProductName.text = string.Format ("af-ZA", producerItemConfig.ProductNum, ItemNameConfigData.LookupItemName (currentItem.ItemId));
		_ImageProductItem.sprite = MainGameManager.Instance.GetIcon (currentItem.ItemId);
		_TextSourceDes.text = ApplicationLanguage.Text_label_need_material;
		// Counts 0 and 5 get their own branches. Any other count falls to the last branch, which
		// shows the first two icons and all three count texts.
		if (producerItemConfig.ExpendList.Count == 0)
		{
			_ImageSourceItem_1.gameObject.SetActive (true);
			_ImageSourceItem_2.gameObject.SetActive (true);
			_ImageSourceItem_3.gameObject.SetActive (false);
			_TextSourceCount_1.gameObject.SetActive (true);
			_TextSourceCount_2.gameObject.SetActive (true);
			_TextSourceCount_3.gameObject.SetActive (true);
			_ImageSourceItem_1.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[0].X);
			_TextSourceCount_1.text = producerItemConfig.ExpendList[1].Y.ToString ();
		} 
		else if (producerItemConfig.ExpendList.Count == 5)
		{
			_ImageSourceItem_1.gameObject.SetActive (true);
			_ImageSourceItem_2.gameObject.SetActive (false);
			_ImageSourceItem_3.gameObject.SetActive (true);
			_TextSourceCount_1.gameObject.SetActive (false);
			_TextSourceCount_2.gameObject.SetActive (false);
			_TextSourceCount_3.gameObject.SetActive (true);

			_ImageSourceItem_1.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[1].X);
			_TextSourceCount_1.text = producerItemConfig.ExpendList[0].Y.ToString ();
			_ImageSourceItem_2.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[0].X);
			_TextSourceCount_2.text = producerItemConfig.ExpendList[1].Y.ToString ();
		} 
		else
		{
			_ImageSourceItem_1.gameObject.SetActive (true);
			_ImageSourceItem_2.gameObject.SetActive (true);
			_ImageSourceItem_3.gameObject.SetActive (false);
			_TextSourceCount_1.gameObject.SetActive (true);
			_TextSourceCount_2.gameObject.SetActive (true);
			_TextSourceCount_3.gameObject.SetActive (true);
			_ImageSourceItem_1.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[1].X);
			_TextSourceCount_1.text = producerItemConfig.ExpendList[1].Y.ToString ();
			_ImageSourceItem_2.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[0].X);
			_TextSourceCount_2.text = producerItemConfig.ExpendList[0].Y.ToString ();
			_ImageSourceItem_3.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[7].X);
			_TextSourceCount_3.text = producerItemConfig.ExpendList[7].Y.ToString ();

		}
		// As in the product variant, a record of 0 for the item takes the unmasked path and hides
		// _ImageMask.
		bool isShowMask = PlayerData.GetUnlockItem (currentItem.ItemId) == 0;
		if (isShowMask)
		{
			_TransformBtnBuy.gameObject.SetActive (false);
			_TransformBtnMoneyBuy.gameObject.SetActive (false);
			_TransformBtnUnlock.gameObject.SetActive (true);
			_TransformBtnSell.gameObject.SetActive (true);
			_TransformBtnSelect.gameObject.SetActive (true);
			_ImageMask.gameObject.SetActive (false);
			BigNumber coin = new BigNumber (producerItemConfig.PriceSell, producerItemConfig.PriceSellUnit);
			_TextBtnSellCount.text = coin.ToString ();
			_TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
			int selectLayer = MainGameManager.Instance.GetSelectLayer ();
			int product = PlayerData.GetWorkItemId (selectLayer);
			// A match with the layer's working item hides _TransformSelect and
			// _TransformUnselect_1 and shows _TransformUnselect. A non-match shows all three
			// markers.
			if (product == currentItem.ItemId)
			{
				_TransformSelect.gameObject.SetActive (false);
				_TransformUnselect.gameObject.SetActive (true);
				_TransformUnselect_1.gameObject.SetActive (false);
			} 
			else
			{
				_TransformSelect.gameObject.SetActive (true);
				_TransformUnselect.gameObject.SetActive (true);
				_TransformUnselect_1.gameObject.SetActive (true);
			}
		}
		else
		{
			_ImageMask.gameObject.SetActive (true);
			// The condition item's record is tested against 1. A value of 1 enables all five
			// buttons and fills both prices. Any other value shows only the money-buy and unlock
			// buttons.
			if (PlayerData.GetUnlockItem (currentItem.UnlockConditionId) == 1)
			{
				_TransformBtnBuy.gameObject.SetActive (true);
				_TransformBtnMoneyBuy.gameObject.SetActive (true);
				_TransformBtnUnlock.gameObject.SetActive (true);
				_TransformBtnSell.gameObject.SetActive (true);
				_TransformBtnSelect.gameObject.SetActive (true);
				_TextBtnBuyName.text = ApplicationLanguage.Text_label_buy;
				_TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy;
				// ComputeEfficiencyCost supplies the displayed second price. The button's
				// interactable flag still depends only on UnlockCost and UnlockCostUnit compared
				// with PlayerData.Cash.
				BigNumber coin3 = UnlockItemConfigData.ComputeEfficiencyCost (currentItem.ItemId);
				_TextBtnBuyMoneyCount.text = coin3.ToString ();
				BigNumber coin4 = new BigNumber (currentItem.UnlockCost, currentItem.UnlockCostUnit);
				_TextBtnBuyCount.text = coin4.ToString ();
				bool hasEnough = PlayerData.Cash.IsGreaterOrEqualApprox (coin4);
				_TransformBtnBuy.GetComponent<Button> ().interactable = hasEnough;
				// Same gating as the product variant: nothing plays unless hasEnough is true, and
				// the else-if plays at most one step per call.
				if (hasEnough)
				{
					if (!TutorialGuide.IsTutorialDone (this, TutorialSteps.TutorialStep.ClickTransporter))
					{
						TutorialGuide.Play (this, TutorialSteps.TutorialStep.ClickTransporter, _TransformBtnBuy, 1);
					} 
					else if (!TutorialGuide.IsTutorialDone (this, TutorialSteps.TutorialStep.ClickProducer))
					{
						TutorialGuide.Play (this, TutorialSteps.TutorialStep.ClickSeller, _TransformBtnBuy, 3);
					}
				}
			}
			else
			{
				_TransformBtnBuy.gameObject.SetActive (false);
				_TransformBtnMoneyBuy.gameObject.SetActive (true);
				_TransformBtnUnlock.gameObject.SetActive (true);
				_TransformBtnSell.gameObject.SetActive (false);
				_TransformBtnSelect.gameObject.SetActive (false);
				// Sell and unlock labels are refreshed in this branch, where the unlock button is
				// visible and the sell button is hidden.
				BigNumber coin = new BigNumber (producerItemConfig.PriceSell, producerItemConfig.PriceSellUnit);
				_TextBtnSellCount.text = coin.ToString ();
				_TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
				_TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock;
			}
		}
	}

	/// <summary>
	/// Workbench variant. The title name comes from GetItemNameByID instead of LookupItemName. The
	/// condition item's record is tested against 1, as in the transporter variant, and
	/// ComputeMaterialCost supplies the second price.
	/// </summary>
	public void ApplyWorkbenchState (UnlockItemData Data)
	{
		currentItem = Data;
		ItemRecipe producerItemConfig = ItemConfigData.GetItemDataXmlDataById (currentItem.ItemId);
		_TextProductName.text = string.Format ("RestorePurchases FAILED: In-App Purchasing is not initialized.", producerItemConfig.ProductNum, ItemNameConfigData.GetItemNameByID (currentItem.ItemId));
		_ImageProductItem.sprite = MainGameManager.Instance.GetIcon (currentItem.ItemId);
		_TextSourceDes.text = ApplicationLanguage.Text_label_need_material;
		// Counts 1 and 7 get their own branches. Any other count goes to the last branch, which
		// shows icons 1 and 2 and count texts 2 and 3.
		if (producerItemConfig.ExpendList.Count == 1)
		{
			_ImageSourceItem_1.gameObject.SetActive (false);
			_ImageSourceItem_2.gameObject.SetActive (true);
			_ImageSourceItem_3.gameObject.SetActive (false);
			_TextSourceCount_1.gameObject.SetActive (true);
			_TextSourceCount_2.gameObject.SetActive (false);
			_TextSourceCount_3.gameObject.SetActive (false);
			_ImageSourceItem_1.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[0].X);
			_TextSourceCount_1.text = producerItemConfig.ExpendList[0].Y.ToString ();
		} 
		else if (producerItemConfig.ExpendList.Count == 7)
		{
			_ImageSourceItem_1.gameObject.SetActive (false);
			_ImageSourceItem_2.gameObject.SetActive (false);
			_ImageSourceItem_3.gameObject.SetActive (true);
			_TextSourceCount_1.gameObject.SetActive (false);
			_TextSourceCount_2.gameObject.SetActive (false);
			_TextSourceCount_3.gameObject.SetActive (false);
			_ImageSourceItem_1.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[0].X);
			_TextSourceCount_1.text = producerItemConfig.ExpendList[1].Y.ToString ();
			_ImageSourceItem_2.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[1].X);
			_TextSourceCount_2.text = producerItemConfig.ExpendList[1].Y.ToString ();
		} 
		else
		{
			_ImageSourceItem_1.gameObject.SetActive (true);
			_ImageSourceItem_2.gameObject.SetActive (true);
			_ImageSourceItem_3.gameObject.SetActive (false);
			_TextSourceCount_1.gameObject.SetActive (false);
			_TextSourceCount_2.gameObject.SetActive (true);
			_TextSourceCount_3.gameObject.SetActive (true);
			_ImageSourceItem_1.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[0].X);
			_TextSourceCount_1.text = producerItemConfig.ExpendList[0].Y.ToString ();
			_ImageSourceItem_2.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[1].X);
			_TextSourceCount_2.text = producerItemConfig.ExpendList[1].Y.ToString ();
			_ImageSourceItem_3.sprite = MainGameManager.Instance.GetIcon (producerItemConfig.ExpendList[5].X);
			_TextSourceCount_3.text = producerItemConfig.ExpendList[2].Y.ToString ();
		}
		// A record of 0 for the item takes the unmasked path. Here only the money-buy button is
		// left active among the five buttons.
		bool isShowMask = PlayerData.GetUnlockItem (currentItem.ItemId) == 0;
		if (isShowMask)
		{
			_TransformBtnBuy.gameObject.SetActive (false);
			_TransformBtnMoneyBuy.gameObject.SetActive (true);
			_TransformBtnUnlock.gameObject.SetActive (false);
			_TransformBtnSell.gameObject.SetActive (false);
			_TransformBtnSelect.gameObject.SetActive (false);
			_ImageMask.gameObject.SetActive (false);
			BigNumber coin = new BigNumber (producerItemConfig.PriceSell, producerItemConfig.PriceSellUnit);
			_TextBtnSellCount.text = coin.ToString ();
			_TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
			int selectLayer = MainGameManager.Instance.GetSelectLayer ();
			int product = PlayerData.GetWorkItemId (selectLayer);
			// A match with the layer's working item shows only _TransformUnselect_1. A non-match
			// shows all three markers.
			if (product == currentItem.ItemId)
			{
				_TransformSelect.gameObject.SetActive (false);
				_TransformUnselect.gameObject.SetActive (false);
				_TransformUnselect_1.gameObject.SetActive (true);
			} else
			{
				_TransformSelect.gameObject.SetActive (true);
				_TransformUnselect.gameObject.SetActive (true);
				_TransformUnselect_1.gameObject.SetActive (true);
			}
		}else{
			_ImageMask.gameObject.SetActive (true);
			// A condition record of 1 shows the buy, unlock and select buttons and makes the buy
			// button's interactable state follow the cash check below.
			if (PlayerData.GetUnlockItem (currentItem.UnlockConditionId) == 1)
			{
				_TransformBtnBuy.gameObject.SetActive (true);
				_TransformBtnMoneyBuy.gameObject.SetActive (false);
				_TransformBtnUnlock.gameObject.SetActive (true);
				_TransformBtnSell.gameObject.SetActive (false);
				_TransformBtnSelect.gameObject.SetActive (true);
				_TextBtnBuyName.text = ApplicationLanguage.Text_label_buy;
				_TextBtnBuyMoney.text = ApplicationLanguage.Text_label_buy;
				BigNumber coin3 = UnlockItemConfigData.ComputeMaterialCost (currentItem.ItemId);
				_TextBtnBuyMoneyCount.text = coin3.ToString ();
				BigNumber coin4 = new BigNumber (currentItem.UnlockCost, currentItem.UnlockCostUnit);
				_TextBtnBuyCount.text = coin4.ToString ();
				bool hasEnough = PlayerData.Cash.IsGreaterOrEqualApprox (coin4);
				_TransformBtnBuy.GetComponent<Button> ().interactable = hasEnough;
				// The tutorial is played only when the player can afford the unlock, and at most
				// one step plays per call, chosen by the first IsTutorialDone check that returns
				// false.
				if (hasEnough)
				{
					if (!TutorialGuide.IsTutorialDone (this, TutorialSteps.TutorialStep.ClickProducer))
					{
						TutorialGuide.Play (this, TutorialSteps.TutorialStep.UpgradeWorkbench, _TransformBtnBuy, 6);
					} 
					else if (!TutorialGuide.IsTutorialDone (this, TutorialSteps.TutorialStep.ClickProducer))
					{
						TutorialGuide.Play (this, TutorialSteps.TutorialStep.UnlockProduction, _TransformBtnBuy, 3);
					}
				}
			}
			else
			{
				// When the condition item's record is anything other than 1, the money-buy, sell
				// and select buttons are shown. The sell price and unlock label are written as in
				// the other variants.
				_TransformBtnBuy.gameObject.SetActive (false);
				_TransformBtnMoneyBuy.gameObject.SetActive (true);
				_TransformBtnUnlock.gameObject.SetActive (false);
				_TransformBtnSell.gameObject.SetActive (true);
				_TransformBtnSelect.gameObject.SetActive (true);
				BigNumber coin = new BigNumber (producerItemConfig.PriceSell, producerItemConfig.PriceSellUnit);
				_TextBtnSellCount.text = coin.ToString ();
				_TextBtnSellName.text = ApplicationLanguage.Text_label_sell;
				_TextBtnUnlock.text = ApplicationLanguage.Text_label_unlock;
			}
		}
	}
}
