/*
 * Loads work item cost rows from an encrypted XML config and answers cost, upgrade and output
 * queries per layer, combining these rows with player state and other config tables.
 * LoadWorkItemXml must run before GetWorkItemXmlData, which fills the shared dictionary that every
 * layer lookup reads. Until that fill, each lookup finds no entry.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Linq;

public class WorkItemCostConfigData : MonoBehaviour 
{

	private const string configFile = "L_WorkItemCostConfig";
	
	/// <summary>
	/// Raw config root set by LoadWorkItemXml; its child elements become dictionary entries.
	/// </summary>
	private static XElement xmlData;
	
	/// <summary>
	/// Keyed by each row's Index plus one, so layer 1 maps to Index 0.
	/// </summary>
	private static Dictionary<int, WorkItemCostEntry> dictXmlData = new Dictionary<int, WorkItemCostEntry>();
	
	public static void LoadWorkItemXml()
	{
		xmlData = EncryptedXmlStore.LoadConfigElement (configFile);
	}

	public static Dictionary<int, WorkItemCostEntry> GetWorkItemXmlData()
	{
		// An empty root leaves any earlier contents untouched; otherwise the dictionary is rebuilt
		// from scratch.
		if(!xmlData.IsEmpty)
		{
			dictXmlData.Clear();
			var documents = xmlData.Elements();
			foreach (XElement info in documents)
			{
				WorkItemCostEntry data = ParseWorkItemData (info);
				// A repeated Index gives a repeated key, and Dictionary.Add throws
				// ArgumentException on it.
				dictXmlData.Add(data.Index + 1, data);
			}
		}
		
		return dictXmlData;
	}

	
	public static WorkItemCostEntry GetWorkItemXmlDataByLayer(int layer)
	{	

		WorkItemCostEntry data = new WorkItemCostEntry();
		// On a missing layer, TryGetValue overwrites data with the type's default value, so the
		// caller gets that default rather than the new instance.
		dictXmlData.TryGetValue(layer, out data);
		return data;
	}
	


	private static WorkItemCostEntry ParseWorkItemData(XElement info)
	{
		int index = 0;
		float baseCostCash = 0f;
		int baseCostCashUnit = 0;
		int baseCostMaterial = 0;
		int baseCostMaterialUnit = 0;
		float materialMul = 0f;
		float cashMul = 0f;
		int productTime = 0;
		float UnlockCash = 0f;
		int UnlockCashUnit = 0;
		// These elements are read directly, so a missing one fails on .Value. Text that does not
		// parse leaves the field at 0.
		int.TryParse(info.Element ("Index").Value, out index);
		float.TryParse(info.Element ("BaseCostCash").Value, out baseCostCash);
		int.TryParse(info.Element ("BaseCostCashUnit").Value, out baseCostCashUnit);
		int.TryParse(info.Element ("BaseCostMaterial").Value, out baseCostMaterial);
		int.TryParse(info.Element ("BaseCostMaterialUnit").Value, out baseCostMaterialUnit);
		float.TryParse(info.Element ("MaterialMul").Value, out materialMul);
		float.TryParse(info.Element ("CashMul").Value, out cashMul);
		int.TryParse(info.Element ("ProductTime").Value, out productTime);
		// The unlock fields are optional, and absent elements keep their 0 defaults.
		XElement uc = info.Element ("UnlockCash");
		XElement ucu = info.Element ("UnlockCashUnit");
		if(uc != null)
		{
			float.TryParse(uc.Value, out UnlockCash);
		}
		if(ucu != null)
		{
			int.TryParse(ucu.Value, out UnlockCashUnit);
		}
		WorkItemCostEntry data = new WorkItemCostEntry()
		{
			Index = index,
			BaseCostCash = baseCostCash,
			BaseCostCashUnit = baseCostCashUnit,
			BaseCostMaterial = baseCostMaterial,
			BaseCostMaterialUnit = baseCostMaterialUnit,
			MaterialMul = materialMul,
			CashMul = cashMul,
			ProductTime = productTime,
			UnlockCash = UnlockCash,
			UnlockCashUnit = UnlockCashUnit
		};
		return data;
	}

	/// <summary>
	/// 获取列表全部工作效率 可产出总和
	/// </summary>
	/// <returns>The work efficiency all.</returns>
	public static BigNumber GetWorkEfficiencyAll()
	{
		int count = PlayerData.WorkMaxLayer;
		BigNumber sum = new BigNumber(0L);
		// Walks layers 1 through WorkMaxLayer inclusive, matching the dictionary keys.
		for (int i = 1; i <= count; i++) 
		{//产品循环
			int productTimes = PlayerData.GetWorkItemLevel (i);
			int itemId = PlayerData.GetWorkItemId (i);
			sum = sum.AddBigNumberSmall (GetWorkEfficiencySimple (itemId, i, productTimes));//总效率  可产出总和

		}
		return sum;
	}

	/// <summary>
	/// 离线每分钟产出 不超过市场可容纳上限
	/// </summary>
	/// <returns>The minute offline output.</returns>
	public static BigNumber GetMinutOffline()
	{
		BigNumber sumNum = GetWorkEfficiencyAll();
		
		BigNumber maxResources = MarketLvConfigData.GetMaxResources(PlayerData.MarketLevel);
		BigNumber speedFactor;
		// Caps total output at the market level's maximum, then divides the mantissa by 40 and
		// keeps the exponent. Example: mantissa 80 with exponent 2 becomes 2 with exponent 2.
		if (sumNum.IsGreaterOrEqualApprox(maxResources))
		{
			speedFactor = new BigNumber(maxResources.Mantissa / 40d, maxResources.Exponent);
		}
		else
		{
			speedFactor = new BigNumber(sumNum.Mantissa / 40d, sumNum.Exponent);
		}

		return speedFactor;
	}

	/// <summary>
	/// 获取该等级 解锁所花费 金钱
	/// </summary>
	/// <returns>The unlock cost cash.</returns>
	/// <param name="layer">Layer.</param>
	public static BigNumber GetUnlockCostCash(int layer)
	{
		WorkItemCostEntry configData = GetWorkItemXmlDataByLayer (layer);
		
		return new BigNumber(configData.UnlockCash ,configData.UnlockCashUnit);
	}
	/// <summary>
	/// 花钱和材料 秒产出
	/// </summary>
	/// <returns>The work efficiency simple.</returns>
	/// <param name="id">Identifier.</param>
	/// <param name="layer">Layer.</param>
	public static BigNumber GetWorkEfficiencySimple(int id, int layer, int produtcTimes)
	{
		BigNumber cost = GetCostCountByLayer(layer, produtcTimes);
		BigNumber maxCost = TransportLvConfigData.getTransportMaterialCount(PlayerData.TransportLevel);//超过可容纳材料 取可容纳材料
		ItemRecipe itemConfig = ItemConfigData.GetItemDataXmlDataById (id);
		BigNumber realCost = new BigNumber(0d, 0);
		// Material use is capped by the transport level's capacity.
		if(cost.IsGreaterOrEqualApprox(maxCost))
		{
			realCost = maxCost;
		}
		else
		{
			realCost = cost;
		}
		BigNumber produceCash = ItemConfigData.getPriceSell(id);//产出钱
		// Multiplies mantissas and adds exponents without renormalising. Example: cost 2 (exp 1),
		// ProductNum 3 and price 5 (exp 1) give 30 (exp 2).
		BigNumber result = new BigNumber((realCost.Mantissa) * itemConfig.ProductNum * produceCash.Mantissa, realCost.Exponent + produceCash.Exponent);
		
		return result;
	}
	/// <summary>
	/// 获取该等级矿场 一次挖矿需要的材料 
	/// 注意该材料和矿场等级相关 和产出商品相关
	/// </summary>
	/// <returns>The cost count by layer.</returns>
	/// <param name="layer">Layer.</param>
	public static BigNumber GetCostCountByLayer(int layer, int produtcTimes)
	{
		WorkItemCostEntry configData = GetWorkItemXmlDataByLayer (layer);
		// Scales BaseCostMaterial by MaterialMul^(level-1) and a per-level modifier. Example: base
		// 10, mul 1.1 and level 3 give 12.1 times the modifier, in unit BaseCostMaterialUnit.
		BigNumber cost = new BigNumber(configData.BaseCostMaterial * Mathf.Pow (configData.MaterialMul, produtcTimes-1) * ModifiedMulConfigData.GetModifiedMul(produtcTimes), configData.BaseCostMaterialUnit);

		return cost;
	}

	/// <summary>
	/// 从指定 等级上升到指定等级所需要金钱
	/// </summary>
	/// <returns>The upgrade to cost cash.</returns>
	/// <param name="layer">Layer.</param>
	/// <param name="fromLevel">From level.</param>
	/// <param name="toLevel">To level.</param>
	public static BigNumber GetUpgradeToCostCash(int layer, int fromLevel, int toLevel)
	{
		BigNumber result = new BigNumber();
		// Sums the cost of levels fromLevel through toLevel-1. Example: 2 to 5 adds levels 2, 3
		// and 4. If fromLevel >= toLevel, the initial result is returned.
		for (int i = fromLevel; i < toLevel; i++)
		{
			result = result.AddBigNumberSmall(GetUpgradeCostCash(layer, i));


		}
		return result;
	}
	/// <summary>
	/// 获取升级金钱
	/// </summary>
	/// <returns>The upgrade cost cash.</returns>
	/// <param name="layer">Layer.</param>
	/// <param name="productTime">Product time.</param>
	public static BigNumber GetUpgradeCostCash(int layer, int productTime)
	{
		
		WorkItemCostEntry configData = GetWorkItemXmlDataByLayer (layer);
		// BaseCostCash * CashMul^(level-1). Example: base 5, mul 2 and level 4 give 40, in unit
		// BaseCostCashUnit.
		BigNumber cost = new BigNumber((configData.BaseCostCash * Mathf.Pow (configData.CashMul, productTime-1)), configData.BaseCostCashUnit);
		
		return cost;
	}
	
	public static float GetCostCountByLayerFloat(int layer, int produtcTimes)
	{
		
		WorkItemCostEntry configData = GetWorkItemXmlDataByLayer (layer);
		
		// Folds the unit into a plain float as a power of 1000. Example: base 3 with unit 2 gives
		// 3,000,000 before the multipliers.
		float CLevel = configData.BaseCostMaterial * Mathf.Pow (1000f, configData.BaseCostMaterialUnit)
			* Mathf.Pow (configData.MaterialMul, produtcTimes-1) * ModifiedMulConfigData.GetModifiedMul(produtcTimes);
		
		return CLevel;
	}
	
}
