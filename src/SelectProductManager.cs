/*
 * Shows and hides a product-selection HUD. Enabling registers this object as the application
 * dialog and shows the coins HUD; disabling plays a tap sound, unregisters it, closes the panel
 * and restores the level HUD.
 */
using UnityEngine;

public class SelectProductManager : Singleton<SelectProductManager>, IHudController
{
	[SerializeField]
	[Header("UI")]
	private UISelectProductManager mUI_selectProMgr;

	protected override void Awake()
	{
		base.Awake();
		// The panel is initialised once, after the base singleton setup.
		mUI_selectProMgr.Init();
	}

	public void EnableHud()
	{
		Singleton<ApplicationManager>.Instance.SetDialog(this);
		mUI_selectProMgr.EnableHud();
		Singleton<UIGameManager>.Instance.EnableHubCoins();
	}

	public void DisableHud()
	{
		AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
		Singleton<ApplicationManager>.Instance.UnSetDialog(this);
		mUI_selectProMgr.Close();
		Singleton<UIGameManager>.Instance.EnableHubLevel();
	}
}
