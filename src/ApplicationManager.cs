/*
 * Singleton component that applies fixed game settings when it wakes, runs a periodic memory
 * cleanup, tracks one active HUD dialog, and turns numbers plus a unit index into display text.
 * Awake calls InitializeSettings first, which sets _isRunning, and only then starts the cleanup
 * coroutine. All formatting shares one TextBuilder, and the coin and coca text is cached by the
 * last value and unit.
 */
#define LOG_ENABLE

using EasyMobile;
using static GameEvents;
using static RewardDefinitions;
using MEC;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ApplicationManager : Singleton<ApplicationManager>
{
	[SerializeField]
	[Header("Data")]
	private LevelData _LevelData;

	[SerializeField]
	private ItemNodeGroupData _ItemNodeGroupData;

	[SerializeField]
	private Unit _Unit;

	[SerializeField]
	private RandomReward _RandomReward;

	[SerializeField]
	private RandomReward _RandomTouchBox;

	[SerializeField]
	private RewardIcon _RewardIcon;

	public bool IsDialogEnable;

	private IHudController _currentDialog;

	private string _coinsText = "0";

	private string _cocaText = "0";

	private double _coinsValue;

	private int _coinsUnit;

	private double _cocaValue;

	private int _cocaUnit;

	private bool _isRunning;

	/// <summary>
	/// Every AppendFromUnit overload clears this buffer before writing, so each result comes only
	/// from that call's arguments.
	/// </summary>
	private readonly TextBuilder _textBuilder = new TextBuilder(32);

	private bool _isMoreGame;

	public void UnSetDialog(IHudController dialog)
	{
		// Only the tracked dialog is dropped, but the flag is cleared even when another dialog
		// asks.
		if (_currentDialog == dialog)
		{
			_currentDialog = null;
		}
		IsDialogEnable = false;
	}

	private void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{
			PlayerData.TimeOnline = HelperUnits.GetUtcTimestampInvariant();
			PlayerData.SaveTimeOnline();
		}
	}

	protected override void OnDestroy()
	{
		// The cleanup loop reads this flag after each 60 second wait, so it ends at its next
		// check.
		_isRunning = false;
		base.OnDestroy();
	}

	public void SetMoreGame(bool isMoreGame)
	{
		_isMoreGame = isMoreGame;
	}

	public string AppendFromUnit(int value, int unit)
	{
		_textBuilder.Clear().AppendInt(value);
		// Unit 0 adds no suffix, and unit n uses extension n - 1: unit 2 gives the value followed
		// by GetExtension(1).
		if (unit > 0)
		{
			_textBuilder.AppendText(_Unit.GetExtension(unit - 1));
		}
		return _textBuilder.ToString();
	}

	public string AppendFromUnit(float value, int unit)
	{
		_textBuilder.Clear().AppendFloat(value);
		if (unit > 0)
		{
			_textBuilder.AppendText(_Unit.GetExtension(unit - 1));
		}
		return _textBuilder.ToString();
	}

	protected override void Awake()
	{
		base.Awake();
		InitializeSettings();
		LoadLevelParameter();
		// It must run after InitializeSettings sets _isRunning, or the while loop would end at
		// once.
		Timing.RunCoroutine(CleanupMemoryRoutine());
	}

	public void AlertNoAdsAvailable()
	{
		MessageExtensions.ShowMessage(this, ApplicationLanguage.Text_description_no_more_ads);
	}

	public int GetRandomItemTouchBox()
	{
		int item = _RandomTouchBox.RollItemLevel05(PlayerData.Level);
		return item;
	}

	public string GetPlayerCoinsText(double value, int unit)
	{
		// Values within 0.001 of the last call with the same unit reuse the cached string: after
		// 1.2345, 1.2349 gives the old text.
		if (_coinsUnit == unit && Math.Abs(value - _coinsValue) < 0.0010000000474974513)
		{
			return _coinsText;
		}
		_coinsText = AppendFromUnit(value, unit, true);
		_coinsValue = value;
		_coinsUnit = unit;
		return _coinsText;
	}

	public bool GetIsMoreGame()
	{
		return _isMoreGame;
	}

	public void SetDialog(IHudController dialog)
	{
		// Before the new dialog is stored, the old one's HUD is disabled, so one dialog is tracked
		// at a time.
		if (_currentDialog != null)
		{
			_currentDialog.DisableHud();
		}
		_currentDialog = dialog;
		IsDialogEnable = true;
	}

	public Sprite GetIconReward(RewardKind rewardKind)
	{
		return _RewardIcon.GetRewardIcon13(rewardKind);
	}

	private IEnumerator<float> CleanupMemoryRoutine()
	{
		while (_isRunning)
		{
			// The wait comes first, so the first cleanup runs 60 seconds after start.
			yield return Timing.WaitForSeconds(60f);
			GC.Collect();
			Resources.UnloadUnusedAssets();
		}
	}

	private void InitializeSettings()
	{
		GameBalance.WorkerCount = 1;
		GameBalance.TransportCount = 1;
		GameBalance.MarketCount = 15;
		GameBalance.CashTotal = 3;
		GameBalance.CollectedBoxes = _LevelData.SelectHighestLevel();
		GameBalance.SpeedUpCharges = _ItemNodeGroupData.GreatestLevel();
		Application.targetFrameRate = 60;
		Input.multiTouchEnabled = false;
		PlayerData.SetUnlockItem(10000, 1);
		PlayerData.SetUnlockItem(10010, 1);
		// Cleared in OnDestroy, and the cleanup loop checks it each time around.
		_isRunning = true;
	}

	public void LoadLevelParameter()
	{
		AudioSettings.SelectedIndex = _LevelData.QueryLevelUpExp(PlayerData.Level);
	}

	public string AppendFromUnit(double value, int unit, bool fixedDecimals = false)
	{
		if (fixedDecimals && unit != 0)
		{
			// With a nonzero unit the value keeps three decimals: 1.5 with unit 1 becomes "1.500"
			// plus GetExtension(0).
			_textBuilder.Clear().AppendText(value.ToString("f3"));
		}
		else
		{
			_textBuilder.Clear().AppendDouble(value);
		}
		if (unit > 0)
		{
			_textBuilder.AppendText(_Unit.GetExtension(unit - 1));
		}
		return _textBuilder.ToString();
	}

	public int GetRandomItemReward()
	{
		return _RandomReward.RollItemLevel05(PlayerData.Level);
	}

	public string GetUnit(int unit)
	{
		// The unit goes to GetExtension unchanged, unlike AppendFromUnit's unit - 1.
		return _Unit.GetExtension(unit);
	}

	public bool IsDialog()
	{
		return IsDialogEnable;
	}

	public void AlertWheelLuckTimes()
	{
		MessageExtensions.ShowMessage(this, ApplicationLanguage.Text_description_wheel_lucky_times);
	}

	public string GetPlayerCocaText(double value, int unit)
	{
		DebugLogger.Log("GetPlayerCocaText=> value:" + value + " unit:" + unit);
		// Needs exact equality, unlike the coin cache's 0.001 tolerance.
		if (_cocaUnit == unit && _cocaValue == value)
		{
			return _cocaText;
		}
		_cocaText = AppendFromUnit(value, unit, false);
		_cocaValue = value;
		_cocaUnit = unit;
		return _cocaText;
	}

	public void AlertNoMorePark()
	{
		MessageExtensions.ShowMessage(this, ApplicationLanguage.Text_description_no_more_park);
	}
}
