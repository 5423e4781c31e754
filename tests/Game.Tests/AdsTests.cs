using System.Collections.Generic;
using System.IO;
using System.Linq;
using EasyMobile;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>Ads, cross-promotion and analytics.</summary>
public class AdsTests
{
	private static int InterstitialsShown()
	{
		return AdStandIn.Shown.Count(ad => ad.StartsWith("interstitial:"));
	}

	/// <summary>Taps the HUD's settings button (a 2% roll for an interstitial) and closes the dialog again.</summary>
	private static void TapSettings(int times)
	{
		for (int i = 0; i < times; i++)
		{
			GameHost.Do("UIGameManager[0].OpenSettings");
			GameHost.Do("SettingManager[0].DisableHud");
			Engine.Frame();
		}
	}

	[Fact]
	public void SpeedUpAdGrantsOnceAndRemoveAdsStopsInterstitials()
	{
		GameHost.StartGame();
		try
		{
			// The speed-up dialog's ad: watched to the end, 180 boost seconds, granted once.
			GameHost.Do("UIGameManager[0].OpenSpeedUp");
			GameHost.Do("SpeedUpManager[0].FreeSpeedUp");
			Engine.Run(1);
			Assert.InRange(PlayerPrefs.GetInt("PlayerTime"), 175, 180);
			Assert.Equal(1, GameHost.Log.Count(line => line == "RecordEvent[ key:show_rewarded_speedupCompleted count:1]"));

			// HUD taps now and then show an interstitial; each one closes and the next is loaded.
			int before = InterstitialsShown();
			TapSettings(300);
			Assert.True(InterstitialsShown() - before >= 2);
			Assert.Contains("RecordEvent[ key:show_interstitial count:1]", GameHost.Log);
			Assert.True(Advertising.IsInterstitialAdReady());

			// The network drops: the next interstitial shown is not replaced until it is back.
			AdStandIn.FailToLoad = true;
			before = InterstitialsShown();
			for (int i = 0; i < 1000 && InterstitialsShown() == before; i++)
			{
				TapSettings(1);
			}
			Engine.Run(20);
			Assert.False(Advertising.IsInterstitialAdReady());
			AdStandIn.FailToLoad = false;
			Engine.Run(20);
			Assert.True(Advertising.IsInterstitialAdReady());

			// Remove-ads bought (the store told to answer paid): no interstitial any more.
			InAppPurchasing.SetStandInAnswerPaid(true);
			GameHost.Do("UIGameManager[0].OpenDiamondsShop");
			Object.FindObjectsOfType<DiamondItemView>(true).First(v => v.name == "RemoveAds").DoBuy();
			Engine.Run(1);
			GameHost.Do("DiamondManager[0].DisableHud");
			Assert.True(PlayerData.RemoveAds);
			Assert.True(Advertising.IsAdRemoved());
			before = InterstitialsShown();
			TapSettings(300);
			Assert.Equal(before, InterstitialsShown());
			Assert.Empty(Engine.Exceptions);
		}
		finally
		{
			InAppPurchasing.SetStandInAnswerPaid(false);
		}
	}

	/// <summary>Opens the shop and closes it; how many ads closing it showed.</summary>
	private static int VisitShop()
	{
		GameHost.Do("UIGameManager[0].OpenShop");
		int before = AdStandIn.Shown.Count;
		GameHost.Do("UIShopManager[0].Close");
		Engine.Frame();
		return AdStandIn.Shown.Count - before;
	}

	[Fact]
	public void LeavingTheShopPastItsGateShowsOneFullScreenAdAndResetsTheGate()
	{
		GameHost.StartPastTutorial();
		// Four visits and two minutes pass the gate; the ad watched, the gate counts from zero again.
		for (int round = 0; round < 2; round++)
		{
			for (int i = 0; i < 4; i++)
			{
				Assert.Equal(0, VisitShop());
			}
			Engine.Run(120);
			Assert.Equal(1, VisitShop());
		}
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void MoreGameFindsNoServerThenItsUpdatePromptOpensTheStoreAndItsLockQuits()
	{
		GameHost.StartGame();
		MoreGame moreGame = Object.FindObjectsOfType<MoreGame>(true)[0];
		GameObject panel = (GameObject)SceneBinder.Get(moreGame, "panel");
		// No server: the request ends in its error path, no prompt, and the game goes on.
		Assert.False(panel.activeSelf);
		Assert.False(Engine.QuitRequested);

		// A reply asking for a newer version, with "locked" left empty: OK opens the store.
		SceneBinder.Set(moreGame, "videoVersion", "2.0");
		moreGame.StartCoroutine(moreGame.CheckGameState());
		Engine.Run(0.1);
		Assert.True(panel.activeSelf);
		moreGame.OnOkButtonClick();
		Assert.Contains("Application.OpenURL: market://details?id=" + Application.identifier, GameHost.Log);
		Assert.False(Engine.QuitRequested);

		// A reply that locks the game: the prompt has no "No", and OK quits.
		SceneBinder.Set(moreGame, "isLocked", "0");
		moreGame.StartCoroutine(moreGame.CheckGameState());
		Engine.Run(0.1);
		Assert.False(((GameObject)SceneBinder.Get(moreGame, "noBtn")).activeSelf);
		moreGame.OnOkButtonClick();
		Assert.True(Engine.QuitRequested);
	}
}
