/*
 * Holds game-wide audio values as statics; only the two toggles persist through PlayerPrefs, while
 * the other fields live in memory alone.
 */
using UnityEngine;

public static class AudioSettings
{
  public static int SelectedIndex;

  public const float ThresholdRatio = 0.2f;

  public static bool SoundEnabled
  {
    get
    {
      // A missing key reads as 1, so sound counts as on until set false; any stored value other
      // than 1 reads as off.
      return PlayerPrefs.GetInt("IsSoundOn", 1) == 1;
    }
    set
    {
      PlayerPrefs.SetInt("IsSoundOn", value ? 1 : 0);
    }
  }

  public static bool MusicEnabled
  {
    get
    {
      return PlayerPrefs.GetInt("IsMusicOn", 1) == 1;
    }
    set
    {
      PlayerPrefs.SetInt("IsMusicOn", value ? 1 : 0);
    }
  }

  public static int PendingCount = 0;

  public static int LastIndex;

  public static float FadeDuration;

  public static float ScaleFactor;
}
