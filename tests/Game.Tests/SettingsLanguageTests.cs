using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The settings panel: sound on and off, and the language choice.</summary>
public class SettingsLanguageTests
{
	private static void Run(string line)
	{
		Program.Execute(line, TextWriter.Null);
	}

	private static bool Shown(Component owner, string field)
	{
		return ((Component)SceneBinder.Get(owner, field)).gameObject.activeInHierarchy;
	}

	private static string Text(Component owner, string field)
	{
		return ((Text)SceneBinder.Get(owner, field)).text;
	}

	private static AudioSource SoundSource()
	{
		return (AudioSource)SceneBinder.Get(Singleton<SoundManager>.Instance, "_SoundAudioSource");
	}

	/// <summary>A player past the tutorial (the wall's material panel answers once it is done).</summary>
	private static void StartPastTutorial()
	{
		GameHost.StartFresh();
		foreach (TutorialSteps.TutorialStep step in System.Enum.GetValues(typeof(TutorialSteps.TutorialStep)))
		{
			PlayerData.SetTutorialDone(step, true);
		}
		Engine.Run(3);
	}

	/// <summary>The name the wall's material panel shows for iron ore.</summary>
	private static string IronOreName()
	{
		ButtonSprites wall = Engine.FindActive<ButtonSprites>().Find(b => b.buttonEnum == ButtonSprites.ButtonAction.unlockMaterialView);
		Program.Tap(wall.gameObject);
		UnlockItemCell cell = Engine.FindActive<UnlockItemCell>().Find(c => (int)SceneBinder.Get(c, "_ItemId") == 10100);
		string name = Text(cell, "_LabName");
		Run("UIUnlockItemManager[0].BtnClose");
		return name;
	}

	[Fact]
	public void SoundOffAndOnThenGermanStaysAfterANewStart()
	{
		StartPastTutorial();
		UIGameManager hud = Singleton<UIGameManager>.Instance;
		Assert.Equal("Idle earnings", Text(hud, "_TextIdleTitle"));
		Assert.Equal("Iron Ore", IronOreName());

		// Sound off: saved, the "on" button shows in place of "off", and the sound source fades to mute.
		Run("UIGameManager[0].OpenSettings");
		UISettingManager settings = Engine.FindActive<UISettingManager>()[0];
		Assert.True(Shown(settings, "_TransformSettingHud"));
		Run("UISettingManager[0].SetSound");
		Assert.Equal(0, PlayerPrefs.GetInt("IsSoundOn"));
		Assert.True(Shown(settings, "_buttonSoundOn"));
		Assert.False(Shown(settings, "_buttonSoundOff"));
		Engine.Run(1);
		Assert.True(SoundSource().mute);
		Run("UISettingManager[0].SetSound");
		Assert.Equal(1, PlayerPrefs.GetInt("IsSoundOn"));
		Assert.False(Shown(settings, "_buttonSoundOn"));
		Assert.True(Shown(settings, "_buttonSoundOff"));
		Engine.Run(1);
		Assert.False(SoundSource().mute);

		// German: the language panel's button for "de".
		Run("UISettingManager[0].OpenLanguage");
		LanguageItem german = Engine.FindActive<LanguageItem>().Find(i => (string)SceneBinder.Get(i, "languageCode") == "de");
		german.LanguageCallBack();
		Assert.Equal("de", PlayerPrefs.GetString("PlayerLanguage"));
		Assert.Equal("Leerlauf-Einnahmen", Text(hud, "_TextIdleTitle"));
		Run("UISettingManager[0].CloseHud");
		Assert.Equal("Eisenerz", IronOreName());

		// The next start comes up in German (the offline earnings screen greets the player first).
		GameHost.QuitAndRestart();
		Engine.Run(3);
		Assert.Equal("Leerlauf-Einnahmen", Text(Singleton<UIGameManager>.Instance, "_TextIdleTitle"));
		Run("OfflineManager[0].DisableOfflineManager");
		Assert.Equal("Eisenerz", IronOreName());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheOtherSoundHandlersAlsoFlipTheSettingAndShowOneButtonOfThePair()
	{
		// These handlers wrote the setting back unchanged and showed both buttons of the pair.
		GameHost.StartGame();
		Run("UIGameManager[0].OpenSettings");
		UISettingManager settings = Engine.FindActive<UISettingManager>()[0];
		Run("UISettingManager[0].ToggleSoundFromDiamonds");
		Assert.Equal(0, PlayerPrefs.GetInt("IsSoundOn"));
		Run("UISettingManager[0].RefreshAllToggleButtons");
		Assert.True(Shown(settings, "_buttonSoundOn"));
		Assert.False(Shown(settings, "_buttonSoundOff"));
		Assert.Empty(Engine.Exceptions);
	}
}
