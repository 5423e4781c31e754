using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using System.Xml.Linq;
using System;
/// <summary>
/// 金手指道具Config
/// </summary>
public class ItemConfigData : MonoBehaviour {
	/// <summary>
	/// Name of the config passed to EncryptedXmlStore.LoadConfigElement by LoadItemDataXml.
	/// </summary>
	private static readonly string ItemDataXmlName = "L_ItemData";
	private static XElement ItemDataXml;

	#region 属性 Dictionary<key=道具id ,> Object=DB_ItemData
	/// <summary>
	/// Item id to recipe map, rebuilt by GetItemDataXmlData and read by every lookup below; it
	/// stays empty until that method has run.
	/// </summary>
	public static Dictionary <int, ItemRecipe > _ItemDataList=new Dictionary<int, ItemRecipe>(); 
	/// <summary>
	/// IsRawMaterial treats only these six ids as basic materials.
	/// </summary>
	private static int[] RawMaterialIds = new int[]{10000,10100,10200,10300,10400,10500};
	#endregion

	/// <summary>
	/// Fields that fail to parse stay 0, and PriceSell uses the invariant culture so "1.5" reads
	/// the same on any device locale.
	/// </summary>
	private static ItemRecipe ParseItemData(XElement Item){
		int ItemID=0;
		float PriceSell=0;
		int PriceSellUnit=0;
		int ProductNum=0;
		List<GridPosition> ExpendList=new List<GridPosition>();
		int.TryParse(Item.Element("ItemID").Value,out ItemID);
		float.TryParse(Item.Element("PriceSell").Value, NumberStyles.Float, CultureInfo.InvariantCulture,out PriceSell);
		int.TryParse(Item.Element("PriceSellUnit").Value,out PriceSellUnit);
		int.TryParse(Item.Element("ProductNum").Value,out ProductNum);
		// Each child of ExpendList becomes one GridPosition through ParseExpendData.
		IEnumerable fds=Item.Element("ExpendList").Elements();
		foreach(XElement fd in fds){
			GridPosition g = ParseExpendData(fd);
			ExpendList.Add(g);
		}
		ItemRecipe _DB_ItemData = new ItemRecipe(){
			ItemID=ItemID,
			PriceSell=PriceSell,
			PriceSellUnit=PriceSellUnit,
			ProductNum=ProductNum,
			ExpendList=ExpendList 
		};
		return _DB_ItemData;
	}

	/// <summary>
	/// 加载道具Data数据  ItemDataXml
	/// </summary>
	public static void LoadItemDataXml()
	{
		// Must run before GetItemDataXmlData, which reads ItemDataXml.
		ItemDataXml = EncryptedXmlStore.LoadConfigElement(ItemDataXmlName);
	}

	/// <summary>
	/// 根据id获取_DB_ItemData数据
	/// </summary>
	public static ItemRecipe GetItemDataXmlDataById(int itemId){
		ItemRecipe _DB_ItemData=new ItemRecipe();
		// On a missing id, TryGetValue overwrites the new instance with the type's default value.
		_ItemDataList.TryGetValue(itemId,out _DB_ItemData);
		return _DB_ItemData;
	}

	/// <summary>
	/// X carries the material id and Y the amount needed.
	/// </summary>
	private static GridPosition ParseExpendData(XElement Expend){
		int ExpendID=0;
		int ExpendCount=0;
		int.TryParse(Expend.Element("ExpendID").Value,out ExpendID);
		int.TryParse(Expend.Element("ExpendCount").Value,out ExpendCount);
		GridPosition _DB_ExpendData=new GridPosition(){
			X=ExpendID,
			Y=ExpendCount
		};
		return _DB_ExpendData;
	}

	/**
	 * 制造物品消耗材料信息
	 */
	public static BigNumber GetProductCount (int itemId,int workIndex,int layer)
	{
		ItemRecipe _ItemData = new ItemRecipe ();
		_ItemData = GetItemDataXmlDataById (itemId);
		BigNumber _Cost = WorkItemCostConfigData.GetCostCountByLayer (workIndex,layer);
		// Only the mantissa is scaled: a layer cost of 2.5 with exponent 3 and ProductNum 4 gives
		// mantissa 10 with exponent 3.
		BigNumber Cost = new BigNumber (_Cost.Mantissa*_ItemData.ProductNum, _Cost.Exponent);
		return Cost;
	}
	public static BigNumber getPriceSell (int itemId){
				// The indexer throws KeyNotFoundException for an unknown id, unlike
				// GetItemDataXmlDataById.
				ItemRecipe getitemi=_ItemDataList[itemId];
			// PriceSell is the mantissa and PriceSellUnit the exponent.
			return new BigNumber((double)getitemi.PriceSell,getitemi.PriceSellUnit);
	}

	/**
	 * 获取道具制作需要道具ID
	 */
	public static List<GridPosition>  GetExpendItemIdList(int itemId){
		ItemRecipe _DB_ItemData = new ItemRecipe ();
		_DB_ItemData = GetItemDataXmlDataById (itemId);
		return _DB_ItemData.ExpendList;
	}	

	/// <summary>
	/// 判断当前的道具是否是基本材料
	/// </summary>
	public static bool IsRawMaterial(int itemId)
	{				
		for(int i=0;i<RawMaterialIds.Length;i++)
		{
			if (itemId==RawMaterialIds[i]){
				return true;
			}
		}
		return false;
	}

	public Sprite GetItemIcon(int itemId)
	{
		return null;
	}

	/// <summary>
	/// 从加载的XML中获取Data的数据，然后返回一个存储数据的Dictionary对象
	/// </summary>
	public static Dictionary<int, ItemRecipe> GetItemDataXmlData(){
		if (!ItemDataXml.IsEmpty){
			// Clearing first keeps a reload from adding the same ids again; Add throws if two
			// items share an ItemID.
			_ItemDataList.Clear();
			IEnumerable Items=ItemDataXml.Elements();
			foreach (XElement Item in Items){
				ItemRecipe _ItemData=ParseItemData(Item);
				_ItemDataList.Add(_ItemData.ItemID, _ItemData);
			}
		}
		return _ItemDataList;
	}

	/**
	 * 数据总长度
	 */
	public int GetSize(){
		return _ItemDataList.Count;
	}

	/**
	 * 判断物品是否可制造
	 */
	public static bool GetIsCanProduct(int workIndex)
	{
		int itemId = PlayerData.GetWorkItemId(workIndex);
		Dictionary<int,bool> expendState=new Dictionary<int, bool>();
		List<GridPosition> expendList=GetExpendItemIdList(itemId);
		for(int i=0;i<expendList.Count;i++){
			// Every material starts unavailable; a material listed twice makes Add throw.
			expendState.Add(expendList[i].X,false);
		}
		// Iterating a copy of the keys lets values be written inside the loop.
		foreach(int key in new List<int>(expendState.Keys)){
			UnlockItemData unlockData = UnlockItemConfigData.GetItemDataXmlDataById(key);
			// Materials with OriginalMaterialId 0 count as available at once, and an item with
			// that single material returns true early.
			if(unlockData.OriginalMaterialId==0){
				expendState[key]=true;
				if(expendState.Count==1){
					return true;
				}
			}
		}
		// Earlier work slots whose sale flag is 1 supply their item as a material.
		for(int i=1;i<workIndex;i++){
			int rid=PlayerData.GetWorkItemId(i);
			bool isseal = PlayerData.GetWorkItemIsSale(i) == 1;
			if(isseal){
				foreach(KeyValuePair<int,bool> kv in expendState){
					if(kv.Key==rid){
						// The break right after this write keeps the changed dictionary from being
						// enumerated further.
						expendState[kv.Key]=true;
						break;
					}
				}
			}
		}
		// Example: materials A and B, A with OriginalMaterialId 0, slot 2 making B with sale flag
		// 1, workIndex 3; both end true, so the result is true.
		foreach(KeyValuePair<int,bool> kv in expendState){
			if(kv.Value==false){
				return false;
			}
		}
		return true;
	}
}
