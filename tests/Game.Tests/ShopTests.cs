using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The diamond and gold shop, store purchases, the item shop and equipment.</summary>
public class ShopTests
{
	private static DiamondItemView Tile(string pack)
	{
		return Object.FindObjectsOfType<DiamondItemView>(true).First(v => v.name == pack);
	}

	private static UIItemView ShopRow(int level)
	{
		return Engine.FindActive<UIItemView>().First(v => v.GetLevel() == level);
	}

	/// <summary>The equipment tile selling level 1 of the earnings bonus.</summary>
	private static UIOtherView EarningLevel1()
	{
		return Object.FindObjectsOfType<UIOtherView>(true).First(v => v.GetLevel() == 1 && (EquipmentKeys.AbilityKind)SceneBinder.Get(v, "_Ability") == EquipmentKeys.AbilityKind.IncreaseEarnCoins);
	}

	[Fact]
	public void ShopsGrantSpendAndRaisePricesAsAPlayerBuys()
	{
		GameHost.StartGame();
		UIGameManager hud = Engine.FindActive<UIGameManager>()[0];

		// Free diamonds: the ad grants the pack once, then the 120 s cooldown holds.
		GameHost.Do("UIGameManager[0].OpenDiamondsShop");
		Tile("FreeDiamonds").DoBuy();
		Engine.Run(3);
		Assert.Equal("5", PlayerData.SuperCash.ToString());
		Assert.NotEqual(HelperUnits.GetDefaultDateString(), PlayerPrefs.GetString("PlayerTimeWatchAdsFreeDiamonds", HelperUnits.GetDefaultDateString()));
		Tile("FreeDiamonds").DoBuy();
		Engine.Run(3);
		Assert.Equal("5", PlayerData.SuperCash.ToString());

		// Free cash: claimed, then the tile counts down the 4 hours.
		Tile("FreeCash").TryToGetFreeCash();
		Engine.Run(3);
		Assert.Equal("15", PlayerData.SuperCash.ToString());
		Assert.StartsWith("03:59:5", GameHost.TextOf(Engine.FindActive<UIDiamondManager>()[0], "_TextTimeFreeCash"));

		// A real-money pack: the store answers unpaid, nothing is granted; a restore restores nothing.
		Tile("Diamonds1").DoBuy();
		GameHost.Do("IapManager[0].RestorePurchases");
		Engine.Run(3);
		Assert.Equal("15", PlayerData.SuperCash.ToString());
		Assert.False(PlayerData.RemoveAds);

		// A gold pack: 10 diamonds become cash.
		GameHost.Do("DiamondManager[0].DisableHud");
		GameHost.Do("UIGameManager[0].OpenGoldShop");
		Tile("Gold1").DoBuy();
		Engine.Run(3);
		Assert.Equal("5", PlayerData.SuperCash.ToString());
		Assert.Equal(5f, PlayerPrefs.GetFloat("PlayerSuperCash"));
		Assert.True(PlayerData.Cash.Mantissa > 0);
		Assert.Equal("5", GameHost.TextOf(hud, "_TextSuperCash"));
		Assert.Equal(PlayerData.Cash.ToString(), GameHost.TextOf(hud, "_TextCash"));
		GameHost.Do("DiamondManager[0].DisableHud");

		// The item shop: with level 4 unlocked, the level-1 item sells for coins; each buy spends
		// them and raises its next price 15%.
		PlayerData.LevelUnlocked = 4;
		PlayerData.Coins = 1000;
		GameHost.Do("UIGameManager[0].OpenShop");
		Assert.Equal("100", GameHost.TextOf(ShopRow(1), "_TextPrices"));
		ShopRow(1).TouchDown();
		ShopRow(1).TouchDown();
		Assert.Equal(2, PlayerData.GetShopBuyTime(1));
		Assert.Equal(1000 - 100 - 115, PlayerData.Coins, 3);
		Assert.Equal("132", GameHost.TextOf(ShopRow(1), "_TextPrices"));
		// With coins for any row, a buy refreshes every row's button: rows still locked stay off.
		PlayerData.Coins = 100000;
		ShopRow(1).TouchDown();
		Assert.Contains(Engine.FindActive<UIItemView>(), v => v.GetLevel() > 4);
		Assert.All(Engine.FindActive<UIItemView>().Where(v => v.GetLevel() > 4), v => Assert.False(((Button)SceneBinder.Get(v, "_BuyButton")).interactable));

		// Equipment: buying earning level 1 spends coins and raises its percent.
		PlayerData.Coins = 100;
		PlayerData.CoinsUnit = 1;
		UIOtherView earning = EarningLevel1();
		earning.OnBuyOther();
		Assert.Equal(0.1f, Singleton<EquipmentManager>.Instance.GetPercents(EquipmentKeys.AbilityKind.IncreaseEarnCoins));
		Assert.Equal(1, PlayerPrefs.GetInt(EquipmentKeys.GetKeyPrefs(EquipmentKeys.AbilityKind.IncreaseEarnCoins)));
		Assert.Equal(50, PlayerData.Coins, 3);
		// The earnings take the 10% on, and the HUD's equipment icon shows it.
		double profit = 100;
		int unit = 0;
		Singleton<EarningManager>.Instance.GetRealEarning(ref profit, ref unit);
		Assert.Equal(110, profit, 3);
		GameHost.Do("ShopManager[0].DisableShop");
		Assert.Contains(GameHost.Do("screen").Split('\n'), line => line.TrimEnd().EndsWith(": x1.10"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void HudShowsTheDiamondsAndCoinsTheItemShopSpends()
	{
		GameHost.StartGame();
		UIGameManager hud = Engine.FindActive<UIGameManager>()[0];
		PlayerData.LevelUnlocked = 4;
		PlayerData.Coins = 1000;
		PlayerData.Diamonds = 25;
		GameHost.Do("UIGameManager[0].OpenShop");
		// Level 1 sells for coins, level 2 for 20 diamonds.
		ShopRow(1).TouchDown();
		ShopRow(2).TouchDown();
		Assert.Equal(5, PlayerPrefs.GetInt("PlayerDiamonds"));
		Assert.Equal("5", GameHost.TextOf(hud, "_TextDiamonds"));
		Assert.Equal("0", GameHost.TextOf(hud, "_TextSuperCash"));
		Assert.Equal(Singleton<ApplicationManager>.Instance.GetPlayerCoinsText(900, 0), ((TextMesh)SceneBinder.Get(hud, "_TextCoins")).text);
	}
}
