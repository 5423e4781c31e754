/*
 * Holds the player's saved state in static fields and copies it to and from Unity PlayerPrefs.
 * Load runs before the first scene. It reads each value from its key with a default, rebuilds the
 * shop and tutorial lists and the per-layer speed-up table, and then loads the XML config tables.
 * After that, game code changes the fields and calls the matching Save method to write them back.
 * Many keys contain LastLoginFactoryId, so that id decides which factory's slot is read and
 * written. Coins, Coca and the three cash values each keep a last-saved copy and skip the write
 * when their test finds no change.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class PlayerData
{
	/// <summary>
	/// Saved as an invariant-culture string together with CoinsUnit as a separate int, and both are
	/// written only by SaveCoins or SaveCoinsWithTolerance.
	/// </summary>
	public static double								Coins;

	public static int									CoinsUnit ;

	public static double								Coca;

	public static int									CocaUnit ;

	/// <summary>
	/// Cash and IdleCash are stored under keys that end in LastLoginFactoryId, so each factory
	/// keeps its own amount. SuperCash uses fixed keys that all factories share.
	/// </summary>
	public static BigNumber								Cash;

	public static BigNumber								IdleCash;

	public static BigNumber								SuperCash;

	public static int									Diamonds;

	public static int									Level;

	public static int									LevelUnlocked;

	public static int									PlayTime;

	public static int									TotalMultiRewardTime;

	public static int									Exp;

	public static int									SpinTurns;

	/// <summary>
	/// These timestamp strings are stored exactly as given. When no key exists, Load fills them
	/// from HelperUnits at load time.
	/// </summary>
	public static string								TimeOnline;

	public static string								TimeSpin;

	public static string								FreeDiamondAdTime;

	public static string								FreeCashTime;

	public static string								AppearBonus;

	public static string								MultiRewardCoins;

	public static string								Language;

	/// <summary>
	/// Renaming any of these key strings leaves data saved under the old name unread, and Load then
	/// falls back to that value's default.
	/// </summary>
	private const string								CoinsKey = "PlayerCoins";

	private const string								CoinsUnitKey = "PlayerCoinsUnit";

	private const string								LevelKey = "PlayerLevel";

	private const string								DiamondsKey = "PlayerDiamonds";

	private const string								CocaKey = "PlayerCoca";

	private const string								CocaUnitKey = "PlayerCocaUnit";

	private const string								ExpKey = "PlayerExp";

	private const string								TimeKey = "PlayerTime";

	private const string								TimeOnlineKey = "PlayerTimeOnline";

	private const string								TimeSpinKey = "PlayerTimeSpin";

	private const string								SpinTurnsKey = "PlayerNumberTurnSpin";

	private const string								FreeDiamondAdTimeKey = "PlayerTimeWatchAdsFreeDiamonds";

	private const string								FreeCashTimeKey = "PllayerTimeGetFreeCash";

	private const string								AppearBonusKey = "PlayerAppearBonus";

	private const string								MultiRewardCoinsKey = "PlayerMultiRewardCoins";

	private const string								TotalMultiRewardTimeKey = "PlayerTotalTimeMultiRewardCoins";

	private const string								LevelUnlockedKey = "PlayerLevelUnlocked";

	/// <summary>
	/// Row and column fill the placeholders, so row 2, column 5 gives the key "ItemMoving-2-5".
	/// </summary>
	private const string								ItemMovingKeyFormat = "ItemMoving-{0}-{1}";

	private const string								ItemStaticKeyFormat = "ItemStatic-{0}-{1}";

	private const string								TotalItemMovingKey = "PlayerTotalItemMoving";

	private const string								ShopBuyTimeKeyFormat = "ShopBuyTimeItem-{0}";

	private const string								ShopTotalBuyTimeSavedKey = "ShopTotalBuyTimeSaved";

	private const string								TutorialKeyFormat = "TutorialId-{0}";

	private const string								LanguageKey = "PlayerLanguage";

	private const string								FactoryCountKey = "PlayerFactoryCount";

	/// <summary>
	/// The Coins and Coca savers inside this may write nothing when their change test fails.
	/// SaveAllSpeedUps needs a SpeedUpByLayer entry for every layer up to WorkMaxLayer.
	/// </summary>
	public static void									SaveAll()
	{
		PlayerData.SaveCoins();
		PlayerData.SaveLevelUnlocked();
		PlayerData.SaveDiamonds();
		PlayerData.SaveCoca();
		PlayerData.SaveLevel();
		PlayerData.SaveTime();
		PlayerData.SaveExp();
		PlayerData.SaveAllSpeedUps();
	}

	public static void									SaveLevelUnlocked()
	{
		PlayerPrefs.SetInt(PlayerData.LevelUnlockedKey, PlayerData.LevelUnlocked);
	}

	public static void									SaveExp()
	{
		PlayerPrefs.SetInt(PlayerData.ExpKey, PlayerData.Exp);
	}

	public static void									SaveDiamonds()
	{
		PlayerPrefs.SetInt(PlayerData.DiamondsKey, PlayerData.Diamonds);
	}

	public static void									SaveTime()
	{
		PlayerPrefs.SetInt(PlayerData.TimeKey, PlayerData.PlayTime);
	}

	public static void									SaveCoins()
	{
		// Only the integer parts are compared. Going from 10.2 to 10.8 gives 10 on both sides and
		// writes nothing, while going from 10.8 to 11.1 writes the full double.
		if ((int)PlayerData.lastCoinsSaved != (int)PlayerData.Coins)
		{
			PlayerPrefs.SetString(PlayerData.CoinsKey, PlayerData.Coins.ToString(CultureInfo.InvariantCulture));
			PlayerData.lastCoinsSaved = PlayerData.Coins;
		}
		// The unit is checked on its own, so a unit change is saved even when the amount's integer
		// part is unchanged.
		if (PlayerData.lastCoinsUnitSaved != PlayerData.CoinsUnit)
		{
			PlayerPrefs.SetInt(PlayerData.CoinsUnitKey, PlayerData.CoinsUnit);
			PlayerData.lastCoinsUnitSaved = PlayerData.CoinsUnit;
		}
	}

	public static void									SaveCoinsWithTolerance()
	{
		// A change of 0.001 or more triggers the write. With last 10.2 and current 10.8 the
		// difference is 0.6, so this saves where SaveCoins would not.
		if (Math.Abs(PlayerData.lastCoinsSaved - PlayerData.Coins) >= 0.001)
		{
			PlayerPrefs.SetString(PlayerData.CoinsKey, PlayerData.Coins.ToString(CultureInfo.InvariantCulture));
			PlayerData.lastCoinsSaved = PlayerData.Coins;
		}
		if (PlayerData.lastCoinsUnitSaved != PlayerData.CoinsUnit)
		{
			PlayerPrefs.SetInt(PlayerData.CoinsUnitKey, PlayerData.CoinsUnit);
			PlayerData.lastCoinsUnitSaved = PlayerData.CoinsUnit;
		}
	}

	public static void									SaveCoca()
	{
		if ((int)PlayerData.lastCocaSaved != (int)PlayerData.Coca)
		{
			PlayerPrefs.SetString(PlayerData.CocaKey, PlayerData.Coca.ToString(CultureInfo.InvariantCulture));
			PlayerData.lastCocaSaved = PlayerData.Coca;
		}
		if (PlayerData.lastCocaUnitSaved != PlayerData.CocaUnit)
		{
			PlayerPrefs.SetInt(PlayerData.CocaUnitKey, PlayerData.CocaUnit);
			PlayerData.lastCocaUnitSaved = PlayerData.CocaUnit;
		}
		// The log runs on every call, whether or not anything was written.
		UnityEngine.Debug.Log("SaveCoca=> _LastCocaSaved:" + PlayerData.lastCocaSaved + " _LastCocaUnitSaved:" + PlayerData.lastCocaUnitSaved);
	}

	public static void									SaveLevel()
	{
		PlayerPrefs.SetInt(PlayerData.LevelKey, PlayerData.Level);
	}

	public static void									SaveTotalItemMoving(int																value)
	{
		PlayerPrefs.SetInt(PlayerData.TotalItemMovingKey, value);
	}

	public static int									GetTotalItemMoving()
	{
		return PlayerPrefs.GetInt(PlayerData.TotalItemMovingKey, 0);
	}

	public static void									SaveItemMoving(int																itemId,
		int																row,
		int																column)
	{
		// The key holds the cell position and the stored value is the item id.
		PlayerPrefs.SetInt(string.Format(PlayerData.ItemMovingKeyFormat, row.ToString(), column.ToString()), itemId);
	}

	public static int									GetItemMoving(int																row,
		int																column)
	{
		// -1 is returned when the cell has no key, so an empty cell is not confused with a stored
		// id of 0.
		return PlayerPrefs.GetInt(string.Format(PlayerData.ItemMovingKeyFormat, row.ToString(), column.ToString()), -1);
	}

	public static void									SaveItemStatic(int																itemId,
		int																row,
		int																column)
	{
		PlayerPrefs.SetInt(string.Format(PlayerData.ItemStaticKeyFormat, row.ToString(), column.ToString()), itemId);
	}

	public static int									GetItemStatic(int																row,
		int																column)
	{
		return PlayerPrefs.GetInt(string.Format(PlayerData.ItemStaticKeyFormat, row.ToString(), column.ToString()), -1);
	}

	public static void									SaveShopBuyTime(int																itemIndex,
		int																buyTime)
	{
		// Example: with 2 entries and itemIndex 4, the loop adds zeros at indices 2 and 3, buyTime
		// goes in at 4, and the count key becomes 5. Indices 2 and 3 get no key of their own, and
		// Load reads them back as 0.
		if (itemIndex < PlayerData.shopBuyTimes.Count)
		{
			PlayerData.shopBuyTimes[itemIndex] = buyTime;
		}
		else
		{
			for (int i = PlayerData.shopBuyTimes.Count; i < itemIndex; i++)
			{
				PlayerData.shopBuyTimes.Add(0);
			}
			PlayerData.shopBuyTimes.Add(buyTime);
			// The count key changes only when the list grows. Load reads exactly this many index
			// keys.
			PlayerPrefs.SetInt(PlayerData.ShopTotalBuyTimeSavedKey, PlayerData.shopBuyTimes.Count);
		}
		// The per-index key is written on both branches, so memory and PlayerPrefs agree
		// afterwards.
		PlayerPrefs.SetInt(string.Format(PlayerData.ShopBuyTimeKeyFormat, itemIndex.ToString()), buyTime);
	}

	public static int									GetShopBuyTime(int																itemIndex)
	{
		// An index past the end returns 0. A negative index passes this test and makes the list
		// indexer throw ArgumentOutOfRangeException.
		if (itemIndex < PlayerData.shopBuyTimes.Count)
		{
			return PlayerData.shopBuyTimes[itemIndex];
		}
		return 0;
	}

	public static void									SaveTimeOnline()
	{
		PlayerPrefs.SetString(PlayerData.TimeOnlineKey, PlayerData.TimeOnline);
	}

	public static void									SaveTimeSpin()
	{
		PlayerPrefs.SetString(PlayerData.TimeSpinKey, PlayerData.TimeSpin);
	}

	public static void									SaveSpinTurns()
	{
		PlayerPrefs.SetInt(PlayerData.SpinTurnsKey, PlayerData.SpinTurns);
	}

	public static bool									IsTutorialDone(TutorialSteps.TutorialStep													step)
	{
		// The step's int value must be below TutorialSteps.GetStepCount(), because Load sized the
		// list to that count. Any larger value throws.
		return PlayerData.tutorialStates[(int)step] == 1;
	}

	public static void									SetTutorialDone(TutorialSteps.TutorialStep													step,
		bool																		done)
	{
		// The in-memory list and the PlayerPrefs key are updated together, each holding 1 for done
		// and 0 for not done.
		PlayerData.tutorialStates[(int)step] = ((!done) ? 0 : 1);
		PlayerPrefs.SetInt(string.Format(PlayerData.TutorialKeyFormat, ((int)step).ToString()), (!done) ? 0 : 1);
	}

	public static void									SaveFreeDiamondAdTime()
	{
		PlayerPrefs.SetString(PlayerData.FreeDiamondAdTimeKey, PlayerData.FreeDiamondAdTime);
	}

	public static void									SaveFreeCashTime()
	{
		PlayerPrefs.SetString(PlayerData.FreeCashTimeKey, PlayerData.FreeCashTime);
	}

	public static void									SaveAppearBonus()
	{
		PlayerPrefs.SetString(PlayerData.AppearBonusKey, PlayerData.AppearBonus);
	}

	public static void									SaveMultiRewardCoins()
	{
		PlayerPrefs.SetString(PlayerData.MultiRewardCoinsKey, PlayerData.MultiRewardCoins);
	}

	public static void									SaveTotalMultiRewardTime()
	{
		PlayerPrefs.SetInt(PlayerData.TotalMultiRewardTimeKey, PlayerData.TotalMultiRewardTime);
	}

	public static void									SaveLanguage()
	{
		PlayerPrefs.SetString(PlayerData.LanguageKey, PlayerData.Language);
	}

	public static void									SaveWorkMaxLayer()
	{
		// The key built here is identical to WorkMaxLayerKeyFormat, which Load reads. It is saved
		// under whichever factory id is current.
		PlayerPrefs.SetInt("WorkMaxLayer-" + PlayerData.LastLoginFactoryId, PlayerData.WorkMaxLayer);
	}

	public static void									SaveLastLoginFactoryId()
	{
		// Load reads this id first and uses it to choose which factory's keys to load, so
		// switching factory persists only after this call.
		PlayerPrefs.SetInt("LastLoginFactoryID", PlayerData.LastLoginFactoryId);
	}

	public static void									SaveWorkItemId(int																workItemId,
		int																layer)
	{
		// For factory 3 and layer 2 this gives the key "WorkItemID-3-2".
		PlayerPrefs.SetInt(string.Format("WorkItemID-{0}-{1}", PlayerData.LastLoginFactoryId.ToString(), layer.ToString()), workItemId);
	}

	public static int									GetWorkItemId(int																layer)
	{
		// 10010 is returned when nothing has been saved for this layer in the current factory.
		return PlayerPrefs.GetInt(string.Format("WorkItemID-{0}-{1}", PlayerData.LastLoginFactoryId.ToString(), layer.ToString()), 10010);
	}

	public static void									SaveWorkItemLevel(int																level,
		int																layer)
	{
		PlayerPrefs.SetInt(string.Format("WorkItemLevel-{0}-{1}", PlayerData.LastLoginFactoryId.ToString(), layer.ToString()), level);
	}

	public static int									GetWorkItemLevel(int																layer)
	{
		// An unsaved layer reads as level 1.
		return PlayerPrefs.GetInt(string.Format("WorkItemLevel-{0}-{1}", PlayerData.LastLoginFactoryId.ToString(), layer.ToString()), 1);
	}

	public static void									SaveWorkItemIsSale(int																isSale,
		int																layer)
	{
		PlayerPrefs.SetInt(string.Format("WorkItemIsSale-{0}-{1}", PlayerData.LastLoginFactoryId.ToString(), layer.ToString()), isSale);
	}

	public static int									GetWorkItemIsSale(int																layer)
	{
		return PlayerPrefs.GetInt(string.Format("WorkItemIsSale-{0}-{1}", PlayerData.LastLoginFactoryId.ToString(), layer.ToString()), 0);
	}

	public static void									SaveCash()
	{
		// Writes happen only when IsEqualTruncated reports a difference from the last saved value.
		// The two parts go to two separate keys.
		if (!PlayerData.lastCashSaved.IsEqualTruncated(PlayerData.Cash))
		{
			// The mantissa is cast to float, so only about seven significant digits survive a save
			// and load. For example, 1.23456789 reads back near 1.234568.
			PlayerPrefs.SetFloat(string.Format("PlayerCash_{0}", PlayerData.LastLoginFactoryId), (float)PlayerData.Cash.Mantissa);
			PlayerPrefs.SetInt(string.Format("PlayerCashUnit_{0}", PlayerData.LastLoginFactoryId), PlayerData.Cash.Exponent);
			// Both parts are copied into the last-saved value, so the next call compares against
			// exactly what was written.
			PlayerData.lastCashSaved.Mantissa = PlayerData.Cash.Mantissa;
			PlayerData.lastCashSaved.Exponent = PlayerData.Cash.Exponent;
		}
	}

	public static void									SaveIdleCash()
	{
		if (!PlayerData.lastIdleCashSaved.IsEqualTruncated(PlayerData.IdleCash))
		{
			PlayerPrefs.SetFloat(string.Format("PlayerIdleCash_{0}", PlayerData.LastLoginFactoryId), (float)PlayerData.IdleCash.Mantissa);
			PlayerPrefs.SetInt(string.Format("PlayerIdleCashUnit_{0}", PlayerData.LastLoginFactoryId), PlayerData.IdleCash.Exponent);
			PlayerData.lastIdleCashSaved.Mantissa = PlayerData.IdleCash.Mantissa;
			PlayerData.lastIdleCashSaved.Exponent = PlayerData.IdleCash.Exponent;
		}
	}

	public static void									SaveSuperCash()
	{
		if (!PlayerData.lastSuperCashSaved.IsEqualTruncated(PlayerData.SuperCash))
		{
			// These keys carry no factory id, unlike Cash and IdleCash.
			PlayerPrefs.SetFloat("PlayerSuperCash", (float)PlayerData.SuperCash.Mantissa);
			PlayerPrefs.SetInt("PlayerSuperCashUnit", PlayerData.SuperCash.Exponent);
			PlayerData.lastSuperCashSaved.Mantissa = PlayerData.SuperCash.Mantissa;
			PlayerData.lastSuperCashSaved.Exponent = PlayerData.SuperCash.Exponent;
		}
	}

	public static void									SaveWorkItemQuality(int																quality,
		int																workItemId)
	{
		// The key uses only the work item id, so the quality is shared across factories.
		PlayerPrefs.SetInt(string.Format("WorkItemQuity-{0}", workItemId.ToString()), quality);
	}

	public static int									GetWorkItemQuality(int																workItemId)
	{
		return PlayerPrefs.GetInt(string.Format("WorkItemQuity-{0}", workItemId.ToString()), 0);
	}

	public static int									GetUnlockItem(int																itemId)
	{
		// Returns 0 for an item whose key was never set.
		return PlayerPrefs.GetInt(string.Format("ItemUnlock_{0}", itemId.ToString()), 0);
	}

	public static void									SetUnlockItem(int																itemId,
		int																value)
	{
		PlayerPrefs.SetInt(string.Format("ItemUnlock_{0}", itemId.ToString()), value);
	}

	public static void									SaveTransportLevel()
	{
		// Keyed by the current factory id, which matches the key Load reads into TransportLevel.
		PlayerPrefs.SetInt(string.Format("TransportLevel-{0}", PlayerData.LastLoginFactoryId), PlayerData.TransportLevel);
	}

	public static void									SaveMarketLevel()
	{
		PlayerPrefs.SetInt(string.Format("MarketLevel-{0}", PlayerData.LastLoginFactoryId), PlayerData.MarketLevel);
	}

	public static int									GetLvTimeChange(int																index,
		int																layer)
	{
		// Keyed by index and layer only, with no factory id. Returns 1 when the key is unset.
		return PlayerPrefs.GetInt(string.Format("LvTimeChange_{0}_{1}", index.ToString(), layer.ToString()), 1);
	}

	public static void									SaveLvTimeChange(int																index,
		int																layer,
		int																value)
	{
		PlayerPrefs.SetInt(string.Format("LvTimeChange_{0}_{1}", index.ToString(), layer.ToString()), value);
	}

	public static BigNumber										GetWorkItemCash(int																layer)
	{
		// The mantissa and exponent come from two keys. With neither saved, the result is mantissa
		// 0 and exponent 0.
		float mantissa = PlayerPrefs.GetFloat(string.Format("WorkItemCash_{0}_{1}", PlayerData.LastLoginFactoryId, layer), 0f);
		int exponent = PlayerPrefs.GetInt(string.Format("WorkItemCashUnit_{0}_{1}", PlayerData.LastLoginFactoryId, layer), 0);
		return new BigNumber((double)mantissa, exponent);
	}

	public static void									SaveWorkItemCash(int																layer,
		double																mantissa,
		int																exponent)
	{
		// The mantissa is narrowed to float on save, so GetWorkItemCash may return a value that
		// differs in the low digits.
		PlayerPrefs.SetFloat(string.Format("WorkItemCash_{0}_{1}", PlayerData.LastLoginFactoryId, layer), (float)mantissa);
		PlayerPrefs.SetInt(string.Format("WorkItemCashUnit_{0}_{1}", PlayerData.LastLoginFactoryId, layer), exponent);
	}

	public static BigNumber								GetWorkItemMateria(int																layer)
	{
		float mantissa = PlayerPrefs.GetFloat(string.Format("WorkItemMateria_{0}_{1}", PlayerData.LastLoginFactoryId, layer), 0f);
		int exponent = PlayerPrefs.GetInt(string.Format("WorkItemMateriaUnit_{0}_{1}", PlayerData.LastLoginFactoryId, layer), 0);
		return new BigNumber((double)mantissa, exponent);
	}

	public static void									SaveWorkItemMateria(int																layer,
		double																mantissa,
		int																exponent)
	{
		// Uses the same float-and-int split as SaveWorkItemCash, under the materia keys.
		PlayerPrefs.SetFloat(string.Format("WorkItemMateria_{0}_{1}", PlayerData.LastLoginFactoryId, layer), (float)mantissa);
		PlayerPrefs.SetInt(string.Format("WorkItemMateriaUnit_{0}_{1}", PlayerData.LastLoginFactoryId, layer), exponent);
	}

	public static void									SaveFirstInstallFlag()
	{
		PlayerPrefs.SetInt("KeyFirstIntallGame", PlayerData.FirstInstallFlag);
	}

	public static BigNumber							GetExpendMaterial(int																layer,
		int																materialIndex)
	{
		// For factory 3, layer 2 and material 1 this reads "ExpendMetrialCount_3_2_1" and the
		// matching Unit key.
		float mantissa = PlayerPrefs.GetFloat(string.Format("ExpendMetrialCount_{0}_{1}_{2}", PlayerData.LastLoginFactoryId, layer, materialIndex), 0f);
		int exponent = PlayerPrefs.GetInt(string.Format("ExpendMetrialUnit_{0}_{1}_{2}", PlayerData.LastLoginFactoryId, layer, materialIndex), 0);
		return new BigNumber((double)mantissa, exponent);
	}

	public static void									SaveExpendMaterial(int																layer,
		int																materialIndex,
		double															mantissa,
		int																exponent)
	{
		PlayerPrefs.SetFloat(string.Format("ExpendMetrialCount_{0}_{1}_{2}", PlayerData.LastLoginFactoryId, layer, materialIndex), (float)mantissa);
		PlayerPrefs.SetInt(string.Format("ExpendMetrialUnit_{0}_{1}_{2}", PlayerData.LastLoginFactoryId, layer, materialIndex), exponent);
	}

	public static WorkerSpeedUpState LoadSpeedUp(int worker, int layer)
	{
		// Each field has its own key, ending in "state", "cdTime" or "speedTime". Missing keys
		// produce state 0 and zero times.
		int state = PlayerPrefs.GetInt(string.Format("WorkerSpeedUpState_{0}_{1}_{2}", worker, layer, "state"), 0);
		float cdTime = PlayerPrefs.GetFloat(string.Format("WorkerSpeedUpState_{0}_{1}_{2}", worker, layer, "cdTime"), 0);
		float speedTime = PlayerPrefs.GetFloat(string.Format("WorkerSpeedUpState_{0}_{1}_{2}", worker, layer, "speedTime"),0);

		WorkerSpeedUpState status = new WorkerSpeedUpState(worker, layer, state, cdTime, speedTime);
		return status;
	}

	public static void SaveSpeedUp(WorkerSpeedUpState status)
	{
		// Writes the same three keys that LoadSpeedUp reads, taking the worker and layer from the
		// status itself.
		PlayerPrefs.SetInt(string.Format("WorkerSpeedUpState_{0}_{1}_{2}",status.worker, status.layer, "state"), status.state);
		PlayerPrefs.SetFloat(string.Format("WorkerSpeedUpState_{0}_{1}_{2}", status.worker, status.layer, "cdTime"), status.cdTime);
		PlayerPrefs.SetFloat(string.Format("WorkerSpeedUpState_{0}_{1}_{2}", status.worker, status.layer, "speedTime"), status.speedTime);
	}

	public static void									SaveAllSpeedUps()
	{
			// Worker ids 1 and 2 at layer 0 are the two global slots that Load fills.
			SaveSpeedUp(PrimarySpeedUp);
			SaveSpeedUp(SecondarySpeedUp);
		// Layers run from 1 to WorkMaxLayer inclusive. If WorkMaxLayer rises after Load, an entry
		// must be added to SpeedUpByLayer first, or the indexer throws KeyNotFoundException.
		for (int i = 1; i <= WorkMaxLayer; i++)
		{
			SaveSpeedUp(PlayerData.SpeedUpByLayer[i]);
		}

	}

	/// <summary>
	/// Load replaces this with the table returned by WorkItemCostConfigData.
	/// </summary>
	public static System.Collections.Generic.Dictionary<int, WorkItemCostEntry> WorkItemCostData = new System.Collections.Generic.Dictionary<int, WorkItemCostEntry>();

	public static System.Collections.Generic.Dictionary<int, ItemRecipe> ItemData = new System.Collections.Generic.Dictionary<int, ItemRecipe>();

	public static Dictionary<int, ProductData> ProductData = new Dictionary<int, ProductData>();

	/// <summary>
	/// Indexed by shop item index. It is null until Load creates it.
	/// </summary>
	private static List<int> shopBuyTimes;

	/// <summary>
	/// Holds one 0 or 1 entry per tutorial step, in step order.
	/// </summary>
	private static List<int> tutorialStates;

	/// <summary>
	/// Load seeds these last-saved copies with the loaded values, so the first save writes only
	/// after a real change.
	/// </summary>
	private static double lastCoinsSaved;

	private static int lastCoinsUnitSaved;

	private static double lastCocaSaved;

	private static int lastCocaUnitSaved;

	/// <summary>
	/// Read per factory in Load. It sets the range of layers in the speed-up loops.
	/// </summary>
	public static int WorkMaxLayer;

	/// <summary>
	/// Every per-factory key is built from this id, so changing it redirects all later per-factory
	/// reads and writes.
	/// </summary>
	public static int LastLoginFactoryId;

	public static int TransportLevel;

	public static int MarketLevel;

    /// <summary>
    /// Keyed by layer, from 1 to WorkMaxLayer, and each entry uses worker id 0.
    /// </summary>
    public static Dictionary<int,WorkerSpeedUpState> SpeedUpByLayer = new Dictionary<int, WorkerSpeedUpState>();

    public static int FirstInstallFlag;

	private const string WorkMaxLayerKeyFormat = "WorkMaxLayer-{0}";

	private const string TransportLevelKeyFormat = "TransportLevel-{0}";

	private const string MarketLevelKeyFormat = "MarketLevel-{0}";

	private const string LastLoginFactoryKey = "LastLoginFactoryID";

	private const string WorkItemLevelKeyFormat = "WorkItemLevel-{0}-{1}";

	private const string WorkItemIdKeyFormat = "WorkItemID-{0}-{1}";

	private const string WorkItemIsSaleKeyFormat = "WorkItemIsSale-{0}-{1}";

	private const string WorkItemQualityKeyFormat = "WorkItemQuity-{0}";

	private const string CashKeyFormat = "PlayerCash_{0}";

	private const string CashUnitKeyFormat = "PlayerCashUnit_{0}";

	private const string IdleCashKeyFormat = "PlayerIdleCash_{0}";

	private const string IdleCashUnitKeyFormat = "PlayerIdleCashUnit_{0}";

	private const string SuperCashKey = "PlayerSuperCash";

	private const string SuperCashUnitKey = "PlayerSuperCashUnit";

	private const string ItemUnlockKeyFormat = "ItemUnlock_{0}";

	private const string LvTimeChangeKeyFormat = "LvTimeChange_{0}_{1}";

	private const string WorkItemCashKeyFormat = "WorkItemCash_{0}_{1}";

	private const string WorkItemCashUnitKeyFormat = "WorkItemCashUnit_{0}_{1}";

	private const string WorkItemMateriaKeyFormat = "WorkItemMateria_{0}_{1}";

	private const string WorkItemMateriaUnitKeyFormat = "WorkItemMateriaUnit_{0}_{1}";

	private const string FirstInstallKey = "KeyFirstIntallGame";

	private const string ExpendMaterialCountKeyFormat = "ExpendMetrialCount_{0}_{1}_{2}";

	private const string ExpendMaterialUnitKeyFormat = "ExpendMetrialUnit_{0}_{1}_{2}";

	/// <summary>
	/// Each get reads PlayerPrefs directly and no cached copy is kept. The flag is stored as the
	/// int 1 or 0.
	/// </summary>
	public static bool									RemoveAds
	{
		get
		{
			return PlayerPrefs.GetInt("RemoveAds", 0) == 1;
		}
		set
		{
			PlayerPrefs.SetInt("RemoveAds", (!value) ? 0 : 1);
		}
	}

	/// <summary>
	/// These hold the values as last written to PlayerPrefs and are compared by the cash savers.
	/// </summary>
	private static BigNumber							lastCashSaved;

	private static BigNumber							lastIdleCashSaved;

	private static BigNumber							lastSuperCashSaved;

	/// <summary>
	/// Loaded with worker 1 at layer 0. SecondarySpeedUp below uses worker 2 at layer 0.
	/// </summary>
	public static WorkerSpeedUpState PrimarySpeedUp;

	public static WorkerSpeedUpState SecondarySpeedUp;


	private const string SpeedUpKeyFormat = "WorkerSpeedUpState_{0}_{1}_{2}";

	/// <summary>
	/// Unity runs this before the first scene loads, so the other methods can use the fields from
	/// the start of play.
	/// </summary>
	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
	public static void									Load()
	{
		// The value is stored as a string so the full double survives, since PlayerPrefs has no
		// double. ToString and double.Parse both use the invariant culture, so a save reads the same
		// whatever the device's locale. A stored string that does not parse throws FormatException
		// here.
		PlayerData.Coins = double.Parse(PlayerPrefs.GetString(PlayerData.CoinsKey, "0"), CultureInfo.InvariantCulture);
		PlayerData.CoinsUnit = PlayerPrefs.GetInt(PlayerData.CoinsUnitKey, 0);
		// A fresh install starts at level 1 with level 1 unlocked.
		PlayerData.LevelUnlocked = PlayerPrefs.GetInt(PlayerData.LevelUnlockedKey, 1);
		PlayerData.Diamonds = PlayerPrefs.GetInt(PlayerData.DiamondsKey, 0);
		PlayerData.Coca = double.Parse(PlayerPrefs.GetString(PlayerData.CocaKey, "0"), CultureInfo.InvariantCulture);
		PlayerData.CocaUnit = PlayerPrefs.GetInt(PlayerData.CocaUnitKey, 0);
		PlayerData.Level = PlayerPrefs.GetInt(PlayerData.LevelKey, 1);
		PlayerData.PlayTime = PlayerPrefs.GetInt(PlayerData.TimeKey, 0);
		PlayerData.TotalMultiRewardTime = PlayerPrefs.GetInt(PlayerData.TotalMultiRewardTimeKey, 0);
		PlayerData.Exp = PlayerPrefs.GetInt(PlayerData.ExpKey, 0);
		// The list is rebuilt from the saved count. An index with no key of its own reads as 0.
		PlayerData.shopBuyTimes = new List<int>();
		int num = PlayerPrefs.GetInt(PlayerData.ShopTotalBuyTimeSavedKey, 0);
		for (int i = 0; i < num; i++)
		{
			PlayerData.shopBuyTimes.Add(PlayerPrefs.GetInt(string.Format(PlayerData.ShopBuyTimeKeyFormat, i.ToString()), 0));
		}
		// The last-saved copies are seeded after the values load, so SaveCoins and SaveCoca skip
		// writing until something changes.
		PlayerData.lastCocaSaved = PlayerData.Coca;
		PlayerData.lastCocaUnitSaved = PlayerData.CocaUnit;
		PlayerData.lastCoinsSaved = PlayerData.Coins;
		PlayerData.lastCoinsUnitSaved = PlayerData.CoinsUnit;
		// These defaults are computed at load time and are used only when the key is absent.
		PlayerData.TimeOnline = PlayerPrefs.GetString(PlayerData.TimeOnlineKey, HelperUnits.GetUtcTimestampInvariant());
		PlayerData.TimeSpin = PlayerPrefs.GetString(PlayerData.TimeSpinKey, HelperUnits.GetDefaultDateString());
		// A player with no saved value starts with 3 spin turns.
		PlayerData.SpinTurns = PlayerPrefs.GetInt(PlayerData.SpinTurnsKey, 3);
		PlayerData.FreeDiamondAdTime = PlayerPrefs.GetString(PlayerData.FreeDiamondAdTimeKey, HelperUnits.GetDefaultDateString());
		PlayerData.FreeCashTime = PlayerPrefs.GetString(PlayerData.FreeCashTimeKey, HelperUnits.GetDefaultDateString());
		PlayerData.AppearBonus = PlayerPrefs.GetString(PlayerData.AppearBonusKey, HelperUnits.GetDefaultDateString());
		PlayerData.MultiRewardCoins = PlayerPrefs.GetString(PlayerData.MultiRewardCoinsKey, HelperUnits.GetDefaultDateString());
		PlayerData.tutorialStates = new List<int>();
		// The tutorial list takes its length from the step count, so a step added later reads as
		// not done.
		int num2 = TutorialSteps.GetStepCount();
		for (int j = 0; j < num2; j++)
		{
			PlayerData.tutorialStates.Add(PlayerPrefs.GetInt(string.Format(PlayerData.TutorialKeyFormat, j.ToString()), 0));
		}
		PlayerData.Language = PlayerPrefs.GetString(PlayerData.LanguageKey, LanguageCodeConverter.GetDefaultLanguageCode());
		// The factory id must be read before the lines below, because they format it into their
		// keys.
		PlayerData.LastLoginFactoryId = PlayerPrefs.GetInt(PlayerData.LastLoginFactoryKey, 0);
		PlayerData.WorkMaxLayer = PlayerPrefs.GetInt(string.Format(PlayerData.WorkMaxLayerKeyFormat, PlayerData.LastLoginFactoryId), 1);
		PlayerData.TransportLevel = PlayerPrefs.GetInt(string.Format(PlayerData.TransportLevelKeyFormat, PlayerData.LastLoginFactoryId), 1);
		PlayerData.MarketLevel = PlayerPrefs.GetInt(string.Format(PlayerData.MarketLevelKeyFormat, PlayerData.LastLoginFactoryId), 1);
		// Both cash values are rebuilt from a float mantissa and an int exponent. Missing keys
		// give 0 and 0.
		PlayerData.Cash = new BigNumber(PlayerPrefs.GetFloat(string.Format(PlayerData.CashKeyFormat, PlayerData.LastLoginFactoryId), 0f), PlayerPrefs.GetInt(string.Format(PlayerData.CashUnitKeyFormat, PlayerData.LastLoginFactoryId), 0));
		PlayerData.IdleCash = new BigNumber(PlayerPrefs.GetFloat(string.Format(PlayerData.IdleCashKeyFormat, PlayerData.LastLoginFactoryId), 0f), PlayerPrefs.GetInt(string.Format(PlayerData.IdleCashUnitKeyFormat, PlayerData.LastLoginFactoryId), 0));
		PlayerData.SuperCash = new BigNumber(PlayerPrefs.GetFloat("PlayerSuperCash", 0f), PlayerPrefs.GetInt("PlayerSuperCashUnit", 0));
		// New BigNumber instances are built from the loaded parts to serve as the last-saved
		// copies.
		PlayerData.lastCashSaved = new BigNumber(PlayerData.Cash.Mantissa, PlayerData.Cash.Exponent);
		PlayerData.lastIdleCashSaved = new BigNumber(PlayerData.IdleCash.Mantissa, PlayerData.IdleCash.Exponent);
		PlayerData.lastSuperCashSaved = new BigNumber(PlayerData.SuperCash.Mantissa, PlayerData.SuperCash.Exponent);
		PlayerData.FirstInstallFlag = PlayerPrefs.GetInt("KeyFirstIntallGame", 0);
		// Uses Dictionary.Add, so a second run of Load without clearing SpeedUpByLayer throws
		// ArgumentException on layer 1.
		for (int k = 1; k <= WorkMaxLayer; k++)
		{
			WorkerSpeedUpState status = PlayerData.LoadSpeedUp(0, k);
			PlayerData.SpeedUpByLayer.Add(k, status);
		}
		// The two global speed-up slots are loaded after the per-layer ones.
		PrimarySpeedUp = PlayerData.LoadSpeedUp(1, 0);
		SecondarySpeedUp = PlayerData.LoadSpeedUp(2, 0);
		// Each config class is loaded before its data is read. Only the first three results are
		// kept in fields here.
		WorkItemCostConfigData.LoadWorkItemXml();
		PlayerData.WorkItemCostData = WorkItemCostConfigData.GetWorkItemXmlData();
		ItemConfigData.LoadItemDataXml();
		PlayerData.ItemData = ItemConfigData.GetItemDataXmlData();
		ProductConfigData.LoadItemDataXml();
		 PlayerData.ProductData = ProductConfigData.GetItemDataXmlData();
		ItemNameConfigData.LoadItemDataXml();
		ItemNameConfigData.GetItemDataXmlData();
		TransportLvConfigData.LoadItemDataXml();
		TransportLvConfigData.GetItemDataXmlData();
		TransportBaseConfigData.LoadItemDataXml();
		TransportBaseConfigData.GetItemDataXmlData();
		ModifiedMulConfigData.LoadModefiedMulXml();
		ModifiedMulConfigData.GetWorkItemXmlData();
		MarketLvConfigData.LoadItemDataXml();
		MarketLvConfigData.GetItemDataXmlData();
		MarketBaseConfigData.LoadItemDataXml();
		MarketBaseConfigData.GetItemDataXmlData();
		UnlockItemConfigData.LoadItemDataXml();
		UnlockItemConfigData.GetItemDataXmlData();
		// This runs last, after the transport and the other config tables have been loaded.
		TransportLvConfigData.RefreshRawMetarialWork();
	}
}
