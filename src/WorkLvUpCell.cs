/*
 * A UI cell that shows an icon, a name, the value at the player's current level for a layer, and
 * the increase at a selected level. Callers set the item, layer and selected level through the
 * setters, then call one of the three refresh methods. Each refresh reads the player's stored
 * level for `_layerId`, looks up the value at that level and at `_levelSelect`, and shows the
 * second combined with the first through SpendClampZero, prefixed with "+".
 */
using UnityEngine;
using UnityEngine.UI;

public class WorkLvUpCell : MonoBehaviour
{
	[HeaderAttribute("Sprite")]
	[SerializeField]
	private Image _SpritIcon;

	[SerializeField]
	private Text _LabName;

	[SerializeField]
	private Text _LabCountCurLv;

	[SerializeField]
	private Text _LabCountNextLv;

	private int _itemId;

	private int _layerId;

	/// <summary>
	/// Target level compared against the player's current level. It stays 0 until SetlevelSelect is
	/// called.
	/// </summary>
	private int _levelSelect;

	/// <summary>
	/// Shows production counts from ItemConfigData, which depend on both the item and the layer.
	/// </summary>
	public void refreshProductCellData()
	{
		_SpritIcon.sprite = MainGameManager.Instance.GetIcon(_itemId);
		_LabName.text = ItemNameConfigData.GetItemNameByID(_itemId);
		int layer = PlayerData.GetWorkItemLevel(_layerId);
		BigNumber productCount = ItemConfigData.GetProductCount(_itemId, _layerId, layer);
		_LabCountCurLv.text = string.Format(ApplicationLanguage.Text_label_each_min, productCount);
		BigNumber productCount2 = ItemConfigData.GetProductCount(_itemId, _layerId, _levelSelect);
		_LabCountNextLv.text = "+" + string.Format(ApplicationLanguage.Text_label_each_min, productCount2.SpendClampZero(productCount));
	}

	public void SetLayer(int layerId)
	{
		_layerId = layerId;
	}

	/// <summary>
	/// Same layout, but the counts come from the layer's cost table. `_itemId` only picks the icon
	/// and name here.
	/// </summary>
	public void refreshCellData()
	{
		_SpritIcon.sprite = MainGameManager.Instance.GetIcon(_itemId);
		_LabName.text = ItemNameConfigData.GetItemNameByID(_itemId);
		int layer = PlayerData.GetWorkItemLevel(_layerId);
		BigNumber costCountByLayer = WorkItemCostConfigData.GetCostCountByLayer(_layerId, layer);
		_LabCountCurLv.text = string.Format(ApplicationLanguage.Text_label_each_min, costCountByLayer);
		BigNumber costCountByLayer2 = WorkItemCostConfigData.GetCostCountByLayer(_layerId, _levelSelect);
		_LabCountNextLv.text = "+" + string.Format(ApplicationLanguage.Text_label_each_min, costCountByLayer2.SpendClampZero(costCountByLayer));
	}

	public void SetItemID(int itemId)
	{
		_itemId = itemId;
	}

	public void SetlevelSelect(int level)
	{
		_levelSelect = level;
	}

	public void SetIcon(Sprite sprite)
	{
		_SpritIcon.sprite = sprite;
	}

	public void refreshProfitsData()
	{
		_LabName.text = ApplicationLanguage.Text_label_power;
		int layer = PlayerData.GetWorkItemLevel(_layerId);
		BigNumber costCountByLayer = WorkItemCostConfigData.GetCostCountByLayer(_layerId, layer);
		// Divides the mantissa by 60 and keeps the exponent, turning the per-minute value into a
		// per-second one. For example, mantissa 3.0 with exponent 2 becomes 0.05 with exponent 2.
		BigNumber showCount = new BigNumber(costCountByLayer.Mantissa / 60.0, costCountByLayer.Exponent);
		_LabCountCurLv.text = string.Format(ApplicationLanguage.Text_label_per_second, showCount);
		BigNumber costCountByLayer2 = WorkItemCostConfigData.GetCostCountByLayer(_layerId, _levelSelect);
		// The selected-level value is divided the same way, so both sides of the difference use
		// per-second units.
		BigNumber bigNumber = new BigNumber(costCountByLayer2.Mantissa / 60.0, costCountByLayer2.Exponent);
		_LabCountNextLv.text = "+" + string.Format(ApplicationLanguage.Text_label_per_second, bigNumber.SpendClampZero(showCount));
	}
}
