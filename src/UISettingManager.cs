/*
 * Drives a settings panel: it shows and hides one root object, writes localized label text, flips
 * the sound and music flags, opens the two fanpage addresses, and passes restore-purchase,
 * language and close requests to other singletons. Sound and music state is held in the static
 * AudioSettings flags, not in this component. Every refresh reads those flags and sets the paired
 * On and Off buttons so that one button of each pair is visible. Most action methods differ only
 * in which AudioDefinitions.SoundEvent cue they request through AnalyticsTracker.PlayUISound
 * before acting. Show paths that refresh activate the root first, then rewrite labels, then sync
 * the buttons.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UISettingManager : MonoBehaviour
{
	/// <summary>
	/// Root of the panel. Every show and hide method here changes only this object's active state,
	/// so its children keep their own active flags between openings.
	/// </summary>
	[SerializeField]
	private Transform _TransformSettingHud;
	/// <summary>
	/// The addresses are passed to Application.OpenURL exactly as set in the Inspector. The Header
	/// attributes only group the fields in the Inspector.
	/// </summary>
	[SerializeField]
	[Header("Fanpage")]
	private string _TwitterFanpage;
	[SerializeField]
	private string _FacebookFanpage;
	[Header("UI")]
	[SerializeField]
	private Button _RestorePurchaseBtn;
	/// <summary>
	/// Two On/Off pairs. The On button is active while its flag is false and the Off button while
	/// it is true, so each pair shows exactly one button.
	/// </summary>
	[SerializeField]
	private Button _buttonSoundOn;
	[SerializeField]
	private Button _buttonSoundOff;
	[SerializeField]
	private Button _buttonMusicOn;
	[SerializeField]
	private Button _buttonMusicOff;
	/// <summary>
	/// The refresh methods and the toggles overwrite these texts from ApplicationLanguage, so any
	/// text entered in the Inspector is replaced once one of them runs.
	/// </summary>
	[SerializeField]
	private Text _Labeltitle;
	[SerializeField]
	private Text _LabelLanguage;
	[SerializeField]
	private Text _LabelLanguageDes;
	[SerializeField]
	private Text _LabelMusic;
	[SerializeField]
	private Text _LabelMusiOn;
	[SerializeField]
	private Text _LabelMusicOff;
	[SerializeField]
	private Text _LabelSound;
	[SerializeField]
	private Text _LabelSoundOn;
	[SerializeField]
	private Text _LabelSoundOff;
	[SerializeField]
	[Header("Data")]
	private LanguageIcon _LanguageIcon;

	/// <summary>
	/// Hides the panel without touching labels or buttons. They are updated only by a later method
	/// that refreshes.
	/// </summary>
	public void HideSettingPanel()
	{
		this._TransformSettingHud.gameObject.SetActive(false);
	}

	/// <summary>
	/// Reads both flags and sets all four buttons. Example: SoundEnabled true and MusicEnabled
	/// false give SoundOff and MusicOn visible, with SoundOn and MusicOff hidden. No flag changes
	/// here, so repeated calls give the same result.
	/// </summary>
	public void RefreshSoundMusicButtons()
	{
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._buttonMusicOn.gameObject.SetActive(!AudioSettings.MusicEnabled);
		this._buttonMusicOff.gameObject.SetActive(AudioSettings.MusicEnabled);
	}

	/// <summary>
	/// Only activates the root. Labels and buttons stay as last written, so after a language or
	/// audio change made elsewhere, use EnableHud or ShowAndInitSettings instead.
	/// </summary>
	public void ShowSettingPanel()
	{
		this._TransformSettingHud.gameObject.SetActive(true);
	}

	public void HideSettingOverlay()
	{
		this._TransformSettingHud.gameObject.SetActive(false);
	}

	/// <summary>
	/// The cue plays first. The EnableHud call is skipped when no UILanguageManager instance
	/// exists, so in that case only the sound results.
	/// </summary>
	public void OpenLanguageFromBoxAppear()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.BoxAppear);
		if (Singleton<UILanguageManager>.Instance != null)
		{
			Singleton<UILanguageManager>.Instance.EnableHud();
		}
	}

	/// <summary>
	/// Calls ShowHubCoinsAndRefresh on the language manager, a different entry point from the
	/// EnableHud used by OpenLanguage. It is skipped when no instance exists.
	/// </summary>
	public void OnTapLanguageButton()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		if (Singleton<UILanguageManager>.Instance != null)
		{
			Singleton<UILanguageManager>.Instance.ShowHubCoinsAndRefresh();
		}
	}

	/// <summary>
	/// Plays the Diamonds cue and asks IapManager to restore purchases. That singleton is used with
	/// no null check, so an instance must exist when this runs.
	/// </summary>
	public void RequestPurchaseFromDiamonds()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.Diamonds);
		Singleton<IapManager>.Instance.RestorePurchases();
	}

	/// <summary>
	/// Closes through SettingManager.DisableHud rather than through this object's root, so any work
	/// that manager does on close also runs.
	/// </summary>
	public void CloseHud()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		Singleton<SettingManager>.Instance.DisableHud();
	}

	/// <summary>
	/// Requests the BoxOpen cue, then opens the Facebook address.
	/// </summary>
	public void OpenFacebookFromBoxEvent()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.BoxOpen);
		Application.OpenURL(this._FacebookFanpage);
	}

	/// <summary>
	/// Writes all nine labels from the current ApplicationLanguage strings. The On labels of both
	/// pairs get the open text and the Off labels get the close text. HideAndRefreshSettings calls
	/// this method.
	/// </summary>
	private void RefreshLabelsOnHide()
	{
		this._Labeltitle.text = ApplicationLanguage.Text_label_settings;
		this._LabelLanguage.text = ApplicationLanguage.Text_label_language;
		this._LabelMusic.text = ApplicationLanguage.Text_label_music;
		this._LabelSound.text = ApplicationLanguage.Text_label_sound;
		this._LabelMusiOn.text = ApplicationLanguage.Text_label_open;
		this._LabelMusicOff.text = ApplicationLanguage.Text_label_close;
		this._LabelSoundOn.text = ApplicationLanguage.Text_label_open;
		this._LabelSoundOff.text = ApplicationLanguage.Text_label_close;
		this._LabelLanguageDes.text = ApplicationLanguage.Text_label_language_change;
	}

	/// <summary>
	/// Same Facebook link as OpenFacebookFanpage, but with the Diamonds cue.
	/// </summary>
	public void OpenFacebookFromDiamonds()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.Diamonds);
		Application.OpenURL(this._FacebookFanpage);
	}

	/// <summary>
	/// Activates the root, writes labels in the current language, then syncs the buttons to the
	/// flags, so the panel opens with current text and state.
	/// </summary>
	public void EnableHud()
	{
		this._TransformSettingHud.gameObject.SetActive(true);
		this.RefreshLabels();
		this.InitSetting();
	}

	/// <summary>
	/// The same nine assignments as RefreshLabels. HideAndResetSettings calls this method.
	/// </summary>
	private void RefreshLabelsOnReset()
	{
		this._Labeltitle.text = ApplicationLanguage.Text_label_settings;
		this._LabelLanguage.text = ApplicationLanguage.Text_label_language;
		this._LabelMusic.text = ApplicationLanguage.Text_label_music;
		this._LabelSound.text = ApplicationLanguage.Text_label_sound;
		this._LabelMusiOn.text = ApplicationLanguage.Text_label_open;
		this._LabelMusicOff.text = ApplicationLanguage.Text_label_close;
		this._LabelSoundOn.text = ApplicationLanguage.Text_label_open;
		this._LabelSoundOff.text = ApplicationLanguage.Text_label_close;
		this._LabelLanguageDes.text = ApplicationLanguage.Text_label_language_change;
	}

	public void DisableHud()
	{
		this._TransformSettingHud.gameObject.SetActive(false);
	}

	/// <summary>
	/// Flips SoundEnabled and shows the button matching the new state. Example: true becomes false,
	/// so SoundOn turns active, SoundOff turns inactive, and SetSoundGroup receives false. The cue
	/// is requested while the flag still holds its old value.
	/// </summary>
	public void SetSound()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		AudioSettings.SoundEnabled = !AudioSettings.SoundEnabled;
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._LabelSoundOn.text = ApplicationLanguage.Text_label_open;
		this._LabelSoundOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetSoundGroup(AudioSettings.SoundEnabled);
	}

	/// <summary>
	/// Hides first and then refreshes, so a later plain ShowSettingPanel displays labels and
	/// buttons that match the state at hide time.
	/// </summary>
	public void HideAndRefreshSettings()
	{
		this._TransformSettingHud.gameObject.SetActive(false);
		this.RefreshLabelsOnHide();
		this.RefreshAllToggleButtons();
	}

	/// <summary>
	/// Opens the Facebook address after the TapOnCraft cue.
	/// </summary>
	public void OpenFacebookFromCraft()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnCraft);
		Application.OpenURL(this._FacebookFanpage);
	}

	public void OpenFacebookFromBackward()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.Backward);
		Application.OpenURL(this._FacebookFanpage);
	}

	/// <summary>
	/// Opens the Twitter address after the MergeCompleted cue.
	/// </summary>
	public void OpenTwitterFromMerge()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.MergeCompleted);
		Application.OpenURL(this._TwitterFanpage);
	}

	/// <summary>
	/// The same toggle as SetSound, but with the TapOnCraft cue. The sound labels are rewritten
	/// too, which picks up any language change made since the panel opened.
	/// </summary>
	public void ToggleSoundFromCraft()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnCraft);
		AudioSettings.SoundEnabled = !AudioSettings.SoundEnabled;
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._LabelSoundOn.text = ApplicationLanguage.Text_label_open;
		this._LabelSoundOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetSoundGroup(AudioSettings.SoundEnabled);
	}

	/// <summary>
	/// The plain Facebook entry, using the TapOnButton cue.
	/// </summary>
	public void OpenFacebookFanpage()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		Application.OpenURL(this._FacebookFanpage);
	}

	public void HideSettingContainer()
	{
		this._TransformSettingHud.gameObject.SetActive(false);
	}

	/// <summary>
	/// Hides, rewrites labels, then syncs all four buttons through RefreshMusicButtons, which sets
	/// the sound pair as well as the music pair.
	/// </summary>
	public void HideAndResetSettings()
	{
		this._TransformSettingHud.gameObject.SetActive(false);
		this.RefreshLabelsOnReset();
		this.RefreshMusicButtons();
	}

	/// <summary>
	/// Sound toggle with the Backward cue. SetSoundGroup gets the flipped value.
	/// </summary>
	public void ToggleSoundFromBackward()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.Backward);
		AudioSettings.SoundEnabled = !AudioSettings.SoundEnabled;
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._LabelSoundOn.text = ApplicationLanguage.Text_label_open;
		this._LabelSoundOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetSoundGroup(AudioSettings.SoundEnabled);
	}

	/// <summary>
	/// Sets both pairs from the two flags, not only the music pair.
	/// </summary>
	public void RefreshMusicButtons()
	{
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._buttonMusicOn.gameObject.SetActive(!AudioSettings.MusicEnabled);
		this._buttonMusicOff.gameObject.SetActive(AudioSettings.MusicEnabled);
	}

	/// <summary>
	/// Opens the language HUD after the Backward cue. The call is skipped when no instance exists.
	/// </summary>
	public void OpenLanguageFromBackward()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.Backward);
		if (Singleton<UILanguageManager>.Instance != null)
		{
			Singleton<UILanguageManager>.Instance.EnableHud();
		}
	}

	/// <summary>
	/// Calls ShowHubCoinsFromManager on the language manager after the BoxAppear cue. The call is
	/// skipped when no instance exists.
	/// </summary>
	public void OnBoxAppearLanguageReload()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.BoxAppear);
		if (Singleton<UILanguageManager>.Instance != null)
		{
			Singleton<UILanguageManager>.Instance.ShowHubCoinsFromManager();
		}
	}

	/// <summary>
	/// The same nine label assignments. ShowAndRefreshSettings calls this method.
	/// </summary>
	private void RefreshLabelsOnShow()
	{
		this._Labeltitle.text = ApplicationLanguage.Text_label_settings;
		this._LabelLanguage.text = ApplicationLanguage.Text_label_language;
		this._LabelMusic.text = ApplicationLanguage.Text_label_music;
		this._LabelSound.text = ApplicationLanguage.Text_label_sound;
		this._LabelMusiOn.text = ApplicationLanguage.Text_label_open;
		this._LabelMusicOff.text = ApplicationLanguage.Text_label_close;
		this._LabelSoundOn.text = ApplicationLanguage.Text_label_open;
		this._LabelSoundOff.text = ApplicationLanguage.Text_label_close;
		this._LabelLanguageDes.text = ApplicationLanguage.Text_label_language_change;
	}

	/// <summary>
	/// The music counterpart of SetSound, with the ExploseGold cue. It flips MusicEnabled, syncs
	/// only the music pair and its labels, then passes the new value to SetMusicGroup. Example:
	/// false becomes true, so MusicOff shows and MusicOn hides.
	/// </summary>
	public void ToggleMusicFromExplode()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.ExploseGold);
		AudioSettings.MusicEnabled = !AudioSettings.MusicEnabled;
		this._buttonMusicOn.gameObject.SetActive(!AudioSettings.MusicEnabled);
		this._buttonMusicOff.gameObject.SetActive(AudioSettings.MusicEnabled);
		this._LabelMusiOn.text = ApplicationLanguage.Text_label_open;
		this._LabelMusicOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetMusicGroup(AudioSettings.MusicEnabled);
	}

	/// <summary>
	/// Passes SoundEvent.None as the cue. What PlayUISound does with that value is decided inside
	/// PlayUISound, and the toggle runs either way.
	/// </summary>
	public void ToggleSoundFromNone()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.None);
		AudioSettings.SoundEnabled = !AudioSettings.SoundEnabled;
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._LabelSoundOn.text = ApplicationLanguage.Text_label_open;
		this._LabelSoundOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetSoundGroup(AudioSettings.SoundEnabled);
	}

	/// <summary>
	/// Sound toggle with the TapOnButton cue, otherwise the same as SetSound.
	/// </summary>
	public void ToggleSoundFromTap()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		AudioSettings.SoundEnabled = !AudioSettings.SoundEnabled;
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._LabelSoundOn.text = ApplicationLanguage.Text_label_open;
		this._LabelSoundOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetSoundGroup(AudioSettings.SoundEnabled);
	}

	/// <summary>
	/// Opens the Facebook address after the BoxOpen cue.
	/// </summary>
	public void OpenFacebookFromBoxOpen()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.BoxOpen);
		Application.OpenURL(this._FacebookFanpage);
	}

	/// <summary>
	/// Hands off to SettingManager.RevertSettingsChanges. Nothing on this panel is changed directly
	/// here.
	/// </summary>
	public void HideSettingFromTap()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		Singleton<SettingManager>.Instance.RevertSettingsChanges();
	}

	/// <summary>
	/// Leaves through SettingManager.ExitSettingsScreen, a different call from the DisableHud used
	/// by CloseHud and the CloseSettingsPanel used by the merge variants.
	/// </summary>
	public void RequestSettingFromNone()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.None);
		Singleton<SettingManager>.Instance.ExitSettingsScreen();
	}

	/// <summary>
	/// Flips MusicEnabled and syncs only the music pair and labels. The sound pair and
	/// SetSoundGroup are left untouched.
	/// </summary>
	public void SetMusic()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		AudioSettings.MusicEnabled = !AudioSettings.MusicEnabled;
		this._buttonMusicOn.gameObject.SetActive(!AudioSettings.MusicEnabled);
		this._buttonMusicOff.gameObject.SetActive(AudioSettings.MusicEnabled);
		this._LabelMusiOn.text = ApplicationLanguage.Text_label_open;
		this._LabelMusicOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetMusicGroup(AudioSettings.MusicEnabled);
	}

	/// <summary>
	/// Opens the Facebook address after the MergeCompleted cue.
	/// </summary>
	public void OpenFacebookFromMerge()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.MergeCompleted);
		Application.OpenURL(this._FacebookFanpage);
	}

	/// <summary>
	/// The same sequence as EnableHud: activate, write labels, then sync the buttons.
	/// </summary>
	public void ShowAndInitSettings()
	{
		this._TransformSettingHud.gameObject.SetActive(true);
		this.RefreshLabels();
		this.InitSetting();
	}

	/// <summary>
	/// The same exit path as RequestSettingFromNone.
	/// </summary>
	public void RequestSettingFromNoneTap()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.None);
		Singleton<SettingManager>.Instance.ExitSettingsScreen();
	}

	public void HideSettingPanelDirect()
	{
		this._TransformSettingHud.gameObject.SetActive(false);
	}

	/// <summary>
	/// Opens the Twitter address after the Diamonds cue.
	/// </summary>
	public void OpenTwitterFromDiamonds()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.Diamonds);
		Application.OpenURL(this._TwitterFanpage);
	}

	public void OpenTwitterFromBackward()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.Backward);
		Application.OpenURL(this._TwitterFanpage);
	}

	/// <summary>
	/// Music toggle with the TapOnCraft cue. SetMusicGroup receives the flipped value.
	/// </summary>
	public void ToggleMusicFromCraft()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnCraft);
		AudioSettings.MusicEnabled = !AudioSettings.MusicEnabled;
		this._buttonMusicOn.gameObject.SetActive(!AudioSettings.MusicEnabled);
		this._buttonMusicOff.gameObject.SetActive(AudioSettings.MusicEnabled);
		this._LabelMusiOn.text = ApplicationLanguage.Text_label_open;
		this._LabelMusicOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetMusicGroup(AudioSettings.MusicEnabled);
	}

	/// <summary>
	/// Music toggle requesting SoundEvent.None as its cue.
	/// </summary>
	public void ToggleMusicFromNone()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.None);
		AudioSettings.MusicEnabled = !AudioSettings.MusicEnabled;
		this._buttonMusicOn.gameObject.SetActive(!AudioSettings.MusicEnabled);
		this._buttonMusicOff.gameObject.SetActive(AudioSettings.MusicEnabled);
		this._LabelMusiOn.text = ApplicationLanguage.Text_label_open;
		this._LabelMusicOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetMusicGroup(AudioSettings.MusicEnabled);
	}

	/// <summary>
	/// The plain Twitter entry, using the TapOnButton cue.
	/// </summary>
	public void OpenTwitterFanpage()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		Application.OpenURL(this._TwitterFanpage);
	}

	public void OpenFacebookFromTap()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		Application.OpenURL(this._FacebookFanpage);
	}

	/// <summary>
	/// Sound toggle with the Backward cue, the same steps as ToggleSoundFromBackward.
	/// </summary>
	public void ToggleSoundFromBackwardEvent()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.Backward);
		AudioSettings.SoundEnabled = !AudioSettings.SoundEnabled;
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._LabelSoundOn.text = ApplicationLanguage.Text_label_open;
		this._LabelSoundOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetSoundGroup(AudioSettings.SoundEnabled);
	}

	public void HideSettingPanelOnly()
	{
		this._TransformSettingHud.gameObject.SetActive(false);
	}

	/// <summary>
	/// Restore request with the ExploseGold cue. IapManager must exist, because it is not
	/// null-checked.
	/// </summary>
	public void RestorePurchasesFromExplode()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.ExploseGold);
		Singleton<IapManager>.Instance.RestorePurchases();
	}

	/// <summary>
	/// Plays MergeCompleted, then closes through SettingManager.CloseSettingsPanel.
	/// </summary>
	public void RequestSettingFromMerge()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.MergeCompleted);
		Singleton<SettingManager>.Instance.CloseSettingsPanel();
	}

	public void RequestSettingFromMergeAlt()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.MergeCompleted);
		Singleton<SettingManager>.Instance.CloseSettingsPanel();
	}

	/// <summary>
	/// Writes the nine labels. EnableHud, ShowAndInitSettings and HideAndRefreshButtons call it
	/// before the buttons are synced.
	/// </summary>
	private void RefreshLabels()
	{
		this._Labeltitle.text = ApplicationLanguage.Text_label_settings;
		this._LabelLanguage.text = ApplicationLanguage.Text_label_language;
		this._LabelMusic.text = ApplicationLanguage.Text_label_music;
		this._LabelSound.text = ApplicationLanguage.Text_label_sound;
		this._LabelMusiOn.text = ApplicationLanguage.Text_label_open;
		this._LabelMusicOff.text = ApplicationLanguage.Text_label_close;
		this._LabelSoundOn.text = ApplicationLanguage.Text_label_open;
		this._LabelSoundOff.text = ApplicationLanguage.Text_label_close;
		this._LabelLanguageDes.text = ApplicationLanguage.Text_label_language_change;
	}

	public void ShowSettingPanelOnly()
	{
		this._TransformSettingHud.gameObject.SetActive(true);
	}

	/// <summary>
	/// The default language entry. It opens the language HUD only when a UILanguageManager instance
	/// exists.
	/// </summary>
	public void OpenLanguage()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		if (Singleton<UILanguageManager>.Instance != null)
		{
			Singleton<UILanguageManager>.Instance.EnableHud();
		}
	}

	/// <summary>
	/// The same calls as OnBoxAppearLanguageReload.
	/// </summary>
	public void OnBoxAppearLanguageRefresh()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.BoxAppear);
		if (Singleton<UILanguageManager>.Instance != null)
		{
			Singleton<UILanguageManager>.Instance.ShowHubCoinsFromManager();
		}
	}

	/// <summary>
	/// Restore request with the ExploseGold cue.
	/// </summary>
	public void OnExplodeGoldRequested()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.ExploseGold);
		Singleton<IapManager>.Instance.RestorePurchases();
	}

	/// <summary>
	/// Hides, then refreshes labels and buttons so that a later plain show displays current state.
	/// </summary>
	public void HideAndRefreshButtons()
	{
		this._TransformSettingHud.gameObject.SetActive(false);
		this.RefreshLabels();
		this.RefreshButtonVisibility();
	}

	/// <summary>
	/// Exit through ExitSettingsScreen with the TapOnButton cue.
	/// </summary>
	public void RequestSettingFromTapButton()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		Singleton<SettingManager>.Instance.ExitSettingsScreen();
	}

	/// <summary>
	/// Activates, rewrites labels and syncs the buttons, in the same order as EnableHud but through
	/// RefreshLabelsOnShow and RefreshAllToggleButtons.
	/// </summary>
	public void ShowAndRefreshSettings()
	{
		this._TransformSettingHud.gameObject.SetActive(true);
		this.RefreshLabelsOnShow();
		this.RefreshAllToggleButtons();
	}

	public void HideSettingPanelSimple()
	{
		this._TransformSettingHud.gameObject.SetActive(false);
	}

	/// <summary>
	/// Sound toggle with the BoxAppear cue.
	/// </summary>
	public void ToggleSoundFromBoxAppear()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.BoxAppear);
		AudioSettings.SoundEnabled = !AudioSettings.SoundEnabled;
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._LabelSoundOn.text = ApplicationLanguage.Text_label_open;
		this._LabelSoundOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetSoundGroup(AudioSettings.SoundEnabled);
	}

	/// <summary>
	/// Restore request with the TapOnCraft cue.
	/// </summary>
	public void RestorePurchasesFromCraft()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnCraft);
		Singleton<IapManager>.Instance.RestorePurchases();
	}

	public void ShowSettingOverlay()
	{
		this._TransformSettingHud.gameObject.SetActive(true);
	}

	/// <summary>
	/// Revert path through SettingManager, using the None cue.
	/// </summary>
	public void HideSettingFromNone()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.None);
		Singleton<SettingManager>.Instance.RevertSettingsChanges();
	}

	public void ShowSettingPanelSimple()
	{
		this._TransformSettingHud.gameObject.SetActive(true);
	}

	/// <summary>
	/// Music toggle with the TapOnButton cue, otherwise the same as SetMusic.
	/// </summary>
	public void ToggleMusicFromTap()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		AudioSettings.MusicEnabled = !AudioSettings.MusicEnabled;
		this._buttonMusicOn.gameObject.SetActive(!AudioSettings.MusicEnabled);
		this._buttonMusicOff.gameObject.SetActive(AudioSettings.MusicEnabled);
		this._LabelMusiOn.text = ApplicationLanguage.Text_label_open;
		this._LabelMusicOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetMusicGroup(AudioSettings.MusicEnabled);
	}

	/// <summary>
	/// Syncs the four buttons to the flags. EnableHud and ShowAndInitSettings call it after the
	/// labels, and it can be called alone after a flag is changed elsewhere.
	/// </summary>
	public void InitSetting()
	{
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._buttonMusicOn.gameObject.SetActive(!AudioSettings.MusicEnabled);
		this._buttonMusicOff.gameObject.SetActive(AudioSettings.MusicEnabled);
	}

	/// <summary>
	/// The default restore entry with the TapOnButton cue. IapManager must exist when it runs.
	/// </summary>
	public void RestorePurchase()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.TapOnButton);
		Singleton<IapManager>.Instance.RestorePurchases();
	}

	/// <summary>
	/// Restore request with the Backward cue.
	/// </summary>
	public void RequestPurchaseFromBackward()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.Backward);
		Singleton<IapManager>.Instance.RestorePurchases();
	}

	/// <summary>
	/// Sets both pairs from the flags. HideAndRefreshSettings and ShowAndRefreshSettings call it
	/// after writing labels.
	/// </summary>
	public void RefreshAllToggleButtons()
	{
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._buttonMusicOn.gameObject.SetActive(!AudioSettings.MusicEnabled);
		this._buttonMusicOff.gameObject.SetActive(AudioSettings.MusicEnabled);
	}

	/// <summary>
	/// Restore request with the BoxOpen cue.
	/// </summary>
	public void OnBoxOpenPurchaseRequested()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.BoxOpen);
		Singleton<IapManager>.Instance.RestorePurchases();
	}

	/// <summary>
	/// Sets both pairs from the flags, the same way as InitSetting.
	/// </summary>
	public void RefreshSoundMusicVisibility()
	{
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._buttonMusicOn.gameObject.SetActive(!AudioSettings.MusicEnabled);
		this._buttonMusicOff.gameObject.SetActive(AudioSettings.MusicEnabled);
	}

	/// <summary>
	/// Sound toggle with the Diamonds cue. SetSoundGroup gets the new value after the flip.
	/// </summary>
	public void ToggleSoundFromDiamonds()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.Diamonds);
		AudioSettings.SoundEnabled = !AudioSettings.SoundEnabled;
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._LabelSoundOn.text = ApplicationLanguage.Text_label_open;
		this._LabelSoundOff.text = ApplicationLanguage.Text_label_close;
		AnalyticsTracker.SetSoundGroup(AudioSettings.SoundEnabled);
	}

	/// <summary>
	/// Opens the Facebook address after the BoxAppear cue.
	/// </summary>
	public void OpenFacebookFromBoxAppear()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.BoxAppear);
		Application.OpenURL(this._FacebookFanpage);
	}

	/// <summary>
	/// Opens the Twitter address after the BoxOpen cue.
	/// </summary>
	public void OpenTwitterFromBoxOpen()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.BoxOpen);
		Application.OpenURL(this._TwitterFanpage);
	}

	/// <summary>
	/// Restore request with the Diamonds cue, the same as RequestPurchaseFromDiamonds.
	/// </summary>
	public void RequestPurchaseFromDiamondsAlt()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.Diamonds);
		Singleton<IapManager>.Instance.RestorePurchases();
	}

	/// <summary>
	/// Opens the Twitter address after the ExploseGold cue.
	/// </summary>
	public void OpenTwitterFromExplode()
	{
		AnalyticsTracker.PlayUISound(this, AudioDefinitions.SoundEvent.ExploseGold);
		Application.OpenURL(this._TwitterFanpage);
	}

	/// <summary>
	/// HideAndRefreshButtons calls this method. Each On button is shown only while its flag is
	/// false, and each Off button only while its flag is true.
	/// </summary>
	public void RefreshButtonVisibility()
	{
		this._buttonSoundOn.gameObject.SetActive(!AudioSettings.SoundEnabled);
		this._buttonSoundOff.gameObject.SetActive(AudioSettings.SoundEnabled);
		this._buttonMusicOn.gameObject.SetActive(!AudioSettings.MusicEnabled);
		this._buttonMusicOff.gameObject.SetActive(AudioSettings.MusicEnabled);
	}
}
