using System.Collections.Generic;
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
		foreach (TutorialSteps.TutorialStep step in System.Enum.GetValues(typeof(TutorialSteps.TutorialStep)))
		{
			if (step != TutorialSteps.TutorialStep.None && (int)step < TutorialSteps.GetStepCount())
			{
				PlayerData.SetTutorialDone(step, true);
			}
		}
		PlayerData.Cash = new BigNumber(cash);
		PlayerData.SaveCash();
		Engine.Run(3);
		TEMPBIND();
	}
	static void TEMPBIND()
	{
		var p = Engine.FindActive<UIWorkItemLvUpManager>().Concat(Object.FindObjectsOfType<UIWorkItemLvUpManager>(true)).First();
		var t = Field<List<Toggle>>(p, "_BtnToggleList");
		t[0].onValueChanged.AddListener(_ => p.BtnToggle1());
		t[1].onValueChanged.AddListener(_ => p.BtnToggle10());
		t[2].onValueChanged.AddListener(_ => p.BtnToggle50());
		t[3].onValueChanged.AddListener(_ => p.BtnToggleMost());
		Field<Button>(p, "_BtnCostUpgrade").onClick.AddListener(p.BtnUpgrade);
		foreach (var v in Object.FindObjectsOfType<UIWorkItemView>(true))
		{
			var vv = v;
			Field<Transform>(v, "_TransformBtnGold").GetComponent<Button>().onClick.AddListener(vv.BuyWorkByGold);
			Field<Transform>(v, "_TransformBtnMoney").GetComponent<Button>().onClick.AddListener(vv.BuyWorkByMoney);
		}
	}

	private static UIWorkItemView Station(int layer)
	{
		return Engine.FindActive<UIWorkItemView>()[layer - 1];
	}

	private static void Tap(Component target)
	{
		foreach (string message in new[] { "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton" })
		{
			Engine.SendToAll(target.gameObject, message);
		}
	}

	/// <summary>A click on a button or toggle (ignored while it is off, as in Unity).</summary>
	private static void Click(UnityEngine.EventSystems.IPointerClickHandler control)
	{
		control.OnPointerClick(null);
	}

	/// <summary>Taps the station's level button: the upgrade panel opens on that layer.</summary>
	private static UIWorkItemLvUpManager OpenUpgrade(int layer)
	{
		Tap(Station(layer).GetComponentsInChildren<ButtonSprites>().First(b => b.buttonEnum == ButtonSprites.ButtonAction.LevelUp));
		return Engine.FindActive<UIWorkItemLvUpManager>().Single();
	}

	private static T Field<T>(object owner, string name)
	{
		return (T)SceneBinder.Get(owner, name);
	}

	[Fact]
	public void ProgressBarAtAMilestoneRunsToTheNextOne()
	{
		StartWithCash(400);
		UIWorkItemLvUpManager panel = OpenUpgrade(1);
		for (int i = 0; i < 9; i++)
		{
			Click(Field<Button>(panel, "_BtnCostUpgrade"));
		}
		Assert.Equal(10, PlayerData.GetWorkItemLevel(1));
		Assert.Equal(0f, Field<Image>(panel, "_CurImageProcessLv").fillAmount);
		Assert.Equal(1f / 15f, Field<Image>(panel, "_ImageProcessLv").fillAmount, 4);
		Assert.Contains("25", Field<Text>(panel, "_LabDes2").text);
	}

	[Fact]
	public void UnlockSecondLayerAndUpgradeByTenSpendCashAndAreSaved()
	{
		StartWithCash(400);
		// Layer 1 from level 1 to 11: 10 × (1.07^10 − 1) / 0.07 ≈ 138.2.
		UIWorkItemLvUpManager panel = OpenUpgrade(1);
		Click(Field<List<Toggle>>(panel, "_BtnToggleList")[1]);
		Assert.Equal("138", Field<Text>(panel, "_LabCashCost").text);
		Click(Field<Button>(panel, "_BtnCostUpgrade"));
		Assert.Equal(11, PlayerData.GetWorkItemLevel(1));
		Assert.Equal("11", Field<Text>(Station(1), "_LabelLevel").text);
		panel.BtnClose();
		// Layer 2's cash price is 200.
		Button buy = Field<Transform>(Station(2), "_TransformBtnGold").GetComponent<Button>();
		Assert.Equal("200", Field<Text>(Station(2), "_LabelBtnBuyGold").text);
		Click(buy);
		Assert.Equal(2, PlayerData.WorkMaxLayer);
		Assert.True(Field<Transform>(Station(2), "_TransformPnlUnlock").gameObject.activeSelf);
		Assert.Equal(61.8, PlayerData.Cash.Mantissa, 1);

		// The next +10 costs about 272: the button is off and a click changes nothing.
		panel = OpenUpgrade(1);
		Button upgrade = Field<Button>(panel, "_BtnCostUpgrade");
		Assert.False(upgrade.interactable);
		Click(upgrade);
		Assert.Equal(11, PlayerData.GetWorkItemLevel(1));
		Assert.Equal(61.8, PlayerData.Cash.Mantissa, 1);

		GameHost.QuitAndRestart();
		Engine.Run(3);
		Assert.Equal(2, PlayerData.WorkMaxLayer);
		Assert.Equal(11, PlayerData.GetWorkItemLevel(1));
		Assert.Equal(61.8, PlayerData.Cash.Mantissa, 1);
		Assert.Empty(Engine.Exceptions);
	}
}
