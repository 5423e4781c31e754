using UnityEngine;

/// <summary>
/// The game's UI sound calls, under the names each caller uses. Every "play" call hands on to
/// SoundManager and does nothing while no SoundManager is awake; sender is the component that asks
/// and is not otherwise used.
/// </summary>
public static class AnalyticsTracker
{
    #region Sounds

    public static void PlaySound(MonoBehaviour sender, AudioDefinitions.SoundEvent soundEvent)
    {
        // ReferenceEquals skips Unity's overloaded null test, as SoundRegister does.
        if (object.ReferenceEquals(Singleton<SoundManager>.InstanceAwake(), null))
        {
            return;
        }
        Singleton<SoundManager>.Instance.PlaySound(soundEvent);
    }

    /// <summary>
    /// The extension form: this.TapOnButton(sound).
    /// </summary>
    public static void TapOnButton(this MonoBehaviour sender, AudioDefinitions.SoundEvent soundEvent)
    {
        PlaySound(sender, soundEvent);
    }

    public static void PlayUISound(MonoBehaviour sender, AudioDefinitions.SoundEvent soundEvent)
    {
        PlaySound(sender, soundEvent);
    }

    public static void PlaySoundById(MonoBehaviour sender, AudioDefinitions.SoundEvent soundEvent)
    {
        PlaySound(sender, soundEvent);
    }

    public static void PlaySoundEvent(MonoBehaviour sender, AudioDefinitions.SoundEvent soundEvent)
    {
        PlaySound(sender, soundEvent);
    }

    public static void PlayPersistentSound(MonoBehaviour sender, AudioDefinitions.SoundEvent soundEvent)
    {
        PlaySound(sender, soundEvent);
    }

    public static void PlayAudioFromData(MonoBehaviour sender, AudioDefinitions.SoundEvent soundEvent)
    {
        PlaySound(sender, soundEvent);
    }

    public static void PlayTapWorkBox(MonoBehaviour sender, AudioDefinitions.SoundEvent soundEvent)
    {
        PlaySound(sender, soundEvent);
    }

    public static void OnPlaySound(MonoBehaviour sender, AudioDefinitions.SoundEvent soundEvent)
    {
        PlaySound(sender, soundEvent);
    }

    public static void ButtonClickSfx(MonoBehaviour sender, AudioDefinitions.SoundEvent soundEvent)
    {
        PlaySound(sender, soundEvent);
    }

    #endregion
    #region Music

    /// <summary>
    /// Same rules as SoundManager.PlayMusic: loop sets the clip to loop, and with restartIfSame
    /// false a track already playing under the same clip name is left running.
    /// </summary>
    public static void PlayMusic(MonoBehaviour sender, AudioDefinitions.MusicContext musicContext, bool loop, bool restartIfSame)
    {
        if (object.ReferenceEquals(Singleton<SoundManager>.InstanceAwake(), null))
        {
            return;
        }
        Singleton<SoundManager>.Instance.PlayMusic(musicContext, loop, restartIfSame);
    }

    #endregion
    #region On and off

    /// <summary>
    /// Mutes or unmutes every sound effect, e.g. after the player's sound setting changed.
    /// </summary>
    public static void SetSoundGroup(bool isOn)
    {
        if (object.ReferenceEquals(Singleton<SoundManager>.InstanceAwake(), null))
        {
            return;
        }
        Singleton<SoundManager>.Instance.SetStateSound(isOn);
    }

    /// <summary>
    /// Mutes or unmutes the music, e.g. after the player's music setting changed.
    /// </summary>
    public static void SetMusicGroup(bool isOn)
    {
        if (object.ReferenceEquals(Singleton<SoundManager>.InstanceAwake(), null))
        {
            return;
        }
        Singleton<SoundManager>.Instance.SetStateMusic(isOn);
    }

    #endregion
}
