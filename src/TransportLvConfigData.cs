/*
 * Loads transport level rows from an XML config into a static table, then works out transporter
 * upgrade costs, capacity, speed, count and throughput from that table and the player's state.
 * LoadItemDataXml must run before GetItemDataXmlData, which rebuilds levelDataDict. The lookup
 * methods read that dictionary, and each row applies from its Level upward. RefreshRawMetarialWork
 * caches how many work layers use a raw material, and the per-material delivery methods divide by
 * that count. All state is static and shared.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using UnityEngine;

public class TransportLvConfigData : MonoBehaviour
{
	public static int CalculateMaxLevel()
	{
		// Works on a copy, so spending inside the loop never touches the player's cash.
		BigNumber cash = new BigNumber(PlayerData.Cash.Mantissa, PlayerData.Cash.Exponent);
		BigNumber rhs = GetLvUpCrashEx(PlayerData.TransportLevel);
		// When even the next level is unaffordable this returns 1, not 0.
		if (cash.IsGreaterOrEqualApprox(rhs))
		{
			int num = 0;
			int num2 = PlayerData.TransportLevel;
			while (cash.IsGreaterOrEqualApprox(rhs))
			{
				num++;
				num2++;
				// Costs pile up: each later level is checked against what is left after paying for
				// the earlier ones.
				cash.SpendClampZero(rhs);
				rhs = GetLvUpCrashEx(num2);
			}
			return num;
		}
		return 1;
	}

	public static Dictionary<int, TransportLevelData> GetItemDataXmlData()
	{
		// Rebuilds only if an XML has loaded. Otherwise the previous table is returned unchanged.
		// levelXml is null until LoadItemDataXml runs, so reading IsEmpty then throws.
		if (!TransportLvConfigData.levelXml.IsEmpty)
		{
			TransportLvConfigData.levelDataDict.Clear();
			foreach (XElement item in TransportLvConfigData.levelXml.Elements())
			{
				TransportLevelData value = TransportLvConfigData.ParseLevelData(item);
				// Add throws if two rows share a Level.
				TransportLvConfigData.levelDataDict.Add(value.Level, value);
			}
		}
		return TransportLvConfigData.levelDataDict;
	}

	public static int GetCountRawMetarialWork()
	{
		return TransportLvConfigData.rawMaterialWorkCount;
	}

	public static void RefreshRawMetarialWork()
	{
		TransportLvConfigData.rawMaterialWorkCount = 0;
		TransportLvConfigData.rawMaterialWorkDict.Clear();
		// Work layers are numbered from 1 through WorkMaxLayer inclusive.
		for (int i = 1; i <= PlayerData.WorkMaxLayer; i++)
		{
			int itemId = PlayerData.GetWorkItemId(i);
			List<GridPosition> expendItemIdList = ItemConfigData.GetExpendItemIdList(itemId);
			foreach (GridPosition item in expendItemIdList)
			{
				// The X of each GridPosition is read as an item id.
				if (ItemConfigData.IsRawMaterial(item.X))
				{
					if (TransportLvConfigData.rawMaterialWorkDict.ContainsKey(item.X))
					{
						TransportLvConfigData.rawMaterialWorkDict.TryGetValue(item.X, out int num);
						TransportLvConfigData.rawMaterialWorkDict.Remove(item.X);
						TransportLvConfigData.rawMaterialWorkDict.Add(item.X, num + 1);
					}
					else
					{
						TransportLvConfigData.rawMaterialWorkDict.Add(item.X, 1);
					}
					TransportLvConfigData.rawMaterialWorkCount++;
					// Only the first raw material in a layer's list is counted, so each layer adds
					// at most 1 to the total.
					break;
				}
			}
		}
	}

	public static float GetTransporterWalkSpeed(int level)
	{
		ConfigRecord baseData = TransportBaseConfigData.GetTransportBaseData();
		// Speed rises once every two levels. For example, level 5 gives floor(2.5) = 2, so the
		// result is BaseSpeed + 2 * SpeedAddition.
		return baseData.BaseSpeed + baseData.SpeedAddition * (float)Mathf.FloorToInt((float)level * 1f / 2f);
	}

	public static void LoadItemDataXml()
	{
		TransportLvConfigData.levelXml = EncryptedXmlStore.LoadConfigElement(TransportLvConfigData.configFileName);
	}

	public static TransportLevelData GetTransportLvUpData(int level)
	{
		TransportLevelData result = new TransportLevelData();
		// TryGetValue overwrites result, so a missing level returns the default value, not the new
		// instance.
		TransportLvConfigData.levelDataDict.TryGetValue(level, out result);
		return result;
	}

	public static BigNumber GetTransportCapacity(int level)
	{
		ConfigRecord baseData = TransportBaseConfigData.GetTransportBaseData();
		float captcityMultRevise = TransportLvConfigData.GetCapacityMultRevise(level);
		BigNumber capacity = new BigNumber((double)(baseData.BaseCapacity * captcityMultRevise), 0);
		// Each level from 2 up to the target multiplies capacity by the CapacityMult in force at
		// that level. For example, base 10, revise 1 and mult 1.1 give 12.1 at level 3. Level 1 or
		// lower skips the loop.
		for (int i = 2; i <= level; i++)
		{
			float capacityMult = TransportLvConfigData.GetCapacityMult(i);
			capacity.Mantissa *= capacityMult;
			capacity.NormalizeAt1000();
		}
		return capacity;
	}

	private static TransportLevelData ParseLevelData(XElement element)
	{
		// Element(...) returns null for a missing child, and reading .Value on it throws. A value
		// that fails to parse leaves its field at 0.
		int.TryParse(element.Element("Level").Value, out int num);
		float.TryParse(element.Element("CrashMult").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float num2);
		int.TryParse(element.Element("TransportCount").Value, out int num3);
		float.TryParse(element.Element("CapacityMult").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float num4);
		float.TryParse(element.Element("CapacityRevise").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float num5);
		return new TransportLevelData
		{
			Level = num,
			CrashMult = num2,
			TransportCount = num3,
			CapacityMult = num4,
			CapacityRevise = num5
		};
	}

	public static int GetNextLeve(int level)
	{
		// Returns the first key above level in enumeration order. This relies on rows being added
		// in ascending Level order.
		foreach (KeyValuePair<int, TransportLevelData> item in TransportLvConfigData.levelDataDict)
		{
			if (level < item.Key)
			{
				return item.Key;
			}
		}
		// A result of 1 tells GetLvUpCrashEx that no further row exists.
		return 1;
	}

	public static BigNumber RawMaterialDelivery()
	{
		BigNumber capacity = TransportLvConfigData.GetTransportCapacity(PlayerData.TransportLevel);
		int countRawMetarialWork = TransportLvConfigData.GetCountRawMetarialWork();
		if (countRawMetarialWork <= 0)
		{
			return new BigNumber();
		}
		// Splits the current level's capacity evenly across the raw-material layers counted by the
		// last RefreshRawMetarialWork.
		capacity.SetValueExponentNormalized(capacity.Mantissa / (double)countRawMetarialWork, capacity.Exponent);
		return capacity;
	}

	public static BigNumber GetLvUpCrashEx(int level)
	{
		ConfigRecord baseData = TransportBaseConfigData.GetTransportBaseData();
		float num = baseData.BaseCrash;
		// num2 is the start of the current multiplier segment, num3 is the next row's level, and
		// num4 is the exponent offset. Levels below 2 skip the loop and cost just BaseCrash.
		int num2 = 3;
		int num3 = TransportLvConfigData.GetNextLeve(num2);
		int num4 = 1;
		float num5 = TransportLvConfigData.GetCrashMult(num2);
		while (level >= num2 - 1)
		{
			// Suppose rows 3 and 10 have mults 1.2 and 1.5. Level 5 costs base * 1.2^4. Level 9
			// costs base * 1.2^7 for the first segment, then 1.5^(9-8) once num2 moves to 10 and
			// num3 falls back to 1.
			if (level < num3 - 1 || num3 <= num2)
			{
				num *= Mathf.Pow(num5, level - num4);
				break;
			}
			num *= Mathf.Pow(num5, num3 - num2);
			num4 = num3 - 2;
			num2 = num3;
			num3 = TransportLvConfigData.GetNextLeve(num2);
			num5 = TransportLvConfigData.GetCrashMult(num2);
		}
		// The float product is truncated to a whole number.
		return new BigNumber((long)num);
	}

	public static float GetCapacityMult(int level)
	{
		float num = 0f;
		foreach (KeyValuePair<int, TransportLevelData> item in TransportLvConfigData.levelDataDict)
		{
			// The last matching row wins, so with ascending keys this is the highest row at or
			// below level. With no match the result is 0.
			if (level >= item.Key)
			{
				num = item.Value.CapacityMult;
			}
		}
		return num;
	}

	public static int GetCanLevel()
	{
		BigNumber cash = new BigNumber(PlayerData.Cash.Mantissa, PlayerData.Cash.Exponent);
		BigNumber rhs = TransportLvConfigData.GetLvUpCrashEx(PlayerData.TransportLevel);
		if (cash.IsGreaterOrEqualApprox(rhs))
		{
			int num = 0;
			int num2 = PlayerData.TransportLevel;
			while (cash.IsGreaterOrEqualApprox(rhs))
			{
				num++;
				num2++;
				cash.SpendClampZero(rhs);
				rhs = TransportLvConfigData.GetLvUpCrashEx(num2);
				// Unlike CalculateMaxLevel, this stops at 50 levels and returns 0 when nothing is
				// affordable.
				if (num >= 50)
				{
					break;
				}
			}
			return num;
		}
		return 0;
	}

	public static BigNumber GetMaxResources(int level)
	{
		BigNumber capacity = TransportLvConfigData.GetTransportCapacity(level);
		int transporterCount = TransportLvConfigData.GetTransporterCount(level);
		float transporterWalkSpeed = TransportLvConfigData.GetTransporterWalkSpeed(level);
		float num = 2f * (float)PlayerData.WorkMaxLayer;
		// Trip time is (2 * WorkMaxLayer) / speed * 2 + 4. For example, 5 layers at speed 2 give
		// 14, so capacity 100 with 3 transporters yields 100 * 60 / 14 * 3 ≈ 1285.7.
		capacity.SetValueExponentNormalized(capacity.Mantissa * 60.0 / (num / transporterWalkSpeed * 2f + 4f) * (double)transporterCount, capacity.Exponent);
		return capacity;
	}

	public static Dictionary<int, int> GetRawMetarialList()
	{
		return TransportLvConfigData.rawMaterialWorkDict;
	}

	public static BigNumber getTransportMaterialCount(int level)
	{
		BigNumber maxResources = TransportLvConfigData.GetMaxResources(level);
		int countRawMetarialWork = TransportLvConfigData.GetCountRawMetarialWork();
		if (countRawMetarialWork <= 0)
		{
			return new BigNumber();
		}
		// This result is not normalised, unlike the one from RawMaterialDelivery.
		return new BigNumber(maxResources.Mantissa / (double)countRawMetarialWork, maxResources.Exponent);
	}

	public static int GetTransporterCount(int level)
	{
		int num = 1;
		foreach (KeyValuePair<int, TransportLevelData> item in TransportLvConfigData.levelDataDict)
		{
			if (level >= item.Key)
			{
				num = item.Value.TransportCount;
			}
		}
		return num;
	}

	public static float GetCapacityMultRevise(int level)
	{
		float num = 1f;
		foreach (KeyValuePair<int, TransportLevelData> item in TransportLvConfigData.levelDataDict)
		{
			if (level >= item.Key)
			{
				// Revisions multiply together across every row at or below level, so they build up
				// rather than replace each other.
				num *= item.Value.CapacityRevise;
			}
		}
		return num;
	}

	public static int GetSatisfyLeve(int level)
	{
		int num = 1;
		foreach (KeyValuePair<int, TransportLevelData> item in TransportLvConfigData.levelDataDict)
		{
			if (level >= item.Key)
			{
				// Gives the highest row level reached, or 1 if level is below every row.
				num = item.Key;
			}
		}
		return num;
	}

	public static BigNumber GetCapacitySpeed(int level)
	{
		BigNumber capacity = TransportLvConfigData.GetTransportCapacity(level);
		capacity.SetValueExponentNormalized(capacity.Mantissa / 2.0, capacity.Exponent);
		return capacity;
	}

	public static int GetProcessedMetarialWork(int itemId, int workIndex)
	{
		int num = 0;
		// Counts only the layers after workIndex that use itemId. Each layer counts at most once.
		for (int i = workIndex + 1; i <= PlayerData.WorkMaxLayer; i++)
		{
			int workItemId = PlayerData.GetWorkItemId(i);
			List<GridPosition> expendItemIdList = ItemConfigData.GetExpendItemIdList(workItemId);
			foreach (GridPosition item in expendItemIdList)
			{
				if (item.X == itemId)
				{
					num++;
					break;
				}
			}
		}
		return num;
	}

	public static float GetCrashMult(int level)
	{
		float num = 0f;
		foreach (KeyValuePair<int, TransportLevelData> item in TransportLvConfigData.levelDataDict)
		{
			if (level >= item.Key)
			{
				num = item.Value.CrashMult;
			}
		}
		return num;
	}

	public static BigNumber GetLvUpToLevelCash(int fromLevel, int toLevel)
	{
		BigNumber total = new BigNumber();
		// Adds the cost of each upgrade from fromLevel up to but not including toLevel. For
		// example, 3 to 5 sums cost(3) + cost(4), and fromLevel ≥ toLevel gives an empty total.
		for (int i = fromLevel; i < toLevel; i++)
		{
			total.AddBigNumberSmall(TransportLvConfigData.GetLvUpCrashEx(i));
		}
		return total;
	}

	private static readonly string configFileName = "L_TransportLevel";

	private static XElement levelXml;

	private static Dictionary<int, TransportLevelData> levelDataDict = new Dictionary<int, TransportLevelData>();

	private static Dictionary<int, int> rawMaterialWorkDict = new Dictionary<int, int>();

	private static int rawMaterialWorkCount = 0;
}
