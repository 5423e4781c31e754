using System.Collections.Generic;
using UnityEngine;
using MEC;

public class DiamondManager : Singleton<DiamondManager>, IHudController
{
	[SerializeField]
	private UIDiamondManager _UiDiamondManager;
	/// <summary>
	/// Whole seconds left until the free-cash wait ends; RefreshTime derives it from the stored
	/// timestamp, and each timer tick lowers it by one.
	/// </summary>
	private int _timeForWaiting;
	private bool _isRunning;
	private bool _isCounting;
	private bool _isHudEnabled;

	private void InitUi()
	{
		_UiDiamondManager.Init();
	}

	protected override void OnDestroy()
	{
		_isRunning = false;
		base.OnDestroy();
	}

	private void StartTimer()
	{
		_isRunning = true;
		// The coroutine loops until OnDestroy clears _isRunning, then exits at its next one-second
		// tick.
		Timing.RunCoroutine(UpdateTimer());
	}

	protected override void Awake()
	{
		base.Awake();
		InitUi();
		StartTimer();
	}

	public void DisableHud()
	{
		AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
		Singleton<ApplicationManager>.Instance.UnSetDialog(this);
		_UiDiamondManager.DisableHud();
		Singleton<UIGameManager>.Instance.EnableHubLevel();
		_isHudEnabled = false;
	}

	public void EnableHud()
	{
		Singleton<ApplicationManager>.Instance.SetDialog(this);
		_UiDiamondManager.EnableHud();
		Singleton<UIGameManager>.Instance.EnableHubCoins();
		RefreshTime();
		_isHudEnabled = true;
	}

	public void ShowCashUI()
	{
		_UiDiamondManager.ShowCashPart();
		EnableHud();
	}

	private void OnApplicationPause(bool isPaused)
	{
		// On resume, the remaining time is recomputed from the clock rather than relying on ticks
		// counted before the pause.
		if (!isPaused)
		{
			RefreshTime();
		}
	}

	private IEnumerator<float> UpdateTimer()
	{
		while (_isRunning)
		{
			// The countdown advances only while the HUD is shown; EnableHud calls RefreshTime
			// first, so seconds missed while hidden are caught up.
			if (_isCounting && _isHudEnabled)
			{
				if (_timeForWaiting > 0)
				{
					_timeForWaiting--;
					_UiDiamondManager.UpdateTime(true, HelperUnits.FormatTime(_timeForWaiting));
				}
				else
				{
					_isCounting = false;
					_timeForWaiting = 0;
					// Recomputing at zero restarts the countdown if FreeCashTime has moved
					// forward.
					RefreshTime();
				}
			}
			yield return Timing.WaitForSeconds(1f);
		}
	}

	public float GetTimeForWaiting()
	{
		return _timeForWaiting;
	}

	public void RefreshTime()
	{
		double num = (HelperUnits.GetUtcNow() - System.DateTime.Parse(PlayerData.FreeCashTime, System.Globalization.CultureInfo.InvariantCulture)).TotalSeconds;
		// If more time has passed than the limit, the result is negative and is clamped to zero,
		// which leaves counting off.
		double num2 = GameBalance.FourHoursSeconds - num;
		if (num2 < 0.0)
		{
			num2 = 0.0;
		}
		_timeForWaiting = (int)num2;
		_isCounting = (_timeForWaiting > 0);
		_UiDiamondManager.UpdateTime(_isCounting, HelperUnits.FormatTime(_timeForWaiting));
	}

	public void ShowGoldUI()
	{
		_UiDiamondManager.ShowGoldPart();
		EnableHud();
	}
}
