using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StationUpgradeTests
{
	/// <summary>A player past the tutorial with this much cash: the game scene loads on that save.</summary>
	private static void StartWithCash(long cash)
	{
		GameHost.StartFresh();
		for (int step = 1; step < TutorialSteps.GetStepCount(); step++)
		{
			PlayerData.SetTutorialDone((TutorialSteps.TutorialStep)step, true);
		}
		PlayerData.Cash = new BigNumber(cash);
		PlayerData.SaveCash();
		Engine.Run(3);
	}

	private static UIWorkItemView Station(int layer)
	{
		return Engine.FindActive<UIWorkItemView>()[layer - 1];
	}

	/// <summary>Taps the station's level button: the upgrade panel opens on that layer.</summary>
	private static UIWorkItemLvUpManager OpenUpgrade(int layer)
	{
		GameHost.Tap(ButtonSprites.ButtonAction.LevelUp, layer);
		return Engine.FindActive<UIWorkItemLvUpManager>().Single();
	}

	private static T Field<T>(object owner, string name)
	{
		return (T)SceneBinder.Get(owner, name);
	}

	[Fact]
	public void UnlockSecondLayerAndUpgradeByTenSpendCashAndAreSaved()
	{
		StartWithCash(400);
		// Layer 1 from level 1 to 11 costs 10 × (1.07^10 − 1) / 0.07 ≈ 138.2.
		UIWorkItemLvUpManager panel = OpenUpgrade(1);
		panel.BtnToggle10();
		Assert.Equal("138", Field<Text>(panel, "_LabCashCost").text);
		// The power row shows the per-minute material use divided by 60, so per second.
		WorkLvUpCell power = Field<WorkLvUpCell>(panel, "_MaterialProfits");
		Assert.EndsWith("/s", Field<Text>(power, "_LabCountCurLv").text);
		Button upgrade = Field<Button>(panel, "_BtnCostUpgrade");
		Program.Tap(upgrade.gameObject);
		panel.BtnClose();
		Assert.Equal("11", Field<Text>(Station(1), "_LabelLevel").text);
		// Layer 2's cash price is 200.
		Assert.Equal("200", Field<Text>(Station(2), "_LabelBtnBuyGold").text);
		Assert.True(Field<Transform>(Station(2), "_TransformBtnGold").GetComponent<Button>().IsInteractable());
		Station(2).BuyWorkByGold();
		Assert.True(Field<Transform>(Station(2), "_TransformPnlUnlock").gameObject.activeSelf);
		Assert.Equal(61.8, PlayerData.Cash.Mantissa, 1);

		// The next +10 costs about 272: the button is off, and tapping it or calling its handler
		// changes nothing.
		panel = OpenUpgrade(1);
		Assert.False(upgrade.interactable);
		Program.Tap(upgrade.gameObject);
		Assert.Contains("_BtnCostUpgrade is not interactable", GameHost.Do("UIWorkItemLvUpManager[0].BtnUpgrade"));
		Assert.Equal(61.8, PlayerData.Cash.Mantissa, 1);
		panel.BtnClose();

		// The new layer produces: its output stock fills.
		Engine.Run(30);
		Assert.NotEqual("0", Field<Text>(Station(2), "_LabelRightOutCount").text);
		Assert.Empty(Engine.Exceptions);
		double cash = PlayerData.Cash.Mantissa;
		GameHost.QuitAndRestart();
		Engine.Run(3);
		Assert.Equal(2, PlayerData.WorkMaxLayer);
		Assert.Equal(11, PlayerData.GetWorkItemLevel(1));
		Assert.Equal(cash, PlayerData.Cash.Mantissa, 1);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void AtAMilestoneTheProgressBarRunsToTheNextOne()
	{
		StartWithCash(400);
		UIWorkItemLvUpManager panel = OpenUpgrade(1);
		panel.BtnToggle1();
		for (int i = 0; i < 9; i++)
		{
			panel.BtnUpgrade();
		}
		// Level 10 is a milestone: the bar runs from it to 25 (it divided by zero before).
		Assert.Equal("10", Field<Text>(Station(1), "_LabelLevel").text);
		Assert.Contains("25", Field<Text>(panel, "_LabDes2").text);
		Assert.Equal(0f, Field<Image>(panel, "_CurImageProcessLv").fillAmount);
		Assert.Equal(1f / 15f, Field<Image>(panel, "_ImageProcessLv").fillAmount, 4);
	}
}
