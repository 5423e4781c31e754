/*
 * Adds a string extension that returns the language manager's text for that key.
 */
using UnityEngine;
using SmartLocalization;

public static class LocalizationExtensions
{
    public static string Localize(this string key)
    {
        return Singleton<LanguageManager>.Instance.GetTextValue(key);
    }
}
