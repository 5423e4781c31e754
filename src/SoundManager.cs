/*
 * Routes game audio through two AudioSources, one for music and one for one-shot sound effects,
 * picking clips from pools keyed by an event or context id. Callers register and remove clips at
 * runtime, then PlaySound and PlayMusic choose at random from the pool for that id and do nothing
 * when the pool is absent. Enable and disable calls fade the volume with DOTween on
 * time-scale-independent updates and toggle mute, with music at 0.6 and sound at 1. Awake makes
 * sure both sources exist before applying the stored on/off settings.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class SoundManager : Singleton<SoundManager>
{
    /// <summary>
    /// Either source may be left empty in the inspector; InitComponents adds a plain AudioSource
    /// for any that is missing.
    /// </summary>
    [SerializeField]
    [Header("CONTROLLER")]
    private AudioSource _MusicAudioSource;

    [SerializeField]
    private AudioSource _SoundAudioSource;

    /// <summary>
    /// Each pool maps an enum value cast to int to its clips. A clip registered twice is stored
    /// twice, which doubles its chance of being picked.
    /// </summary>
    protected Dictionary<int, List<AudioClip>> SoundClips = new Dictionary<int, List<AudioClip>>();
    protected Dictionary<int, List<AudioClip>> MusicClips = new Dictionary<int, List<AudioClip>>();

    public void RemoveMusic(MusicProperties properties)
    {
        int musicId = (int)properties.MusicId;
        List<AudioClip> clips;

        if (!MusicClips.TryGetValue(musicId, out clips))
        {
            return;
        }

        // Remove drops only the first matching entry. The key is deleted once its pool is empty,
        // so later lookups for that id fail and return early.
        clips.Remove(properties.AudioClip);

        MusicClips[musicId] = clips;

        if (clips.Count == 0)
        {
            MusicClips.Remove(musicId);
        }
    }

    public void PlaySound(AudioDefinitions.SoundEvent soundEvent)
    {
        List<AudioClip> clips;

        if (!SoundClips.TryGetValue((int)soundEvent, out clips))
        {
            return;
        }

        if (clips.Count > 0)
        {
            // Random.Range with ints excludes the upper bound, so with 3 clips the index is 0, 1
            // or 2. PlayOneShot lets several sounds overlap on the one source.
            _SoundAudioSource.PlayOneShot(clips[UnityEngine.Random.Range(0, clips.Count)]);
        }
    }

    public void RegisterSound(SoundProperties properties)
    {
        int soundId = (int)properties.SoundId;
        List<AudioClip> clips;

        if (SoundClips.TryGetValue(soundId, out clips))
        {
            clips.Add(properties.AudioClip);
            SoundClips[soundId] = clips;
        }
        else
        {
            SoundClips.Add(soundId, new List<AudioClip>() { properties.AudioClip });
        }
    }

    public void SetStateMusic(bool isOn)
    {
        if (isOn)
        {
            EnableMusic();
        }
        else
        {
            DisableMusic();
        }
    }

    public void PlayMusic(AudioDefinitions.MusicContext musicContext, bool loop = false, bool restartIfSame = true)
    {
        // Completing pending tweens with their callbacks runs an earlier call's clip swap now.
        // This keeps a stale callback from swapping clips after this call.
        _MusicAudioSource.DOComplete(true);

        List<AudioClip> clips;
        if (!MusicClips.TryGetValue((int)musicContext, out clips))
        {
            return;
        }

        if (clips.Count <= 0)
        {
            return;
        }

        // The index is chosen once and captured by the callback below, so the clip compared here
        // is the same one swapped in after the fade.
        int clipIndex = UnityEngine.Random.Range(0, clips.Count);

        // Clips are compared by name, not by reference. When restartIfSame is false and the pick
        // has the same name, playback continues untouched.
        if (!object.ReferenceEquals(_MusicAudioSource.clip, null) && !restartIfSame &&
            clips[clipIndex].name == _MusicAudioSource.clip.name)
        {
            return;
        }

        // Fades out over 0.5 s, then swaps the clip, starts it and fades back up to 0.6. The mute
        // flag is not changed here.
        _MusicAudioSource.DOFade(0f, 0.5f).OnComplete(delegate
        {
            _MusicAudioSource.clip = clips[clipIndex];
            _MusicAudioSource.loop = loop;
            _MusicAudioSource.Play();
            _MusicAudioSource.DOFade(0.6f, 0.5f);
        });
    }

    public void DisableSound(bool fade = true)
    {
        if (_SoundAudioSource == null)
        {
            return;
        }

        // Killing without completing stops an in-flight fade-in, so it cannot raise the volume
        // again after this call.
        _SoundAudioSource.DOKill();

        if (fade)
        {
            // Mute is set only once the fade reaches zero. The independent update keeps the fade
            // running even when Time.timeScale is zero.
            _SoundAudioSource.DOFade(0f, 0.5f).OnComplete(() => _SoundAudioSource.mute = true)
                .SetUpdate(isIndependentUpdate: true);
        }
        else
        {
            _SoundAudioSource.mute = true;
            _SoundAudioSource.volume = 0f;
        }
    }

    public void SetStateSound(bool isOn)
    {
        if (isOn)
        {
            EnableSound();
        }
        else
        {
            DisableSound();
        }
    }

    public void EnableMusic(bool fade = true)
    {
        if (_MusicAudioSource != null)
        {
            // Unmuting before the fade lets the fade-in be heard from the start.
            _MusicAudioSource.mute = false;
            _MusicAudioSource.DOKill();

            if (fade)
            {
                _MusicAudioSource.DOFade(0.6f, 0.5f).SetUpdate(isIndependentUpdate: true);
            }
            else
            {
                _MusicAudioSource.volume = 0.6f;
            }
        }
    }

    public void RemoveSound(SoundProperties properties)
    {
        int soundId = (int)properties.SoundId;
        List<AudioClip> list;

        if (!SoundClips.TryGetValue(soundId, out list))
        {
            return;
        }

        list.Remove(properties.AudioClip);
        SoundClips[soundId] = list;

        if (list.Count == 0)
        {
            SoundClips.Remove(soundId);
        }
    }

    protected override void Awake()
    {
        // InitComponents runs first because the state methods return early when a source is
        // missing. With the default fade, the startup states fade in or out over 0.5 s.
        base.Awake();

        InitComponents();

        SetStateSound(AudioSettings.SoundEnabled);
        SetStateMusic(AudioSettings.MusicEnabled);
    }

    private void InitComponents()
    {
        if (_MusicAudioSource == null)
        {
            _MusicAudioSource = gameObject.AddComponent<AudioSource>();
        }

        if (_SoundAudioSource == null)
        {
            _SoundAudioSource = gameObject.AddComponent<AudioSource>();
        }
    }

    public void EnableSound(bool fade = true)
    {
        if (_SoundAudioSource == null)
        {
            return;
        }

        _SoundAudioSource.mute = false;
        _SoundAudioSource.DOKill();

        if (fade)
        {
            _SoundAudioSource.DOFade(1f, 0.5f).SetUpdate(isIndependentUpdate: true);
        }
        else
        {
            _SoundAudioSource.volume = 1f;
        }
    }

    public void RegisterMusic(MusicProperties properties)
    {
        int musicId = (int)properties.MusicId;
        List<AudioClip> clips;

        if (MusicClips.TryGetValue(musicId, out clips))
        {
            clips.Add(properties.AudioClip);
            MusicClips[musicId] = clips;
        }
        else
        {
            MusicClips.Add(musicId, new List<AudioClip>() { properties.AudioClip });
        }
    }

    public void StopMusic()
    {
        // Killing with completion finishes any pending crossfade, clip swap included, before the
        // fade-out that then stops playback.
        _MusicAudioSource.DOKill(true);

        _MusicAudioSource.DOFade(0f, 0.5f).OnComplete(() => _MusicAudioSource.Stop());
    }

    public void DisableMusic(bool fade = true)
    {
        if (_MusicAudioSource == null)
        {
            return;
        }

        _MusicAudioSource.DOKill();

        if (fade)
        {
            _MusicAudioSource.DOFade(0f, 0.5f).OnComplete(() => _MusicAudioSource.mute = true)
                .SetUpdate(isIndependentUpdate: true);
        }
        else
        {
            _MusicAudioSource.mute = true;
            _MusicAudioSource.volume = 0f;
        }
    }
}
