/*
 * Maps box kinds to sprites from an inspector-filled array of pairs. Every lookup method runs the
 * same linear scan from index zero and returns the first matching pair's icon, or null when no
 * pair matches, so callers must handle a missing sprite.
 */
using BoxKinds;
using UnityEngine;

public class BoxData : ScriptableObject
{
  [SerializeField] private BoxProperty[] _BoxProperties;

  public Sprite FindBoxIcon(BoxKind boxKind)
  {
    // When two pairs share a kind, the earlier one wins and later duplicates are never reached.
    for (int i = 0; i < this._BoxProperties.Length; i++)
    {
      if (this._BoxProperties[i].BoxId == boxKind)
      {
        return this._BoxProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite SelectBoxIcon(BoxKind boxKind)
  {
    for (int i = 0; i < this._BoxProperties.Length; i++)
    {
      if (this._BoxProperties[i].BoxId == boxKind)
      {
        return this._BoxProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite FetchBoxIconFromOne(BoxKind boxKind)
  {
    for (int i = 0; i < this._BoxProperties.Length; i++)
    {
      if (this._BoxProperties[i].BoxId == boxKind)
      {
        return this._BoxProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite ResolveBoxIconFromOne(BoxKind boxKind)
  {
    for (int i = 0; i < this._BoxProperties.Length; i++)
    {
      if (this._BoxProperties[i].BoxId == boxKind)
      {
        return this._BoxProperties[i].Icon;
      }
    }
    return null;
  }

  public Sprite ReadBoxIconFromOne(BoxKind boxKind)
  {
    for (int i = 0; i < this._BoxProperties.Length; i++)
    {
      if (this._BoxProperties[i].BoxId == boxKind)
      {
        return this._BoxProperties[i].Icon;
      }
    }
    return null;
  }

  /// <summary>
  /// Serializable so Unity can show and save the pairs in the asset's inspector.
  /// </summary>
  [System.Serializable]
  public struct BoxProperty
  {
    public BoxKind BoxId;
    public Sprite Icon;
  }
}
