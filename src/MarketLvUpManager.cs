using UnityEngine;

public class MarketLvUpManager : Singleton<MarketLvUpManager>, IHudController
{
	[SerializeField, Header("References")]
	private UIMarketLvUpManager _UiMarketLvUpManager;

    private void Start()
    {
    }

	/// <summary>
	/// Releases the dialog slot, hides the view if one is assigned, returns the hub to its level
	/// display and plays the tap sound.
	/// </summary>
	public void DisableHud()
	{
		Singleton<ApplicationManager>.Instance.UnSetDialog(this);
		if (_UiMarketLvUpManager != null)
		{
			_UiMarketLvUpManager.DisableHud();
		}
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

	public void EnableHud()
	{
		// Registers as the active dialog before showing the view, then switches the hub to its
		// coin display.
		Singleton<ApplicationManager>.Instance.SetDialog(this);
		if (_UiMarketLvUpManager != null)
		{
			_UiMarketLvUpManager.EnableHud();
		}
        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

	public void DisableWorkLvUpView()
	{
		Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        // Runs the full close sequence, including the tap sound.
        DisableHud();
	}
}
