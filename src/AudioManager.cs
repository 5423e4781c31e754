/*
 * Plays a game's sound effects and one music track through a single AudioSource, and exposes the
 * first instance as a static singleton. Awake registers the first AudioManager that wakes while
 * the static field is null, keeps its GameObject across scene loads, takes the AudioSource on that
 * GameObject and copies isMuted onto it; the playing and stopping methods all act on that source.
 * The sound-effect methods map a SoundEffect value to one of seven serialized clips and layer it
 * over whatever is playing with PlayOneShot. The music methods load the music clip onto the same
 * source, looping or not, and skip it when isMuted is true, while the stop methods halt the
 * source.
 */
using UnityEngine;

/// <summary>
/// Must sit on a GameObject that also has an AudioSource, because Awake reads it with GetComponent;
/// a further AudioManager that wakes while one is registered stays unregistered and keeps its
/// inspector values.
/// </summary>
public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Members take the implicit values 0 through 6 in declaration order, so SFX_READY_GO is 0 and
    /// SFX_BINGO is 6; the switches below list them in another order, which does not matter because
    /// each case matches by value.
    /// </summary>
    public enum SoundEffect { SFX_READY_GO, SFX_GOOD, SFX_GREAT, SFX_EXCELLENT, SFX_AMAZING, SFX_UNBEARABLE, SFX_BINGO }

    /// <summary>
    /// The seven effect clips are private and reached only through the SoundEffect switches;
    /// whatever is assigned in the inspector, including nothing, is what gets handed to
    /// PlayOneShot.
    /// </summary>
    [SerializeField]
    private AudioClip m_amazingClip;
    [SerializeField]
    private AudioClip m_binggoClip;
    [SerializeField]
    private AudioClip m_excellentClip;
    [SerializeField]
    private AudioClip m_goodClip;
    [SerializeField]
    private AudioClip m_greatClip;
    [SerializeField]
    private AudioClip m_readygoClip;
    [SerializeField]
    private AudioClip m_unbearableClip;
    /// <summary>
    /// The single music track; every looping and play-once music method writes this into the shared
    /// source's clip slot, replacing any clip set there before.
    /// </summary>
    [SerializeField]
    private AudioClip m_musicClip;

    /// <summary>
    /// Shared by effects and music. It is public, but the registered instance overwrites any
    /// inspector value with its own AudioSource in Awake, so the Stop methods act on the track
    /// started by the music methods.
    /// </summary>
    public AudioSource m_audioTrackSrc;

    /// <summary>
    /// Read in two places: Awake copies it to the source's mute flag once, and each music method
    /// checks it before starting. Changing it later therefore blocks new music but does not mute or
    /// unmute the source, and the effect methods never read it.
    /// </summary>
    public bool isMuted;

    /// <summary>
    /// Static backing field for the singleton; it stays null until the first Awake runs, so
    /// GetInstance1 to GetInstance8 and Instance return null to any caller that runs before then.
    /// </summary>
    private static AudioManager instance;

    /// <summary>
    /// Picks the clip for effect and plays it once on the shared source without replacing its clip,
    /// so a running music track keeps going underneath.
    /// </summary>
    public void PlaySfx1(SoundEffect effect)
    {
        // Fallback used only when effect matches no case, which needs a value cast from an int
        // outside 0 to 6: (SoundEffect)7 falls through the switch and plays the good clip.
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        // PlayOneShot leaves clip and loop alone, so the settings made by the music methods
        // survive an effect.
        m_audioTrackSrc.PlayOneShot(playClip);
    }

    /// <summary>
    /// Same mapping and call as PlaySfx1; SFX_GREAT, for example, selects m_greatClip.
    /// </summary>
    public void PlaySfx2(SoundEffect effect)
    {
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        m_audioTrackSrc.PlayOneShot(playClip);
    }

    /// <summary>
    /// Plays an effect through PlayOneShot exactly as PlaySfx1 does, leaving the source's clip and
    /// loop settings unchanged.
    /// </summary>
    public void PlayClip(SoundEffect effect)
    {
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        m_audioTrackSrc.PlayOneShot(playClip);
    }

    /// <summary>
    /// Stops the shared source, halting a track started by PlayMusic or any PlayLoopingMusic or
    /// PlayOnceMusic method; StopMusic and StopPlayback1 to StopPlayback16 each make this same
    /// single call.
    /// </summary>
    public void StopPlayback1()
    {
        m_audioTrackSrc.Stop();
    }

    /// <summary>
    /// Same mapping as PlaySfx1; SFX_READY_GO, value 0, selects m_readygoClip.
    /// </summary>
    public void PlaySfx3(SoundEffect effect)
    {
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        m_audioTrackSrc.PlayOneShot(playClip);
    }

    /// <summary>
    /// Stop leaves clip and loop as they were, and every music method reassigns both before calling
    /// Play, so nothing needs resetting here.
    /// </summary>
    public void StopMusic()
    {
        m_audioTrackSrc.Stop();
    }

    /// <summary>
    /// When isMuted is false, loads the music clip with loop on and starts it; when isMuted is true
    /// it returns without touching the source, so music already playing carries on.
    /// </summary>
    public void PlayLoopingMusic1()
    {
        if (!isMuted)
        {
            m_audioTrackSrc.clip = m_musicClip;
            m_audioTrackSrc.loop = true;
            m_audioTrackSrc.Play();
        }
    }

    public void StopPlayback2()
    {
        m_audioTrackSrc.Stop();
    }

    /// <summary>
    /// Returns the registered instance, or null before the first Awake; GetInstance2 to
    /// GetInstance8 and Instance read the same field.
    /// </summary>
    public static AudioManager GetInstance1()
    {
        return instance;
    }

    /// <summary>
    /// Same as the looping variant except loop is false, so the track ends after one pass, and it
    /// overrides a loop flag left on by an earlier looping call.
    /// </summary>
    public void PlayOnceMusic1()
    {
        if (!isMuted)
        {
            m_audioTrackSrc.clip = m_musicClip;
            m_audioTrackSrc.loop = false;
            m_audioTrackSrc.Play();
        }
    }

    /// <summary>
    /// Identical to PlayOnceMusic1, including the isMuted check that leaves the source untouched
    /// when muted.
    /// </summary>
    public void PlayOnceMusic2()
    {
        if (!isMuted)
        {
            m_audioTrackSrc.clip = m_musicClip;
            m_audioTrackSrc.loop = false;
            m_audioTrackSrc.Play();
        }
    }

    /// <summary>
    /// Same mapping as PlaySfx1; SFX_BINGO, value 6, selects m_binggoClip.
    /// </summary>
    public void PlaySfx4(SoundEffect effect)
    {
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        m_audioTrackSrc.PlayOneShot(playClip);
    }

    /// <summary>
    /// Identical to PlayLoopingMusic1: sets the music clip, turns loop on and plays, unless isMuted
    /// is true.
    /// </summary>
    public void PlayLoopingMusic2()
    {
        if (!isMuted)
        {
            m_audioTrackSrc.clip = m_musicClip;
            m_audioTrackSrc.loop = true;
            m_audioTrackSrc.Play();
        }
    }

    /// <summary>
    /// Same single Stop call as StopPlayback1.
    /// </summary>
    public void StopPlayback3()
    {
        m_audioTrackSrc.Stop();
    }

    public void StopPlayback4()
    {
        m_audioTrackSrc.Stop();
    }

    /// <summary>
    /// Same static read as GetInstance1; it needs no instance, so it works from any class.
    /// </summary>
    public static AudioManager GetInstance2()
    {
        return instance;
    }

    public void StopPlayback5()
    {
        m_audioTrackSrc.Stop();
    }

    public static AudioManager GetInstance3()
    {
        return instance;
    }

    public void StopPlayback6()
    {
        m_audioTrackSrc.Stop();
    }

    public static AudioManager GetInstance4()
    {
        return instance;
    }

    public void StopPlayback7()
    {
        m_audioTrackSrc.Stop();
    }

    public static AudioManager GetInstance5()
    {
        return instance;
    }

    public void StopPlayback8()
    {
        m_audioTrackSrc.Stop();
    }

    public void StopPlayback9()
    {
        m_audioTrackSrc.Stop();
    }

    /// <summary>
    /// Same mapping as PlaySfx1; SFX_EXCELLENT selects m_excellentClip.
    /// </summary>
    public void PlaySfx5(SoundEffect effect)
    {
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        m_audioTrackSrc.PlayOneShot(playClip);
    }

    /// <summary>
    /// Identical to PlayLoopingMusic1; calling it while that track is playing restarts it through
    /// Play.
    /// </summary>
    public void PlayLoopingMusic3()
    {
        if (!isMuted)
        {
            m_audioTrackSrc.clip = m_musicClip;
            m_audioTrackSrc.loop = true;
            m_audioTrackSrc.Play();
        }
    }

    /// <summary>
    /// Same mapping as PlaySfx1; SFX_AMAZING selects m_amazingClip.
    /// </summary>
    public void PlaySfx6(SoundEffect effect)
    {
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        m_audioTrackSrc.PlayOneShot(playClip);
    }

    /// <summary>
    /// Same mapping as PlaySfx1; SFX_UNBEARABLE selects m_unbearableClip.
    /// </summary>
    public void PlaySfx7(SoundEffect effect)
    {
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        m_audioTrackSrc.PlayOneShot(playClip);
    }

    /// <summary>
    /// Same mapping as PlaySfx1; SFX_GOOD selects m_goodClip, the same clip as the fallback.
    /// </summary>
    public void PlaySfx8(SoundEffect effect)
    {
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        m_audioTrackSrc.PlayOneShot(playClip);
    }

    /// <summary>
    /// Same single Stop call as StopPlayback1.
    /// </summary>
    public void StopPlayback10()
    {
        m_audioTrackSrc.Stop();
    }

    /// <summary>
    /// Identical to PlayLoopingMusic1, gated by isMuted in the same way.
    /// </summary>
    public void PlayLoopingMusic4()
    {
        if (!isMuted)
        {
            m_audioTrackSrc.clip = m_musicClip;
            m_audioTrackSrc.loop = true;
            m_audioTrackSrc.Play();
        }
    }

    public void StopPlayback11()
    {
        m_audioTrackSrc.Stop();
    }

    public static AudioManager GetInstance6()
    {
        return instance;
    }

    /// <summary>
    /// Identical to PlayOnceMusic1: loop off, one pass, skipped when isMuted is true.
    /// </summary>
    public void PlayOnceMusic4()
    {
        if (!isMuted)
        {
            m_audioTrackSrc.clip = m_musicClip;
            m_audioTrackSrc.loop = false;
            m_audioTrackSrc.Play();
        }
    }

    /// <summary>
    /// Same static read as GetInstance1.
    /// </summary>
    public static AudioManager GetInstance7()
    {
        return instance;
    }

    public void StopPlayback12()
    {
        m_audioTrackSrc.Stop();
    }

    /// <summary>
    /// Identical to PlayOnceMusic1.
    /// </summary>
    public void PlayOnceMusic3()
    {
        if (!isMuted)
        {
            m_audioTrackSrc.clip = m_musicClip;
            m_audioTrackSrc.loop = false;
            m_audioTrackSrc.Play();
        }
    }

    /// <summary>
    /// Same mapping as PlaySfx1; the call returns at once while the clip plays on the source.
    /// </summary>
    public void PlaySfx9(SoundEffect effect)
    {
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        m_audioTrackSrc.PlayOneShot(playClip);
    }

    /// <summary>
    /// Identical to PlayLoopingMusic1.
    /// </summary>
    public void PlayLoopingMusic6()
    {
        if (!isMuted)
        {
            m_audioTrackSrc.clip = m_musicClip;
            m_audioTrackSrc.loop = true;
            m_audioTrackSrc.Play();
        }
    }

    /// <summary>
    /// Starts the music clip looping, exactly as PlayLoopingMusic1 does, and does nothing when
    /// isMuted is true.
    /// </summary>
    public void PlayMusic()
    {
        if (!isMuted)
        {
            m_audioTrackSrc.clip = m_musicClip;
            m_audioTrackSrc.loop = true;
            m_audioTrackSrc.Play();
        }
    }

    public void StopPlayback13()
    {
        m_audioTrackSrc.Stop();
    }

    public void StopPlayback14()
    {
        m_audioTrackSrc.Stop();
    }

    /// <summary>
    /// The private setter means only this class can register the singleton, and it does so once,
    /// inside Awake.
    /// </summary>
    public static AudioManager Instance { get { return instance; } private set { instance = value; } }

    public void StopPlayback15()
    {
        m_audioTrackSrc.Stop();
    }

    /// <summary>
    /// Same mapping as PlaySfx1; effects played in quick succession overlap, because PlayOneShot
    /// does not cut off earlier one-shots.
    /// </summary>
    public void PlaySfx10(SoundEffect effect)
    {
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        m_audioTrackSrc.PlayOneShot(playClip);
    }

    /// <summary>
    /// Identical to PlayLoopingMusic1.
    /// </summary>
    public void PlayLoopingMusic5()
    {
        if (!isMuted)
        {
            m_audioTrackSrc.clip = m_musicClip;
            m_audioTrackSrc.loop = true;
            m_audioTrackSrc.Play();
        }
    }

    /// <summary>
    /// Runs on each AudioManager as it loads; the null check lets only the first one to wake
    /// register itself and configure its source.
    /// </summary>
    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            // Keeps this GameObject, with its AudioSource and clips, alive when a new scene loads,
            // so the registered instance persists across scenes.
            DontDestroyOnLoad(gameObject);
            // Replaces any inspector-assigned source with the AudioSource on this same GameObject.
            m_audioTrackSrc = GetComponent<AudioSource>();
            // Applies isMuted once; the source's mute flag silences effects as well as music, and
            // later changes to isMuted are not copied here.
            m_audioTrackSrc.mute = isMuted;
        }
    }

    public void StopPlayback16()
    {
        m_audioTrackSrc.Stop();
    }

    /// <summary>
    /// Identical to PlayOnceMusic1.
    /// </summary>
    public void PlayOnceMusic5()
    {
        if (!isMuted)
        {
            m_audioTrackSrc.clip = m_musicClip;
            m_audioTrackSrc.loop = false;
            m_audioTrackSrc.Play();
        }
    }

    /// <summary>
    /// Same mapping as PlaySfx1.
    /// </summary>
    public void PlaySfx11(SoundEffect effect)
    {
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        m_audioTrackSrc.PlayOneShot(playClip);
    }

    /// <summary>
    /// Same static read as GetInstance1.
    /// </summary>
    public static AudioManager GetInstance8()
    {
        return instance;
    }

    /// <summary>
    /// Same mapping and PlayOneShot call as PlaySfx1.
    /// </summary>
    public void PlaySfx12(SoundEffect effect)
    {
        AudioClip playClip = m_goodClip;

        switch (effect)
        {
            case SoundEffect.SFX_GOOD:
                {
                    playClip = m_goodClip;
                }
                break;
            case SoundEffect.SFX_GREAT:
                {
                    playClip = m_greatClip;
                }
                break;
            case SoundEffect.SFX_EXCELLENT:
                {
                    playClip = m_excellentClip;
                }
                break;
            case SoundEffect.SFX_AMAZING:
                {
                    playClip = m_amazingClip;
                }
                break;
            case SoundEffect.SFX_UNBEARABLE:
                {
                    playClip = m_unbearableClip;
                }
                break;
            case SoundEffect.SFX_READY_GO:
                {
                    playClip = m_readygoClip;
                }
                break;
            case SoundEffect.SFX_BINGO:
                {
                    playClip = m_binggoClip;
                }
                break;
        }
        m_audioTrackSrc.PlayOneShot(playClip);
    }
}
