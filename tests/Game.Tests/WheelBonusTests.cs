using System;
using System.Globalization;
using System.IO;
using BonusKinds;
using UnityEngine;
using Xunit;

public class WheelBonusTests
{
	[Fact]
	public void SpinGrantsDrawnPrizeAndBonusClaimRestartsCountdown()
	{
		GameHost.StartGame();
		Engine.FindActive<UIGameManager>()[0].OpenWheelLucky();
		WheelLuckyManager wheel = Engine.FindActive<WheelLuckyManager>()[0];
		UnityEngine.Random.InitState(1);
		wheel.DoSpinLuckyWheel();
		// The ad pays, the wheel turns to the drawn slot and the reward shows.
		Engine.Run(20);
		wheel.TapToGetReward();
		// Seed 1 draws the first slot, 5 diamonds; one turn of three is used.
		Assert.Equal(5, PlayerPrefs.GetInt("PlayerDiamonds"));
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerNumberTurnSpin"));
		StringWriter screen = new StringWriter();
		Program.Screen(screen);
		Assert.Contains("_TextNumberSpin: 2/3", screen.ToString());
		wheel.DisableWheelLuckyManager();

		// A tap on the bonus pickup opens its dialog; watching the ad grants the drawn kind.
		BonusManager bonus = Engine.FindActive<BonusManager>()[0];
		Transform pickup = (Transform)SceneBinder.Get(bonus, "_TransformBonus");
		UnityEngine.Random.InitState(1);
		bonus.PostPositionBonusReward(pickup.position);
		Engine.FindActive<UIBonusManager>()[0].OnWatchAdsButtonClicked();
		Engine.Run(1);
		// Seed 1 draws FreeDiamonds (5); the claim time is saved and the pickup hides for 120 s.
		Assert.Equal(10, PlayerPrefs.GetInt("PlayerDiamonds"));
		DateTime claimed = DateTime.Parse(PlayerPrefs.GetString("PlayerAppearBonus"), CultureInfo.InvariantCulture);
		Assert.True((DateTime.UtcNow - claimed).TotalSeconds < 60);
		Assert.False(pickup.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ZeroWeightFirstEntryIsNeverDrawn()
	{
		// Total weight 1, so the draw is always 0: it falls to the second entry's share.
		WheelLuckyData wheel = ScriptableObject.CreateInstance<WheelLuckyData>();
		SceneBinder.Set(wheel, "_WheelLuckyProperties", new[]
		{
			new WheelLuckyData.WheelLuckyProperty { Id = RewardDefinitions.RewardKind.Box, Percent = 0 },
			new WheelLuckyData.WheelLuckyProperty { Id = RewardDefinitions.RewardKind.Diamonds, Percent = 1 },
		});
		Assert.Equal(RewardDefinitions.RewardKind.Diamonds, wheel.RollPrize());

		BonusData bonus = ScriptableObject.CreateInstance<BonusData>();
		SceneBinder.Set(bonus, "_BonusProperties", new[]
		{
			new BonusData.BonusProperty { BonusId = BonusKind.RandomBox, Percents = 0 },
			new BonusData.BonusProperty { BonusId = BonusKind.FreeDiamonds, Percents = 1 },
		});
		Assert.Equal(BonusKind.FreeDiamonds, bonus.PickWeightedBonusKind1());
	}

	[Fact]
	public void NextBonusIsDrawnAgainAfterAClaim()
	{
		GameHost.StartGame();
		BonusManager bonus = Engine.FindActive<BonusManager>()[0];
		Transform pickup = (Transform)SceneBinder.Get(bonus, "_TransformBonus");
		UIBonusManager dialog = Engine.FindActive<UIBonusManager>()[0];
		bonus.PostPositionBonusReward(pickup.position);
		// The coins button claims X5RewardCoins whatever was drawn.
		dialog.OnPrimaryButtonTapped();
		Engine.Run(121);
		Assert.True(pickup.gameObject.activeSelf);
		UnityEngine.Random.InitState(1);
		bonus.PostPositionBonusReward(pickup.position);
		dialog.OnWatchAdsButtonClicked();
		Engine.Run(1);
		// Seed 1 draws FreeDiamonds; the last claim's kind does not stick.
		Assert.Equal(5, PlayerData.Diamonds);
	}
}
