using UnityEngine;

/// <summary>
/// Data asset of OfflineManager. OfflineManager reads nothing from it, so it holds nothing here.
/// </summary>
public class OfflineData : ScriptableObject
{
}
