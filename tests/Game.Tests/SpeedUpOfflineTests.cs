/*
 * Drives the running game through a diamond speed-up, an hour spent away and a shop purchase,
 * checking saved prefs, screen text and cash. ComeBackAfterAnHour rewinds the saved online stamp
 * and restarts, so the offline panel pays for the gap; Value turns a BigNumber into a double for
 * numeric comparison.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SpeedUpOfflineTests
{
	/// <summary>Quits, sets the saved online time an hour back, and starts the game again.</summary>
	private static void ComeBackAfterAnHour()
	{
		Engine.Quit();
		// The stamp is written with the invariant culture after Quit, so the restart reads a time
		// exactly one hour old.
		PlayerPrefs.SetString("PlayerTimeOnline", DateTime.UtcNow.AddHours(-1).ToString(CultureInfo.InvariantCulture));
		GameHost.QuitAndRestart();
		Engine.Run(3);
	}

	private static double Value(BigNumber number)
	{
		// Each exponent step is a factor of 1000: mantissa 2.5 with exponent 2 gives 2,500,000.
		return number.Mantissa * Math.Pow(1000, number.Exponent);
	}

	[Fact]
	public void DiamondBoostRunsDownAndTimeAwayIsPaidWithBankedBoost()
	{
		GameHost.StartGame();
		PlayerData.Diamonds = 10;
		GameHost.Do("UIGameManager[0].OpenSpeedUp");
		GameHost.Do("SpeedUpManager[0].BuySpeedUpDiamonds");
		GameHost.Do("SpeedUpManager[0].DisableHud");
		Assert.Equal(10 - GameBalance.CashTotal, PlayerPrefs.GetInt("PlayerDiamonds"));
		Assert.Equal(180, PlayerPrefs.GetInt("PlayerTime"));
		Assert.Equal(2, SpeedUpManager.SpeedUpStatus);

		Engine.Run(10);
		UISpeedUpHub hub = Engine.FindActive<UISpeedUpHub>()[0];
		// 180 banked seconds minus the 10 just run leaves 170, shown as 02:50.
		Assert.Equal("02:50", GameHost.TextOf(hub, "_TextProcessTimeOnHud"));
		Assert.Contains("x2", GameHost.TextOf(hub, "_TextGainIncrease"));

		// An hour away with 170 boost seconds banked: IdleCash/60 for each of them.
		ComeBackAfterAnHour();
		double perSecond = Value(PlayerData.IdleCash) / 60;
		Assert.True(perSecond > 0);
		UIOfflineManager panel = Engine.FindActive<UIOfflineManager>()[0];
		Assert.Contains("1h0min", GameHost.TextOf(panel, "_TextOfflineTime"));
		string total = GameHost.TextOf(panel, "_TextTotalRevenue");
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerTime"));

		GameHost.Do("OfflineManager[0].DisableOfflineManager");
		Engine.Run(3);
		// The range brackets 3600 + 170 = 3770 per-second payments with a small margin: the hour,
		// plus a second payment for each boosted second.
		Assert.InRange(Value(PlayerData.Cash), perSecond * 3765, perSecond * 3785);
		Assert.Equal(total, PlayerData.Cash.ToString());
		DateTime stamped = DateTime.Parse(PlayerPrefs.GetString("PlayerTimeOnline"), CultureInfo.InvariantCulture);
		// Closing the panel stamps the online time anew, so it lies within a minute of now.
		Assert.InRange((DateTime.UtcNow - stamped).TotalSeconds, -1, 60);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TimeAwayIsMeasuredRightUnderAThaiCalendarDevice()
	{
		// The saved time is written with the invariant culture; it must be read back the same way.
		CultureInfo culture = CultureInfo.CurrentCulture;
		try
		{
			GameHost.StartGame();
			// Set after start, so the comeback's stamp is parsed under the Thai Buddhist calendar.
			CultureInfo.CurrentCulture = new CultureInfo("th-TH");
			ComeBackAfterAnHour();
			Assert.Contains("1h0min", GameHost.TextOf(Engine.FindActive<UIOfflineManager>()[0], "_TextOfflineTime"));
			Assert.Empty(Engine.Exceptions);
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void ShopUpgradeDuringABoostKeepsTheTransportersFast()
	{
		// The shop sends SpeedUp with no payload; the transporters keep the running boost.
		GameHost.StartGame();
		PlayerData.Diamonds = 10;
		PlayerData.Coins = 1e6;
		GameHost.Do("SpeedUpManager[0].BuySpeedUpDiamonds");
		GameHost.Do("UIGameManager[0].OpenShop");
		GameHost.Do("UIOtherView[0].PurchaseOnCraft");
		// 1e6 coins down to 950,000 means the purchase cost 50,000.
		Assert.Equal(950000, PlayerData.Coins * Math.Pow(1000, PlayerData.CoinsUnit));
		Assert.Equal(4.5f, (float)SceneBinder.Get(GameMovingManager.Instance, "_Speed"));
		Assert.Empty(Engine.Exceptions);
	}
}
