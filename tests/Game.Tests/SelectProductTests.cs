using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Unlock a raw material, and choose what a layer produces.</summary>
public class SelectProductTests
{
	private static string Cell(int itemId)
	{
		return "UnlockItemCell[" + Engine.FindActive<UnlockItemCell>().FindIndex(c => (int)SceneBinder.Get(c, "_ItemId") == itemId) + "]";
	}

	private static string Product(int itemId)
	{
		return "SelectProductItem[" + Engine.FindActive<SelectProductItem>().FindIndex(i => ((UnlockItemData)SceneBinder.Get(i, "currentItem"))?.ItemId == itemId) + "]";
	}

	[Fact]
	public void UnlockRawMaterialWithCashThenChooseItsProductForLayerOne()
	{
		GameHost.StartPastTutorial();
		PlayerData.Cash = new BigNumber(100, 1);

		// Iron ore (10100) costs 5K on the wall's material panel.
		GameHost.Tap(ButtonSprites.ButtonAction.unlockMaterialView);
		GameHost.Do(Cell(10100) + ".BtnBuyCash");
		Assert.Equal(1, PlayerPrefs.GetInt("ItemUnlock_10100"));
		Assert.Equal("95K", PlayerData.Cash.ToString());
		GameHost.Do("UIUnlockItemManager[0].BtnClose");

		// Layer 1's product choice: iron bars (10110, made of iron ore) for 10K. The pages with no
		// raw material show no rows.
		GameHost.Tap(ButtonSprites.ButtonAction.SelectProduct, 1);
		Assert.All(Engine.FindActive<SelectProductView>().Where(v => (int)SceneBinder.Get(v, "mCurrentActiveItemId") == 0), v => Assert.Null(v.GetComponentInChildren<SelectProductItem>(false)));
		GameHost.Do(Product(10110) + ".GoldBuyCallBack");
		Assert.Equal(1, PlayerPrefs.GetInt("ItemUnlock_10110"));
		Assert.Equal(10110, PlayerPrefs.GetInt("WorkItemID-0-1"));
		Assert.Equal("85K", PlayerData.Cash.ToString());
		Assert.Equal(new[] { 10100 }, TransportLvConfigData.GetRawMetarialList().Keys);

		// The transporters bring iron ore to the station, which makes and sells iron bars.
		Engine.Run(30);
		UIWorkItemView station = Engine.FindActive<UIWorkItemView>().Find(v => (int)SceneBinder.Get(v, "_curLayer") == 1);
		Text ironOre = ((List<Text>)SceneBinder.Get(station, "_LabelExpendCount"))[0];
		Assert.NotEqual("0", ironOre.text);
		Assert.True(PlayerData.Cash.IsGreaterThanSimple(new BigNumber(85, 1)));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ShortOfSuperCashTheDiamondShopOpensAndNothingIsUnlocked()
	{
		GameHost.StartPastTutorial();
		GameHost.Tap(ButtonSprites.ButtonAction.unlockMaterialView);
		GameHost.Do(Cell(10100) + ".BtnBuySuperCash");
		Assert.Equal(0, PlayerPrefs.GetInt("ItemUnlock_10100"));
		UIDiamondManager shop = Engine.FindActive<UIDiamondManager>()[0];
		Assert.True(((Transform)SceneBinder.Get(shop, "_TransformHud")).gameObject.activeInHierarchy);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void CraftOnAProductRowMakesItTheLayersProduct()
	{
		GameHost.StartPastTutorial();
		GameHost.Tap(ButtonSprites.ButtonAction.SelectProduct, 1);
		GameHost.Do(Product(10020) + ".CraftCallBack");
		// Cloth (10020) is now what layer 1 makes; each material's view was told by id.
		Assert.Equal(10020, PlayerPrefs.GetInt("WorkItemID-0-1"));
		Assert.Empty(Engine.Exceptions);
	}
}
