/*
 * Makes a sprite with a collider act as a tappable button. Pressing tints it gray, and releasing
 * restores white. Unless a dialog, a tutorial message or the more-games view is open, the release
 * then shows an interstitial ad, plays a tap sound, and uses buttonEnum to open a manager's HUD or
 * call a speed-up method on a sibling component. Start caches the renderer that both mouse
 * handlers tint.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class ButtonSprites : MonoBehaviour
{

	public enum ButtonAction
	{
		LevelUp,
		SelectProduct,
		TransportLvUp,
		MarketLvUp,
		unlockMaterialView,
		WatchAdWork,
		WatchAdStore,
		WatchAdMarket
	}

	public ButtonAction buttonEnum;

	/// <summary>
	/// Layer index sent to WorkItemLvUpManager for LevelUp and to MainGameManager for
	/// SelectProduct; the other actions ignore it.
	/// </summary>
	public int _curLayer;

	private SpriteRenderer spriteRenderer;

	private void OnMouseDown()
	{
		// The renderer is null before Start runs or when the object has none, and the tint is then
		// skipped.
		if (this.spriteRenderer != null)
		{
			this.spriteRenderer.color = Color.gray;
		}
	}

	private void OnMouseUp()
	{
		if (this.spriteRenderer != null)
		{
			this.spriteRenderer.color = Color.white;
		}
		// The colour is reset before this check, so a blocked tap still clears the gray press
		// tint.
		if (Singleton<ApplicationManager>.Instance.IsDialog() || Singleton<TutorialManager>.Instance.GetMessageTutorial() || Singleton<ApplicationManager>.Instance.GetIsMoreGame())
		{
			return;
		}
		EasyMobile.GalvelioAdManager.instance.ShowInterstitialAd();
		Debug.Log(" ButtonSprites OnMouseUp ");
		AnalyticsTracker.PlaySoundEvent(this, AudioDefinitions.SoundEvent.TapOnButton);
		if (this.buttonEnum == ButtonAction.LevelUp)
		{
			// Each HUD action checks that its manager exists, but the WatchAd branches assume the
			// sibling component is present.
			if (Singleton<WorkItemLvUpManager>.Instance != null)
			{
				Singleton<WorkItemLvUpManager>.Instance.SetCurlayer(this._curLayer);
				Singleton<WorkItemLvUpManager>.Instance.EnableHud();
			}
		}
		else if (this.buttonEnum == ButtonAction.SelectProduct)
		{
			if (Singleton<SelectProductManager>.Instance != null)
			{
				// This branch checks SelectProductManager but stores the layer on MainGameManager
				// before opening the HUD.
				Singleton<MainGameManager>.Instance.SetSelectLayer(this._curLayer);
				Singleton<SelectProductManager>.Instance.EnableHud();
			}
		}
		else if (this.buttonEnum == ButtonAction.TransportLvUp)
		{
			if (Singleton<TransportLvUpManager>.Instance != null)
			{
				Singleton<TransportLvUpManager>.Instance.EnableHud();
			}
		}
		else if (this.buttonEnum == ButtonAction.MarketLvUp)
		{
			if (Singleton<MarketLvUpManager>.Instance != null)
			{
				Singleton<MarketLvUpManager>.Instance.EnableHud();
			}
		}
		else if (this.buttonEnum == ButtonAction.unlockMaterialView)
		{
			if (Singleton<UnlockItemManager>.Instance != null)
			{
				Singleton<UnlockItemManager>.Instance.EnableHud();
			}
		}
		else if (this.buttonEnum == ButtonAction.WatchAdWork)
		{
			base.transform.GetComponent<GetUIWorkItemView>().WatchAdForSpeedUp();
		}
		else if (this.buttonEnum == ButtonAction.WatchAdStore)
		{
			base.transform.GetComponent<GetWallWideItem>().WatchAdForSpeedUpStore();
		}
		else if (this.buttonEnum == ButtonAction.WatchAdMarket)
		{
			base.transform.GetComponent<GetWallWideItem>().WatchAdForSpeedUpMarket();
		}
	}

	private void Start()
	{
		this.spriteRenderer = base.GetComponent<SpriteRenderer>();
	}
}
