using UnityEngine;

public class ColorData : ScriptableObject
{
  [SerializeField] private ColorProperty[] _ColorProperties;

  /// <summary>
  /// The first entry with a matching Level wins. An unlisted level gets white rather than failing.
  /// </summary>
  public Color GetColorByLevel(int level)
  {
    for (int i = 0; i < this._ColorProperties.Length; i++)
    {
      if (this._ColorProperties[i].Level == level)
      {
        return this._ColorProperties[i].Color;
      }
    }
    return Color.white;
  }

  public Color GetColorByLevelFromOne(int level)
  {
    // Starts at the second entry, so a level held only by the first entry gets white.
    for (int i = 1; i < this._ColorProperties.Length; i++)
    {
      if (this._ColorProperties[i].Level == level)
      {
        return this._ColorProperties[i].Color;
      }
    }
    return Color.white;
  }

  [System.Serializable]
  public struct ColorProperty
  {
    public int Level;
    public Color Color;
  }
}
