/*
 * Tests the transport and market level-up screens after StartGame. Each test sets cash directly,
 * taps the level-up button, then calls the screen's toggle and upgrade callbacks and reads private
 * fields through SceneBinder. The checks cover the price text, the level saved in PlayerPrefs
 * under the factory id, cash left below the next level's cost, and a worker count matching the
 * config. The last test calls the cost functions on worker threads with a time limit to show they
 * return for a very high level.
 */
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The transport and market level-up screens: price, upgrade by 1 and by max, workers, close.</summary>
public class LevelUpTests
{
	[Fact]
	public void TransportAndMarketUpgradeByOneThenByMaxSpendCashSaveLevelAndAddWorkers()
	{
		GameHost.StartGame();
		PlayerData.Cash = new BigNumber(3000, 0);

		// Transport: one level costs the base price 50; then max buys every level the rest pays for.
		GameHost.Tap(ButtonSprites.ButtonAction.TransportLvUp);
		UITransportLvUpManager transport = Engine.FindActive<UITransportLvUpManager>()[0];
		transport.Toggle1ButtonCallBack();
		Assert.Equal("50", ((Text)SceneBinder.Get(transport, "_textBtnGold")).text);
		transport.UpgradeCallBack();
		Assert.Equal(2, PlayerData.TransportLevel);
		// 3000 minus the 50 price leaves a mantissa of 2950, compared to three decimal places.
		Assert.Equal(2950, PlayerData.Cash.Mantissa, 3);
		// Read before the max upgrade, while cash is still 2950 and the level is 2, because it
		// depends on both.
		int maxLevels = TransportLvConfigData.CalculateMaxLevel();
		transport.ToggleMaxButtonCallBack();
		Assert.Equal("+1", ((Text)SceneBinder.Get(transport, "_textPnlNext_2")).text);
		transport.UpgradeCallBack();
		Assert.Equal(2 + maxLevels, PlayerData.TransportLevel);
		Assert.True(PlayerData.TransportLevel >= 10);
		Assert.Equal(PlayerData.TransportLevel, PlayerPrefs.GetInt("TransportLevel-" + PlayerData.LastLoginFactoryId));
		// Whatever cash is left can't pay for the next level, so max bought every level it could.
		Assert.False(PlayerData.Cash.IsGreaterOrEqualApprox(TransportLvConfigData.GetLvUpCrashEx(PlayerData.TransportLevel)));
		Assert.Equal(TransportLvConfigData.GetTransporterCount(PlayerData.TransportLevel), Workers("_StoreWorkers"));
		transport.BtnClose();

		// Market: the same from a fresh purse.
		PlayerData.Cash = new BigNumber(3000, 0);
		GameHost.Tap(ButtonSprites.ButtonAction.MarketLvUp);
		UIMarketLvUpManager market = Engine.FindActive<UIMarketLvUpManager>()[0];
		market.Toggle1ButtonCallBack();
		Assert.Equal("60", ((Text)SceneBinder.Get(market, "_textBtnGold")).text);
		market.UpgradeCallBack();
		Assert.Equal(2, PlayerData.MarketLevel);
		// 3000 minus the market price of 60 gives 2940.
		Assert.Equal(2940, PlayerData.Cash.Mantissa, 3);
		market.ToggleMaxButtonCallBack();
		market.UpgradeCallBack();
		Assert.True(PlayerData.MarketLevel >= 10);
		Assert.Equal(PlayerData.MarketLevel, PlayerPrefs.GetInt("MarketLevel-" + PlayerData.LastLoginFactoryId));
		Assert.False(PlayerData.Cash.IsGreaterOrEqualApprox(MarketLvConfigData.GetLvUpCrashEx(PlayerData.MarketLevel)));
		Assert.Equal(MarketLvConfigData.GetTransporterCount(PlayerData.MarketLevel), Workers("_MarketWorkers"));
		Assert.Empty(Engine.Exceptions);
	}

	// The workers MainGameManager has spawned (sellers stay hidden until the tutorial shows them).
	private static int Workers(string list)
	{
		// SceneBinder returns the private list as object; casting to IList counts it whatever the
		// element type.
		return ((System.Collections.IList)SceneBinder.Get(Singleton<MainGameManager>.Instance, list)).Count;
	}

	[Fact]
	public void CloseHidesItsOwnScreenAndFreesTheDialog()
	{
		GameHost.StartGame();
		GameHost.Tap(ButtonSprites.ButtonAction.TransportLvUp);
		UITransportLvUpManager transport = Engine.FindActive<UITransportLvUpManager>()[0];
		transport.BtnClose();
		Assert.False(((Transform)SceneBinder.Get(transport, "_TransformLvUp")).gameObject.activeInHierarchy);

		GameHost.Tap(ButtonSprites.ButtonAction.MarketLvUp);
		UIMarketLvUpManager market = Engine.FindActive<UIMarketLvUpManager>()[0];
		market.BtnClose();
		Assert.False(((Transform)SceneBinder.Get(market, "_TransformLvUp")).gameObject.activeInHierarchy);
		// With both screens closed, no dialog should remain open.
		Assert.False(Singleton<ApplicationManager>.Instance.IsDialog());
	}

	[Fact]
	public async Task LevelUpCostPastTheTablesLastLevelEnds()
	{
		GameHost.StartGame();
		// Above the last key GetNextLeve answers 1; the cost keeps the last tier's rate instead of
		// walking the table again forever.
		Task<BigNumber> transport = Task.Run(() => TransportLvConfigData.GetLvUpCrashEx(1000000000));
		Task<BigNumber> market = Task.Run(() => MarketLvConfigData.GetLvUpCrashEx(1000000000));
		// WhenAny gives back the delay task if the cost call hasn't finished within 5 seconds, and
		// Assert.Same then fails.
		Assert.Same(transport, await Task.WhenAny(transport, Task.Delay(5000)));
		Assert.Same(market, await Task.WhenAny(market, Task.Delay(5000)));
	}
}
