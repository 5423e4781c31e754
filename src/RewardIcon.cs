/*
 * Maps reward kinds to sprites through a serialized list filled in the Inspector. Every
 * GetRewardIcon method has the same body: a linear scan of _RewardIconProperties in array order
 * that returns the Icon of the first entry whose Id equals the requested kind, or null when none
 * does. They only read the list, so for the same asset and kind they all give the same answer.
 */
using UnityEngine;

/// <summary>
/// Used as an asset; no method builds or changes the list, so what the lookups return depends
/// entirely on the asset's data.
/// </summary>
public class RewardIcon : ScriptableObject
{
  /// <summary>
  /// No uniqueness is enforced on Id: with duplicates, the entry nearer the start always wins and
  /// later ones are never returned. Each call scans from index 0, so lookup cost grows with the
  /// list length.
  /// </summary>
  [SerializeField]
  private RewardIconProperty[] _RewardIconProperties;

  /// <summary>
  /// One pairing of a reward kind with the sprite shown for it.
  /// </summary>
  [System.Serializable]
  public struct RewardIconProperty
  {
    /// <summary>
    /// Compared with == against the requested kind.
    /// </summary>
    public RewardDefinitions.RewardKind Id;
    /// <summary>
    /// May be left unassigned, in which case a matching lookup still returns null, the same as a
    /// missing kind.
    /// </summary>
    public Sprite Icon;
  }

  /// <summary>
  /// Returns on the first match, so entries after it are not examined.
  /// </summary>
  public Sprite GetRewardIcon01(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    // null means no entry has this kind or the matched entry has no sprite, so callers must check
    // before using the result.
    return null;
  }

  public Sprite GetRewardIcon02(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    // Also reached at once when the list is empty, since the loop body never runs.
    return null;
  }

  public Sprite GetRewardIcon03(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    // Same result as GetRewardIcon01 for the same kind and asset.
    return null;
  }

  public Sprite GetRewardIcon04(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite GetRewardIcon05(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    // A kind absent from the list always ends here.
    return null;
  }

  public Sprite GetRewardIcon06(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite GetRewardIcon07(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    // Adding an entry for the kind in the asset is the only way to make this return a sprite.
    return null;
  }

  public Sprite GetRewardIcon08(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite GetRewardIcon09(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite GetRewardIcon10(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    // null for a kind with no entry, as in the other lookups.
    return null;
  }

  public Sprite GetRewardIcon11(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite GetRewardIcon12(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite GetRewardIcon13(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    // An empty list or an unmatched kind both give null here.
    return null;
  }

  public Sprite GetRewardIcon14(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite GetRewardIcon15(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite GetRewardIcon16(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    // Reached only after every entry has been compared.
    return null;
  }

  public Sprite GetRewardIcon17(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite GetRewardIcon18(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite GetRewardIcon19(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    // The caller receives null when nothing matched.
    return null;
  }

  public Sprite GetRewardIcon20(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite GetRewardIcon21(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite GetRewardIcon22(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    // No entry matched the requested kind.
    return null;
  }

  public Sprite GetRewardIcon23(RewardDefinitions.RewardKind rewardKind)
  {
    for (int i = 0; i < _RewardIconProperties.Length; i++)
    {
      if (_RewardIconProperties[i].Id == rewardKind)
      {
        return _RewardIconProperties[i].Icon;
      }
    }
    // Same null result as every other lookup when the kind is not listed.
    return null;
  }
}
