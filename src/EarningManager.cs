/*
 * Keeps a running per-second profit total for registered item nodes, a bonus-adjusted copy of it
 * that the UI shows, and helpers that add coins to the saved player balance. Each amount is a
 * double paired with an int unit, and sums or differences of two pairs go through HelperUnits.
 * Adding or removing an item changes the base pair, and the real pair is then rebuilt from the
 * base by applying the cached equipment percentage and AudioSettings.ScaleFactor. Event handlers
 * subscribed on wake-up re-read that percentage, rebuild the real pair the same way and ask
 * UIGameManager to redraw the profit text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EarningManager : Singleton<EarningManager>
{
	/// <summary>
	/// Equipment bonus for earning coins, cached by the refresh handlers; the add and remove item
	/// methods reuse whatever value was last read here instead of fetching it again.
	/// </summary>
	private float earningPercent;

	/// <summary>
	/// Item nodes counted in the base total; created empty by the InitItems variants, so an add or
	/// remove before one of them runs would hit a null list.
	/// </summary>
	private List<ItemNodeData> items;

	/// <summary>
	/// Sum of item profits before any bonus, paired with baseProfitPerSecUnit; the real pair is
	/// always rebuilt from this pair, so bonuses are never applied twice.
	/// </summary>
	private double baseProfitPerSec;

	private int baseProfitPerSecUnit;

	/// <summary>
	/// Bonus-adjusted rate returned by the ProfitPerSec getters and formatters; overwritten from
	/// the base pair on every refresh or item change.
	/// </summary>
	private double realProfitPerSec;

	private int realProfitPerSecUnit;

	/// <summary>
	/// Reads the cached real value; it does not recompute, so it reflects the last refresh or item
	/// change.
	/// </summary>
	public double ProfitPerSec
	{
		get
		{
			return realProfitPerSec;
		}
	}

	public int ProfitPerSecUnit
	{
		get
		{
			return realProfitPerSecUnit;
		}
	}

	/// <summary>
	/// Creates the item list before subscribing, because subscribing runs an immediate refresh that
	/// reads the base pair.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		InitItems();
		SubscribeEarningCoins();
	}

	protected void OnDestroyAdLoading()
	{
		UnsubscribeAdLoading();
		base.OnDestroy();
	}

	/// <summary>
	/// Alternate wake-up path: same order as Awake, but its first refresh goes through
	/// RefreshEarningOffline.
	/// </summary>
	protected void OnAwakeInitEarning()
	{
		base.Awake();
		InitItemsOnEarning();
		SubscribeEarningCoinsAlt();
	}

	/// <summary>
	/// Subscribes OnUpdateEarningCoins yet runs RefreshEarningOffline for the first pass; both
	/// rebuild the real pair from the base in the same way.
	/// </summary>
	private void SubscribeEarningCoinsAlt()
	{
		EventBus.AddListener(this, GameEvents.GameEventType.UpdateEarningCoins, OnUpdateEarningCoins);
		RefreshEarningOffline(default(object));
	}

	protected void OnDestroyEarningCoins()
	{
		UnsubscribeEarningCoins();
		base.OnDestroy();
	}

	private void InitItemsOnLoad()
	{
		items = new List<ItemNodeData>();
	}

	/// <summary>
	/// Wake-up variant that listens for RefreshRunLineOffer rather than UpdateEarningCoins.
	/// </summary>
	protected void OnAwakeInitRunLine()
	{
		base.Awake();
		InitItemsOnRunLine();
		SubscribeRunLineOffer();
	}

	/// <summary>
	/// Removes the UpdateEarningCoins listener before the base teardown so the event bus no longer
	/// calls into this instance.
	/// </summary>
	protected override void OnDestroy()
	{
		UnsubscribeEarningCoins();
		base.OnDestroy();
	}

	/// <summary>
	/// Handler for UpdateEarningCoins: re-reads the equipment percentage, resets the real pair to
	/// the base pair, applies the bonuses, then redraws the profit text if a UI manager exists.
	/// </summary>
	private void OnUpdateEarningCoins(object data)
	{
		earningPercent = Singleton<EquipmentManager>.InstanceAwake().GetPercents(EquipmentKeys.AbilityKind.IncreaseEarnCoins);
		// Copying base into real before the bonus step is what keeps repeated events from
		// compounding; skipping it would multiply the previous result again.
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		GetRealEarning(ref realProfitPerSec, ref realProfitPerSecUnit);
		// The null check lets this run before the UI manager exists, for example during the
		// immediate refresh made while subscribing.
		if (UIGameManager.Instance != null)
		{
			Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
		}
	}

	/// <summary>
	/// Formats the real pair through ApplicationManager with the flag set to true; the Format
	/// variants below differ only in that flag.
	/// </summary>
	public string GetProfitPerSec()
	{
		return Singleton<ApplicationManager>.Instance.AppendFromUnit(realProfitPerSec, realProfitPerSecUnit, true);
	}

	/// <summary>
	/// Same output as FormatProfitPerSecUnitText, FormatProfitPerSecCompact,
	/// FormatProfitPerSecLabel and FormatProfitPerSecRounded, which all pass false.
	/// </summary>
	public string FormatProfitPerSecFull()
	{
		return Singleton<ApplicationManager>.Instance.AppendFromUnit(realProfitPerSec, realProfitPerSecUnit, false);
	}

	public string FormatProfitPerSecUnitText()
	{
		return Singleton<ApplicationManager>.Instance.AppendFromUnit(realProfitPerSec, realProfitPerSecUnit, false);
	}

	public string FormatProfitPerSecWithUnit()
	{
		return Singleton<ApplicationManager>.Instance.AppendFromUnit(realProfitPerSec, realProfitPerSecUnit, true);
	}

	public string FormatProfitPerSecCompact()
	{
		return Singleton<ApplicationManager>.Instance.AppendFromUnit(realProfitPerSec, realProfitPerSecUnit, false);
	}

	public string FormatProfitPerSecLabel()
	{
		return Singleton<ApplicationManager>.Instance.AppendFromUnit(realProfitPerSec, realProfitPerSecUnit, false);
	}

	public string FormatProfitPerSecRounded()
	{
		return Singleton<ApplicationManager>.Instance.AppendFromUnit(realProfitPerSec, realProfitPerSecUnit, false);
	}

	/// <summary>
	/// Listens for SpeedUp with RefreshDiscountOffline but runs RefreshDiscountProfit for the first
	/// pass; the two differ only in which bonus variant they call, and all bonus variants compute
	/// the same result.
	/// </summary>
	private void SubscribeSpeedUp()
	{
		EventBus.AddListener(this, GameEvents.GameEventType.SpeedUp, RefreshDiscountOffline);
		RefreshDiscountProfit(default(object));
	}

	private void UnsubscribeEarningCoins()
	{
		EventBus.RemoveListener(this, GameEvents.GameEventType.UpdateEarningCoins, OnUpdateEarningCoins);
	}

	private void UnsubscribeAdLoading()
	{
		EventBus.RemoveListener(this, GameEvents.GameEventType.AdLoadingCompleted, OnAdLoadingCompleted);
	}

	private void InitItemsOnRunLine()
	{
		items = new List<ItemNodeData>();
	}

	private void InitItemsOnEarning()
	{
		items = new List<ItemNodeData>();
	}

	protected void ReleaseInstance20()
	{
		UnsubscribeEarningCoins();
		base.OnDestroy();
	}

	/// <summary>
	/// Subscribes, then runs the handler once so the real pair and UI text are current without
	/// waiting for the first event.
	/// </summary>
	private void SubscribeEarningCoins()
	{
		EventBus.AddListener(this, GameEvents.GameEventType.UpdateEarningCoins, OnUpdateEarningCoins);
		OnUpdateEarningCoins(default(object));
	}

	protected void RegisterInstance24()
	{
		base.Awake();
		InitItemsOnEarning();
		SubscribeSpeedUp();
	}

	protected void ReleaseInstance16()
	{
		UnsubscribeAdLoading();
		base.OnDestroy();
	}

	protected void OnDestroyAdLoadingAlt()
	{
		UnsubscribeAdLoading();
		base.OnDestroy();
	}

	/// <summary>
	/// Listener registered here is removed only if a matching RemoveListener is called with the
	/// same handler and event type.
	/// </summary>
	private void SubscribeRunLineOffer()
	{
		EventBus.AddListener(this, GameEvents.GameEventType.RefreshRunLineOffer, new Action<object>(RefreshDiscountOffline));
		RefreshDiscountIdle(null);
	}

	protected void OnAwakeLoadRunLine()
	{
		base.Awake();
		InitItemsOnLoad();
		SubscribeRunLineOffer();
	}

	protected void OnAwakeLoadEarnings()
	{
		base.Awake();
		InitItemsOnLoad();
		SubscribeEarningCoins();
	}

	protected void OnDestroySpeedUp()
	{
		UnsubscribeSpeedUp();
		base.OnDestroy();
	}

	/// <summary>
	/// Same rebuild as OnUpdateEarningCoins, using the Primary bonus variant.
	/// </summary>
	private void RefreshDiscountIdle(object data)
	{
		earningPercent = Singleton<EquipmentManager>.InstanceAwake().GetPercents(EquipmentKeys.AbilityKind.IncreaseEarnCoins);
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		ApplyEarningBonusesPrimary(ref realProfitPerSec, ref realProfitPerSecUnit);
		if (UIGameManager.Instance != null)
		{
			Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
		}
	}

	private void InitItems()
	{
		items = new List<ItemNodeData>();
	}

	/// <summary>
	/// Handler used for SpeedUp and RefreshRunLineOffer; rebuilds the real pair with the Senary
	/// bonus variant.
	/// </summary>
	private void RefreshDiscountOffline(object data)
	{
		earningPercent = Singleton<EquipmentManager>.InstanceAwake().GetPercents(EquipmentKeys.AbilityKind.IncreaseEarnCoins);
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		ApplyEarningBonusesSenary(ref realProfitPerSec, ref realProfitPerSecUnit);
		if (UIGameManager.Instance != null)
		{
			Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
		}
	}

	private void RefreshEarningOffline(object data)
	{
		earningPercent = Singleton<EquipmentManager>.InstanceAwake().GetPercents(EquipmentKeys.AbilityKind.IncreaseEarnCoins);
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		ApplyEarningBonusesSenary(ref realProfitPerSec, ref realProfitPerSecUnit);
		if (UIGameManager.Instance != null)
		{
			Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
		}
	}

	/// <summary>
	/// Adds the given pair to the player's coin pair, saves, then redraws the coin text; the other
	/// AddCoins variants follow the same three steps.
	/// </summary>
	public void AddCoinsRefreshBadge(double coins, int unit)
	{
		// PlayerData.Coins and CoinsUnit are passed by ref, so the add updates the shared balance
		// in place before it is saved.
		HelperUnits.AddScaled(ref PlayerData.Coins, ref PlayerData.CoinsUnit, coins, unit);
		PlayerData.SaveCoins();
		// No null check here, unlike the refresh handlers, so the UI manager must exist when coins
		// are added.
		Singleton<UIGameManager>.Instance.UpdateTextCoins();
	}

	public void AddCoinsRefreshShop(double coins, int unit)
	{
		HelperUnits.AddScaled(ref PlayerData.Coins, ref PlayerData.CoinsUnit, coins, unit);
		PlayerData.SaveCoins();
		Singleton<UIGameManager>.Instance.UpdateTextCoins();
	}

	public void AddCoinsRefreshPanel(double coins, int unit)
	{
		HelperUnits.AddScaled(ref PlayerData.Coins, ref PlayerData.CoinsUnit, coins, unit);
		PlayerData.SaveCoins();
		Singleton<UIGameManager>.Instance.UpdateTextCoins();
	}

	/// <summary>
	/// Applies the equipment percentage and then the scale factor to the pair in place. Each step
	/// adds a share of the current value, so they compound: 100 with 0.2 and 0.5 gives 100 + 20 =
	/// 120, then 120 + 60 = 180. A percentage of 0 leaves the value unchanged at that step.
	/// </summary>
	public void ApplyEarningBonusesPrimary(ref double value, ref int unit)
	{
		value += value * earningPercent;
		value += value * AudioSettings.ScaleFactor;
		// Called after both multiplications so the grown value is rescaled against its unit.
		HelperUnits.ScaleDownMantissa(ref value, ref unit);
	}

	/// <summary>
	/// Identical to the other coin adders except it passes true to UpdateTextCoins.
	/// </summary>
	public void AddCoinsRefreshCoinsLabel(double coins, int unit)
	{
		HelperUnits.AddScaled(ref PlayerData.Coins, ref PlayerData.CoinsUnit, coins, unit);
		PlayerData.SaveCoins();
		Singleton<UIGameManager>.Instance.UpdateTextCoins(true);
	}

	/// <summary>
	/// Adds the item's profit to the base pair and rebuilds the real pair, but does not refresh the
	/// UI or re-read the equipment percentage.
	/// </summary>
	public void AddItemWithSenaryBonus(ItemNodeData item)
	{
		items.Add(item);
		float profitPerSec = item.ProfitPerSec;
		int profitPerSecUnit = item.ProfitPerSecUnit;
		// Item profit is a float widened to double here before being combined with the base pair.
		HelperUnits.AddScaled(ref baseProfitPerSec, ref baseProfitPerSecUnit, profitPerSec, profitPerSecUnit);
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		ApplyEarningBonusesSenary(ref realProfitPerSec, ref realProfitPerSecUnit);
	}

	/// <summary>
	/// Finds the first entry with the same Level, removes it and subtracts the argument's profit
	/// from the base pair. If no Level matches, neither the list nor the totals change. The
	/// subtracted amount comes from the argument, not from the entry removed.
	/// </summary>
	public void RemoveItemByLevel(ItemNodeData item)
	{
		for (int i = 0; i < items.Count; i++)
		{
			if (items[i].Level == item.Level)
			{
				items.RemoveAt(i);
				// Reads the current base pair and writes the result back to the same fields
				// through the out parameters.
				HelperUnits.SubtractScaled(baseProfitPerSec, baseProfitPerSecUnit, item.ProfitPerSec, item.ProfitPerSecUnit, out baseProfitPerSec, out baseProfitPerSecUnit);
				realProfitPerSecUnit = baseProfitPerSecUnit;
				realProfitPerSec = baseProfitPerSec;
				// The real pair is reset from the new base before bonuses, so removal is not
				// undone by the old bonus-adjusted value.
				ApplyEarningBonusesSecondary(ref realProfitPerSec, ref realProfitPerSecUnit);
				break;
			}
		}
	}

	/// <summary>
	/// Despite its name this adds to the balance like the other coin methods; it differs only by
	/// passing false to UpdateTextCoins.
	/// </summary>
	public void SetCoins(double coins, int unit)
	{
		HelperUnits.AddScaled(ref PlayerData.Coins, ref PlayerData.CoinsUnit, coins, unit);
		PlayerData.SaveCoins();
		Singleton<UIGameManager>.Instance.UpdateTextCoins(false);
	}

	public void AddCoinsRefreshHud(double coins, int unit)
	{
		HelperUnits.AddScaled(ref PlayerData.Coins, ref PlayerData.CoinsUnit, coins, unit);
		PlayerData.SaveCoins();
		Singleton<UIGameManager>.Instance.UpdateTextCoins();
	}

	public void AddCoinsRefreshTopBar(double coins, int unit)
	{
		HelperUnits.AddScaled(ref PlayerData.Coins, ref PlayerData.CoinsUnit, coins, unit);
		PlayerData.SaveCoins();
		Singleton<UIGameManager>.Instance.UpdateTextCoins();
	}

	public void AddCoinsRefreshCounter(double coins, int unit)
	{
		HelperUnits.AddScaled(ref PlayerData.Coins, ref PlayerData.CoinsUnit, coins, unit);
		PlayerData.SaveCoins();
		Singleton<UIGameManager>.Instance.UpdateTextCoins();
	}

	public void AddCoinsShowTopBar(double coins, int unit)
	{
		HelperUnits.AddScaled(ref PlayerData.Coins, ref PlayerData.CoinsUnit, coins, unit);
		PlayerData.SaveCoins();
		Singleton<UIGameManager>.Instance.UpdateTextCoins();
	}

	/// <summary>
	/// Used by RegisterData, UnRegisterData and OnUpdateEarningCoins; same formula as the other
	/// bonus variants.
	/// </summary>
	public void GetRealEarning(ref double value, ref int unit)
	{
		value += value * earningPercent;
		value += value * AudioSettings.ScaleFactor;
		HelperUnits.ScaleDownMantissa(ref value, ref unit);
	}

	/// <summary>
	/// Same as AddItemWithSecondaryBonus.
	/// </summary>
	public void AddItemForSecondaryBonus(ItemNodeData item)
	{
		items.Add(item);
		float profitPerSec = item.ProfitPerSec;
		int profitPerSecUnit = item.ProfitPerSecUnit;
		HelperUnits.AddScaled(ref baseProfitPerSec, ref baseProfitPerSecUnit, profitPerSec, profitPerSecUnit);
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		ApplyEarningBonusesSecondary(ref realProfitPerSec, ref realProfitPerSecUnit);
	}

	public void ApplyEarningBonusesSecondary(ref double value, ref int unit)
	{
		value += value * earningPercent;
		value += value * AudioSettings.ScaleFactor;
		HelperUnits.ScaleDownMantissa(ref value, ref unit);
	}

	public void ApplyEarningBonusesQuaternary(ref double value, ref int unit)
	{
		value += value * earningPercent;
		value += value * AudioSettings.ScaleFactor;
		HelperUnits.ScaleDownMantissa(ref value, ref unit);
	}

	public void ApplyEarningBonusesQuinary(ref double value, ref int unit)
	{
		value += value * earningPercent;
		value += value * AudioSettings.ScaleFactor;
		HelperUnits.ScaleDownMantissa(ref value, ref unit);
	}

	public void ApplyEarningBonusesTertiary(ref double value, ref int unit)
	{
		value += value * earningPercent;
		value += value * AudioSettings.ScaleFactor;
		HelperUnits.ScaleDownMantissa(ref value, ref unit);
	}

	public void ApplyEarningBonusesSenary(ref double value, ref int unit)
	{
		value += value * earningPercent;
		value += value * AudioSettings.ScaleFactor;
		HelperUnits.ScaleDownMantissa(ref value, ref unit);
	}

	/// <summary>
	/// Forwards to AddCoinsShowTopBar.
	/// </summary>
	public void ForwardAddCoinsShowHud(double value, int unit)
	{
		AddCoinsShowTopBar(value, unit);
	}

	public void ForwardSetCoinsValue(double value, int unit)
	{
		SetCoins(value, unit);
	}

	/// <summary>
	/// Forwards to SetCoins, so it adds to the balance rather than replacing it.
	/// </summary>
	public void UpdateEarning(double value, int unit)
	{
		SetCoins(value, unit);
	}

	public void ForwardAddCoinsNotify(double value, int unit)
	{
		AddCoinsRefreshHud(value, unit);
	}

	/// <summary>
	/// Registers an item in the list and base total, then rebuilds the real pair; registering the
	/// same item twice counts its profit twice.
	/// </summary>
	public void RegisterData(ItemNodeData item)
	{
		items.Add(item);
		float profitPerSec = item.ProfitPerSec;
		int profitPerSecUnit = item.ProfitPerSecUnit;
		HelperUnits.AddScaled(ref baseProfitPerSec, ref baseProfitPerSecUnit, profitPerSec, profitPerSecUnit);
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		GetRealEarning(ref realProfitPerSec, ref realProfitPerSecUnit);
	}

	public void AddItemWithTertiaryBonus(ItemNodeData item)
	{
		items.Add(item);
		float profitPerSec = item.ProfitPerSec;
		int profitPerSecUnit = item.ProfitPerSecUnit;
		HelperUnits.AddScaled(ref baseProfitPerSec, ref baseProfitPerSecUnit, profitPerSec, profitPerSecUnit);
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		ApplyEarningBonusesTertiary(ref realProfitPerSec, ref realProfitPerSecUnit);
	}

	public void AddItemWithPrimaryBonus(ItemNodeData item)
	{
		items.Add(item);
		float profitPerSec = item.ProfitPerSec;
		int profitPerSecUnit = item.ProfitPerSecUnit;
		HelperUnits.AddScaled(ref baseProfitPerSec, ref baseProfitPerSecUnit, profitPerSec, profitPerSecUnit);
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		ApplyEarningBonusesPrimary(ref realProfitPerSec, ref realProfitPerSecUnit);
	}

	public void AddItemWithSecondaryBonus(ItemNodeData item)
	{
		items.Add(item);
		float profitPerSec = item.ProfitPerSec;
		int profitPerSecUnit = item.ProfitPerSecUnit;
		HelperUnits.AddScaled(ref baseProfitPerSec, ref baseProfitPerSecUnit, profitPerSec, profitPerSecUnit);
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		ApplyEarningBonusesSecondary(ref realProfitPerSec, ref realProfitPerSecUnit);
	}

	public void AddItemWithRealEarning(ItemNodeData item)
	{
		items.Add(item);
		float profitPerSec = item.ProfitPerSec;
		int profitPerSecUnit = item.ProfitPerSecUnit;
		HelperUnits.AddScaled(ref baseProfitPerSec, ref baseProfitPerSecUnit, profitPerSec, profitPerSecUnit);
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		GetRealEarning(ref realProfitPerSec, ref realProfitPerSecUnit);
	}

	/// <summary>
	/// Counterpart to RegisterData, matching on Level as RemoveItemByLevel does; removes at most
	/// one entry per call.
	/// </summary>
	public void UnRegisterData(ItemNodeData item)
	{
		for (int i = 0; i < items.Count; i++)
		{
			if (items[i].Level == item.Level)
			{
				items.RemoveAt(i);
				HelperUnits.SubtractScaled(baseProfitPerSec, baseProfitPerSecUnit, item.ProfitPerSec, item.ProfitPerSecUnit, out baseProfitPerSec, out baseProfitPerSecUnit);
				realProfitPerSecUnit = baseProfitPerSecUnit;
				realProfitPerSec = baseProfitPerSec;
				GetRealEarning(ref realProfitPerSec, ref realProfitPerSecUnit);
				break;
			}
		}
	}

	/// <summary>
	/// First-pass refresh for the SpeedUp subscription, using the Primary bonus variant.
	/// </summary>
	private void RefreshDiscountProfit(object data)
	{
		earningPercent = Singleton<EquipmentManager>.InstanceAwake().GetPercents(EquipmentKeys.AbilityKind.IncreaseEarnCoins);
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		ApplyEarningBonusesPrimary(ref realProfitPerSec, ref realProfitPerSecUnit);
		if (UIGameManager.Instance != null)
		{
			Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
		}
	}

	/// <summary>
	/// Same rebuild as the other handlers, using the Quinary bonus variant.
	/// </summary>
	private void OnAdLoadingCompleted(object data)
	{
		earningPercent = Singleton<EquipmentManager>.InstanceAwake().GetPercents(EquipmentKeys.AbilityKind.IncreaseEarnCoins);
		realProfitPerSecUnit = baseProfitPerSecUnit;
		realProfitPerSec = baseProfitPerSec;
		ApplyEarningBonusesQuinary(ref realProfitPerSec, ref realProfitPerSecUnit);
		if (UIGameManager.Instance != null)
		{
			Singleton<UIGameManager>.Instance.UpdateTextProfitPerSec();
		}
	}

	private void UnsubscribeSpeedUp()
	{
		// A new delegate built from the same method and target compares equal to the one added, so
		// this removes the SpeedUp listener.
		EventBus.RemoveListener(this, GameEvents.GameEventType.SpeedUp, new Action<object>(RefreshDiscountOffline));
	}

	/// <summary>
	/// Returns the cached real unit; the Snapshot, Current, Stored and Cached variants below all
	/// return the same cached fields.
	/// </summary>
	public int ProfitPerSecUnitValue()
	{
		return realProfitPerSecUnit;
	}

	public double ProfitPerSecValue()
	{
		return realProfitPerSec;
	}

	public double ProfitPerSecSnapshot()
	{
		return realProfitPerSec;
	}

	public int ProfitPerSecUnitSnapshot()
	{
		return realProfitPerSecUnit;
	}

	public int ProfitPerSecUnitCurrent()
	{
		return realProfitPerSecUnit;
	}

	public double ProfitPerSecCurrent()
	{
		return realProfitPerSec;
	}

	public int ProfitPerSecUnitStored()
	{
		return realProfitPerSecUnit;
	}

	public int ProfitPerSecUnitCached()
	{
		return realProfitPerSecUnit;
	}

	public double ProfitPerSecCached()
	{
		return realProfitPerSec;
	}
}
