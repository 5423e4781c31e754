/*
 * Stores, per reward level, a weighted list of item levels and draws one of them at random. Each
 * RollItemLevel method scans _RewardProperties for entries whose Level equals the argument and
 * sums the Percent weights of that entry's Details. It then takes an integer from
 * UnityEngine.Random and walks the running sum until it passes the draw, returning that detail's
 * ItemLevel. The methods differ in where their loops start, what the sums start at, the lower
 * bound of the draw and the value returned when nothing is picked, so they are not
 * interchangeable. They only read the table; the one shared mutable state they touch is Unity's
 * global random generator.
 */
using UnityEngine;

/// <summary>
/// As a ScriptableObject it lives as an asset whose table is filled in the Inspector, and calling
/// code needs a reference to that asset, since nothing here builds or changes the table.
/// </summary>
public class RandomReward : ScriptableObject
{
  /// <summary>
  /// Searched linearly in array order on every roll. Several entries may share a Level, and a match
  /// that yields no pick does not end the scan, so a later entry with the same Level is then tried.
  /// </summary>
  [SerializeField]
  private RandomRewardProperty[] _RewardProperties;

  /// <summary>
  /// One row of the table: a level key plus the weighted options that can be drawn for it.
  /// </summary>
  [System.Serializable]
  public struct RandomRewardProperty
  {
    /// <summary>
    /// Compared with == against the argument of the roll methods; no ordering or uniqueness is
    /// enforced on it.
    /// </summary>
    public int Level;
    /// <summary>
    /// Order matters: the running sum is built in this order, so each detail owns the band of draws
    /// between the previous sum and its own.
    /// </summary>
    public RandomRewardDetails[] Details;
  }

  /// <summary>
  /// One weighted option inside a row.
  /// </summary>
  [System.Serializable]
  public struct RandomRewardDetails
  {
    /// <summary>
    /// Value handed back to the caller when this detail is picked.
    /// </summary>
    public int ItemLevel;
    /// <summary>
    /// A relative weight, not a share of 100: Range only limits the Inspector slider, and the draw
    /// spans the actual sum, so weights 1 and 3 give 25% and 75% in RollItemLevel05. A weight of 0
    /// leaves the sum unchanged, so that detail can never be the one whose sum first exceeds the
    /// draw.
    /// </summary>
    [Range(0, 100)]
    public int Percent;
  }

  public int RollItemLevel01(int level)
  {
    for (int i = 1; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(0, total);
        total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Reached when no entry matched or no detail was picked; this method yields 0, unlike the 1
    // several other methods return.
    return 0;
  }

  public int RollItemLevel02(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(1, total);
        total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Returns 1 once the outer scan finishes without returning an item level.
    return 1;
  }

  public int RollItemLevel03(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 0;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(0, total);
        total = 0;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Nothing picked, so the caller gets 1.
    return 1;
  }

  public int RollItemLevel04(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(1, total);
        total = 1;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Default of 1 after the outer loop runs out.
    return 1;
  }

  /// <summary>
  /// Plain weighted draw over every detail of each matching entry. With weights 50, 30 and 20 for
  /// item levels 1, 2 and 3, total is 100 and the draw falls in 0 to 99; a draw of 65 passes the
  /// sum 50 but not 80, so item level 2 is returned. Draws 0-49 give 1, 50-79 give 2 and 80-99 give
  /// 3.
  /// </summary>
  public int RollItemLevel05(int level)
  {
    // Scans from index 0, so every row of the table is a candidate.
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        // Sum of every Percent starting at 0, so it equals the width of the draw range.
        int total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        // Unity's integer Range excludes the upper bound, so roll lies in 0 to total-1 and each
        // unit of weight maps to exactly one value.
        int roll = Random.Range(0, total);
        // total is reused as the running sum for the walk, so it has to be cleared first.
        total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          // The first detail whose running sum exceeds roll is chosen. If every Percent is 0, the
          // sums stay 0, roll < 0 never holds for a roll of 0 or more, and the scan moves on to
          // later entries.
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Returned when no entry has this Level, when the table is empty, or when every matching entry
    // has no details or only zero weights. A caller cannot tell this from a real ItemLevel of 1.
    return 1;
  }

  public int RollItemLevel06(int level)
  {
    for (int i = 1; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(1, total);
        total = 1;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Default of 0 after the outer loop runs out.
    return 0;
  }

  /// <summary>
  /// Same steps as RollItemLevel05, including the fallback of 1, so both give the same distribution
  /// for the same table.
  /// </summary>
  public int RollItemLevel07(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        // One draw per matching entry; a second entry with the same Level gets a fresh draw only
        // after the first produced no pick.
        int roll = Random.Range(0, total);
        total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Fallback of 1 when nothing was picked.
    return 1;
  }

  public int RollItemLevel08(int level)
  {
    for (int i = 1; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(0, total);
        total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Falls through to 1 when no roll resolved to a detail.
    return 1;
  }

  public int RollItemLevel09(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(0, total);
        total = 0;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Falls through to 0 when no roll resolved to a detail.
    return 0;
  }

  public int RollItemLevel10(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(1, total);
        total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Fixed result of 1 for a level that produced no pick.
    return 1;
  }

  public int RollItemLevel11(int level)
  {
    for (int i = 1; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(0, total);
        total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Fixed result of 1 when the scan completes without returning.
    return 1;
  }

  public int RollItemLevel12(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(0, total);
        total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Fixed result of 0 for a level that produced no pick.
    return 0;
  }

  /// <summary>
  /// Same weighted draw as RollItemLevel05, but it falls back to 0 rather than 1.
  /// </summary>
  public int RollItemLevel13(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(0, total);
        total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // If the table itself uses ItemLevel 0, a real pick returns the same value as this fallback,
    // and callers cannot tell them apart.
    return 0;
  }

  public int RollItemLevel14(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 0;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(1, total);
        total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // 0 when no matching entry returned an item level.
    return 0;
  }

  public int RollItemLevel15(int level)
  {
    for (int i = 1; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(0, total);
        total = 0;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // 0 when the scan completes without a pick.
    return 0;
  }

  public int RollItemLevel16(int level)
  {
    for (int i = 1; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(0, total);
        total = 1;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // 1 when no matching entry returned an item level.
    return 1;
  }

  public int RollItemLevel17(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(0, total);
        total = 0;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // The outer loop finishing means nothing was picked, so this returns 1.
    return 1;
  }

  public int RollItemLevel18(int level)
  {
    for (int i = 1; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 0;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(1, total);
        total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // The outer loop finishing means nothing was picked, so this returns 0.
    return 0;
  }

  public int RollItemLevel19(int level)
  {
    for (int i = 1; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(1, total);
        total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Returns 1 after every candidate row has been tried.
    return 1;
  }

  public int RollItemLevel20(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(0, total);
        total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Returns 0 after every candidate row has been tried.
    return 0;
  }

  /// <summary>
  /// Same weighted draw and 0 fallback as RollItemLevel13.
  /// </summary>
  public int RollItemLevel21(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        // With weights 1 and 3, total is 4 and roll is 0 to 3. A roll of 0 stops at the first sum
        // of 1, and rolls 1 to 3 stop at the second sum of 4.
        int roll = Random.Range(0, total);
        total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // 0 on no match or no pick.
    return 0;
  }

  public int RollItemLevel22(int level)
  {
    for (int i = 1; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(1, total);
        total = 0;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // No pick for this level, so the result is 1.
    return 1;
  }

  public int RollItemLevel23(int level)
  {
    for (int i = 0; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(0, total);
        total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // No pick for this level, so the result is 1 here as well.
    return 1;
  }

  public int RollItemLevel24(int level)
  {
    for (int i = 1; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(1, total);
        total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Ends with 1 when the scan returns nothing.
    return 1;
  }

  public int RollItemLevel25(int level)
  {
    for (int i = 1; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 1;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(1, total);
        total = 1;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Ends with 0 when the scan returns nothing.
    return 0;
  }

  public int RollItemLevel26(int level)
  {
    for (int i = 1; i < _RewardProperties.Length; i++)
    {
      if (_RewardProperties[i].Level == level)
      {
        RandomRewardProperty property = _RewardProperties[i];
        int total = 0;
        for (int j = 1; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
        }
        int roll = Random.Range(1, total);
        total = 0;
        for (int j = 0; j < property.Details.Length; j++)
        {
          total += property.Details[j].Percent;
          if (roll < total)
          {
            return property.Details[j].ItemLevel;
          }
        }
      }
    }
    // Last fallback in the table: 1 when no detail was returned.
    return 1;
  }

}
