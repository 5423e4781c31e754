using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The production line: stations produce, transporters carry, sellers sell.</summary>
public class ProductionTests
{
	[Fact]
	public void StationsProduceSellersSellPassOnIsSkippedAndAllIsRestored()
	{
		// A player past the first taps on transporter, producer and seller and the first upgrade
		// (the tutorial's part; the next station's buy panel shows after it).
		GameHost.StartGame();
		for (TutorialSteps.TutorialStep step = TutorialSteps.TutorialStep.InitialDialog; step <= TutorialSteps.TutorialStep.UpgradeWorkbench; step++)
		{
			PlayerData.SetTutorialDone(step, true);
		}
		GameHost.QuitAndRestart();
		Engine.Run(60);

		// Raw material was carried to station 1, its goods sold and the cash shown.
		Assert.True(PlayerData.GetExpendMaterial(1, 0).Mantissa > 0);
		BigNumber cash = new BigNumber(PlayerData.Cash.Mantissa, PlayerData.Cash.Exponent);
		Assert.True(cash.Mantissa > 0);
		Assert.Contains("_TextCash: " + cash, GameHost.ScreenText());
		Engine.Run(20);
		Assert.True(PlayerData.Cash.IsGreaterThanSimple(cash));

		// Station 2 is bought, so station 1 may pass its goods on; it is switched while it holds
		// unsold cash and the seller is walking.
		BigNumber price = WorkItemCostConfigData.GetUnlockCostCash(2);
		GameHost.RunUntil(() => PlayerData.Cash.IsGreaterOrEqualApprox(price));
		Program.Execute("UIWorkItemView[1].BuyWorkByGold", TextWriter.Null);
		Transform sellerBar = (Transform)SceneBinder.Get(Engine.FindActive<MarketWorkerMoving>()[0], "_TransformProgressBg");
		GameHost.RunUntil(() => PlayerData.GetWorkItemCash(1).Mantissa > 0 && !sellerBar.gameObject.activeSelf);
		Program.Execute("UIWorkItemView[0].ChangeNextProcessItem", TextWriter.Null);
		double unsold = PlayerData.GetWorkItemCash(1).Mantissa;
		Engine.Run(40);
		Assert.Equal(unsold, PlayerData.GetWorkItemCash(1).Mantissa);
		Assert.Equal(1, PlayerData.GetWorkItemIsSale(1));

		// The next start restores it all: cash, stations, the pass-on choice and station 1's stock.
		BigNumber saved = new BigNumber(PlayerData.Cash.Mantissa, PlayerData.Cash.Exponent);
		// Coins saved on a German device read the same after the device's locale changes.
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		PlayerData.Coins = 12.5;
		PlayerData.SaveCoins();
		CultureInfo.CurrentCulture = culture;
		GameHost.QuitAndRestart();
		Engine.Run(3);
		Assert.Empty(Engine.Exceptions);
		Assert.Equal(12.5, PlayerData.Coins);
		Assert.True(PlayerData.Cash.IsGreaterOrEqualApprox(saved));
		Assert.Equal(2, PlayerData.WorkMaxLayer);
		Assert.Equal(unsold, PlayerData.GetWorkItemCash(1).Mantissa);
		UIWorkItemView station = Engine.FindActive<UIWorkItemView>()[0];
		Assert.True(((Transform)SceneBinder.Get(station, "_TransformPnlLeft")).gameObject.activeSelf);
		Assert.Equal(PlayerData.GetExpendMaterial(1, 0).ToString(), station._LabelExpendCount[0].text);
	}
}
