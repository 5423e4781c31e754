/*
 * When this item's selection marker is hidden, a tap saves it as the current layer's work item,
 * notifies listeners and recomputes the displayed idle cash.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class SelectProductItem : MonoBehaviour
{
	public void SelectProcessMaterial()
	{
		bool activeSelf = this._TransformSelect.gameObject.activeSelf;
		// A visible marker means this item is already selected, so repeated taps do nothing.
		if (!activeSelf)
		{
			AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
			int selectLayer = Singleton<MainGameManager>.Instance.GetSelectLayer();
			PlayerData.SaveWorkItemId(this.currentItem.ItemId, selectLayer);
			EventBus.Dispatch(this, GameEvents.GameEventType.SelectProcessItem, selectLayer);
			TransportLvConfigData.RefreshRawMetarialWork();
			PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
			PlayerData.SaveIdleCash();
			Singleton<UIGameManager>.Instance.UpdateIdleCash();
			// This event carries the item's original material id, not the layer sent with the
			// earlier event.
			EventBus.Dispatch(this, GameEvents.GameEventType.BuyProcessItem, this.currentItem.OriginalMaterialId);
		}
	}
}
