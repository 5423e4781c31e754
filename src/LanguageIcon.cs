using UnityEngine;

/// <summary>
/// Data asset of the language screens (UILanguageManager, UISettingManager). Neither reads
/// anything from it, so it holds nothing here.
/// </summary>
public class LanguageIcon : ScriptableObject
{
}
