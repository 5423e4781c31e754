using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Job 15: the missions panel, the coca exchange, the unlock pop-up with the rating, toasts.</summary>
public class MissionCocaUnlockTests
{
	private static string Do(string command)
	{
		StringWriter output = new StringWriter();
		Program.Execute(command, output);
		return output.ToString();
	}

	private static string Screen()
	{
		StringWriter output = new StringWriter();
		Program.Screen(output);
		return output.ToString();
	}

	private static bool Shown(Component owner, string field)
	{
		return ((Transform)SceneBinder.Get(owner, field)).gameObject.activeInHierarchy;
	}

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
		Do("UIGameManager[0].OpenMission");
		UIMissionManager missions = Engine.FindActive<UIMissionManager>()[0];
		Assert.True(Shown(missions, "_TransformHub"));
		Assert.Contains("_DescriptionMission: Collect 3 bonuses", Screen());
		Assert.Contains("_ValueMission: 0/3", Screen());
		Do("UIMissionManager[0].Close");
		Assert.False(Shown(missions, "_TransformHub"));

		// Coca exchange: the amount steps in tenths of the coins; Exchange moves it to coca.
		PlayerData.Coins = 1000;
		Do("UIGameManager[0].OpenTradeCoca");
		Assert.Contains("Text: 100", Screen());
		Do("UICocaManager[0].Max");
		Do("UICocaManager[0].Minus");
		Assert.Contains("Text: 900", Screen());
		Do("UICocaManager[0].Exchange");
		Assert.Equal("100", PlayerPrefs.GetString("PlayerCoins"));
		Assert.Equal("900", PlayerPrefs.GetString("PlayerCoca"));
		Assert.Contains("_TextCoca: 900", Screen());
		Do("CocaManager[0].DisableHud");
		Assert.False(Shown(Engine.FindActive<UICocaManager>()[0], "_TransformHud"));

		// A new item level: the pop-up shows the item; closing it offers the rating, and
		// rating grants 50 diamonds.
		Singleton<MainGameManager>.Instance.SetUnlockHighItem(7);
		string popup = Screen();
		Assert.Contains("_TextName: Level 7", popup);
		Assert.Contains("_LabelUnlocked: Unlocked", popup);
		Do("UnlockManager[0].DisableHud");
		RateScript rate = Engine.FindActive<RateScript>()[0];
		Assert.True(Shown(rate, "_TransformRatepHud"));
		Do("RateScript[0].ClickOpenRateView");
		Engine.Run(1);
		Assert.Equal(50, PlayerPrefs.GetInt("PlayerDiamonds"));
		Assert.False(Shown(rate, "_TransformRatepHud"));

		// A toast: tapping the touch box until every park cell holds a box says so, then hides.
		UIMessageManager toast = Engine.FindActive<UIMessageManager>()[0];
		for (int i = 0; i < 200 && !Shown(toast, "_TransformBonusHud"); i++)
		{
			Do("UIGameManager[0].GetReward");
		}
		Assert.Contains("_MessageText: " + ApplicationLanguage.Text_description_no_more_park, Screen());
		Engine.Run(2);
		Assert.False(Shown(toast, "_TransformBonusHud"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void RatingIsNotOfferedWhileStoreReviewHoldsItBack()
	{
		// A fresh install is inside the plugin's ten-day wait.
		GameHost.StartGame();
		Singleton<MainGameManager>.Instance.SetUnlockHighItem(7);
		Do("UnlockManager[0].DisableHud");
		Assert.False(Shown(Engine.FindActive<RateScript>()[0], "_TransformRatepHud"));
	}

	[Fact]
	public void RatingRewardHoldsWithoutTheHud()
	{
		GameHost.StartGame();
		RateScript rate = Engine.FindActive<RateScript>()[0];
		UnityEngine.Object.DestroyImmediate(Engine.FindActive<UIGameManager>()[0].gameObject);
		rate.RateCallBack();
		Assert.Equal(50, PlayerPrefs.GetInt("PlayerDiamonds"));
	}
}
