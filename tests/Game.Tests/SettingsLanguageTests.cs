using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The settings panel: sound on and off, and the language choice.</summary>
public class SettingsLanguageTests
{
	private static AudioSource SoundSource()
	{
		return (AudioSource)SceneBinder.Get(Singleton<SoundManager>.Instance, "_SoundAudioSource");
	}

	/// <summary>The name the wall's material panel shows for iron ore.</summary>
	private static string IronOreName()
	{
		GameHost.Tap(ButtonSprites.ButtonAction.unlockMaterialView);
		UnlockItemCell cell = Engine.FindActive<UnlockItemCell>().Find(c => (int)SceneBinder.Get(c, "_ItemId") == 10100);
		string name = GameHost.TextOf(cell, "_LabName");
		GameHost.Do("UIUnlockItemManager[0].BtnClose");
		return name;
	}

	[Fact]
	public void SoundOffAndOnThenGermanStaysAfterANewStart()
	{
		GameHost.StartPastTutorial();
		UIGameManager hud = Singleton<UIGameManager>.Instance;
		Assert.Equal("Idle earnings", GameHost.TextOf(hud, "_TextIdleTitle"));
		Assert.Equal("Iron Ore", IronOreName());

		// Sound off: saved, the "on" button shows in place of "off", and the sound source fades to mute.
		GameHost.Do("UIGameManager[0].OpenSettings");
		UISettingManager settings = Engine.FindActive<UISettingManager>()[0];
		Assert.True(GameHost.Shown(settings, "_TransformSettingHud"));
		GameHost.Do("UISettingManager[0].SetSound");
		Assert.Equal(0, PlayerPrefs.GetInt("IsSoundOn"));
		Assert.True(GameHost.Shown(settings, "_buttonSoundOn"));
		Assert.False(GameHost.Shown(settings, "_buttonSoundOff"));
		Engine.Run(1);
		Assert.True(SoundSource().mute);
		GameHost.Do("UISettingManager[0].SetSound");
		Assert.Equal(1, PlayerPrefs.GetInt("IsSoundOn"));
		Assert.False(GameHost.Shown(settings, "_buttonSoundOn"));
		Assert.True(GameHost.Shown(settings, "_buttonSoundOff"));
		Engine.Run(1);
		Assert.False(SoundSource().mute);

		// German: the language panel's button for "de".
		GameHost.Do("UISettingManager[0].OpenLanguage");
		LanguageItem german = Engine.FindActive<LanguageItem>().Find(i => (string)SceneBinder.Get(i, "languageCode") == "de");
		german.LanguageCallBack();
		Assert.Equal("de", PlayerPrefs.GetString("PlayerLanguage"));
		Assert.Equal("Leerlauf-Einnahmen", GameHost.TextOf(hud, "_TextIdleTitle"));
		GameHost.Do("UISettingManager[0].CloseHud");
		Assert.Equal("Eisenerz", IronOreName());

		// The next start comes up in German (the offline earnings screen greets the player first).
		GameHost.QuitAndRestart();
		Engine.Run(3);
		Assert.Equal("Leerlauf-Einnahmen", GameHost.TextOf(Singleton<UIGameManager>.Instance, "_TextIdleTitle"));
		GameHost.Do("OfflineManager[0].DisableOfflineManager");
		Assert.Equal("Eisenerz", IronOreName());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheOtherSoundHandlersAlsoFlipTheSettingAndShowOneButtonOfThePair()
	{
		// These handlers wrote the setting back unchanged and showed both buttons of the pair.
		GameHost.StartGame();
		GameHost.Do("UIGameManager[0].OpenSettings");
		UISettingManager settings = Engine.FindActive<UISettingManager>()[0];
		GameHost.Do("UISettingManager[0].ToggleSoundFromDiamonds");
		Assert.Equal(0, PlayerPrefs.GetInt("IsSoundOn"));
		GameHost.Do("UISettingManager[0].RefreshAllToggleButtons");
		Assert.True(GameHost.Shown(settings, "_buttonSoundOn"));
		Assert.False(GameHost.Shown(settings, "_buttonSoundOff"));
		Assert.Empty(Engine.Exceptions);
	}
}
