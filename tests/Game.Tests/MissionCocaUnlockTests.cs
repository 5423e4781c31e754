using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The missions panel, the coca exchange, the unlock pop-up with the rating, toasts.</summary>
public class MissionCocaUnlockTests
{
	/// <summary>The rating plugin waits ten days after the install; this player installed a month ago.</summary>
	private static void InstalledLongAgo()
	{
		PlayerPrefs.SetString("EM_APP_INSTALLATION_TIMESTAMP", DateTime.Now.AddDays(-30).ToBinary().ToString());
	}

	[Fact]
	public void MissionsCocaExchangeUnlockRatingAndToastRunFromTheHud()
	{
		GameHost.StartGame();
		InstalledLongAgo();

		// Missions: one row a mission, with its description, progress and reward.
		GameHost.Do("UIGameManager[0].OpenMission");
		UIMissionManager missions = Engine.FindActive<UIMissionManager>()[0];
		Assert.True(GameHost.Shown(missions, "_TransformHub"));
		Assert.Contains("_DescriptionMission: Collect 3 bonuses", GameHost.ScreenText());
		Assert.Contains("_ValueMission: 0/3", GameHost.ScreenText());
		GameHost.Do("UIMissionManager[0].Close");
		Assert.False(GameHost.Shown(missions, "_TransformHub"));

		// Coca exchange: the amount steps in tenths of the coins; Exchange moves it to coca.
		PlayerData.Coins = 1000;
		GameHost.Do("UIGameManager[0].OpenTradeCoca");
		Assert.Contains("Text: 100", GameHost.ScreenText());
		GameHost.Do("UICocaManager[0].Max");
		GameHost.Do("UICocaManager[0].Minus");
		Assert.Contains("Text: 900", GameHost.ScreenText());
		GameHost.Do("UICocaManager[0].Exchange");
		Assert.Equal("100", PlayerPrefs.GetString("PlayerCoins"));
		Assert.Equal("900", PlayerPrefs.GetString("PlayerCoca"));
		Assert.Contains("_TextCoca: 900", GameHost.ScreenText());
		// The label follows a change within one whole number too: 12.4 shows 12, 12.6 shows 13.
		UIGameManager hud = Singleton<UIGameManager>.Instance;
		PlayerData.Coca = 12.4;
		hud.UpdateTextCoca();
		Assert.Equal("12", GameHost.TextOf(hud, "_TextCoca"));
		PlayerData.Coca = 12.6;
		hud.UpdateTextCoca();
		Assert.Equal("13", GameHost.TextOf(hud, "_TextCoca"));
		GameHost.Do("CocaManager[0].DisableHud");
		Assert.False(GameHost.Shown(Engine.FindActive<UICocaManager>()[0], "_TransformHud"));

		// A new item level: the pop-up shows the item; closing it offers the rating, and the
		// native dialog waits for the player, whose "Rate" grants 50 diamonds.
		Singleton<MainGameManager>.Instance.SetUnlockHighItem(7);
		string popup = GameHost.ScreenText();
		Assert.Contains("_TextName: Level 7", popup);
		Assert.Contains("_LabelUnlocked: Unlocked", popup);
		GameHost.Do("UnlockManager[0].DisableHud");
		RateScript rate = Engine.FindActive<RateScript>()[0];
		Assert.True(GameHost.Shown(rate, "_TransformRatepHud"));
		GameHost.Do("RateScript[0].ClickOpenRateView");
		Engine.Run(1);
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerDiamonds"));
		GameHost.Do("StoreReview[0].OnNativeRatingDialogCallback 3");
		Engine.Run(1);
		Assert.Equal(50, PlayerPrefs.GetInt("PlayerDiamonds"));
		Assert.False(GameHost.Shown(rate, "_TransformRatepHud"));

		// A toast: tapping the touch box until every park cell holds a box says so, then hides.
		UIMessageManager toast = Engine.FindActive<UIMessageManager>()[0];
		for (int i = 0; i < 200 && !GameHost.Shown(toast, "_TransformBonusHud"); i++)
		{
			GameHost.Do("UIGameManager[0].GetReward");
		}
		Assert.Contains("_MessageText: " + ApplicationLanguage.Text_description_no_more_park, GameHost.ScreenText());
		Engine.Run(2);
		Assert.False(GameHost.Shown(toast, "_TransformBonusHud"));
		Assert.Empty(Engine.Exceptions);
	}
}
