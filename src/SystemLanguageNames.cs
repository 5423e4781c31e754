/*
 * Converts Unity's SystemLanguage values, including the device's current one, into fixed English
 * name strings. Each listed value maps to a string spelled like its enum member, and every other
 * value falls back to "Unknown".
 */
using UnityEngine;

internal static class SystemLanguageNames
{
    /// <summary>
    /// Reads Application.systemLanguage on each call, so the result follows the device setting
    /// instead of being stored.
    /// </summary>
    internal static string GetSystemLanguageName()
    {
        return ToLanguageName(Application.systemLanguage);
    }

    /// <summary>
    /// Unlike language.ToString(), only the members listed here get their own names, so callers can
    /// compare against this closed set of exact strings.
    /// </summary>
    internal static string ToLanguageName(SystemLanguage language)
    {
        switch (language)
        {
            // Any SystemLanguage member not named below, or an out-of-range integer cast to the
            // enum, lands here and gets "Unknown". Its place first in the switch does not change
            // matching.
            default:
                return "Unknown";
            case SystemLanguage.Afrikaans:
                return "Afrikaans";
            case SystemLanguage.Arabic:
                return "Arabic";
            case SystemLanguage.Basque:
                return "Basque";
            case SystemLanguage.Belarusian:
                return "Belarusian";
            case SystemLanguage.Bulgarian:
                return "Bulgarian";
            case SystemLanguage.Catalan:
                return "Catalan";
            case SystemLanguage.Chinese:
                return "Chinese";
            case SystemLanguage.Czech:
                return "Czech";
            case SystemLanguage.Danish:
                return "Danish";
            case SystemLanguage.Dutch:
                return "Dutch";
            case SystemLanguage.English:
                return "English";
            case SystemLanguage.Estonian:
                return "Estonian";
            case SystemLanguage.Faroese:
                return "Faroese";
            case SystemLanguage.Finnish:
                return "Finnish";
            case SystemLanguage.French:
                return "French";
            case SystemLanguage.German:
                return "German";
            case SystemLanguage.Greek:
                return "Greek";
            case SystemLanguage.Hebrew:
                return "Hebrew";
            case SystemLanguage.Hungarian:
                return "Hungarian";
            case SystemLanguage.Icelandic:
                return "Icelandic";
            case SystemLanguage.Indonesian:
                return "Indonesian";
            case SystemLanguage.Italian:
                return "Italian";
            case SystemLanguage.Japanese:
                return "Japanese";
            case SystemLanguage.Korean:
                return "Korean";
            case SystemLanguage.Latvian:
                return "Latvian";
            case SystemLanguage.Lithuanian:
                return "Lithuanian";
            case SystemLanguage.Norwegian:
                return "Norwegian";
            case SystemLanguage.Polish:
                return "Polish";
            case SystemLanguage.Portuguese:
                return "Portuguese";
            case SystemLanguage.Romanian:
                return "Romanian";
            case SystemLanguage.Russian:
                return "Russian";
            // Kept as one joined word, matching the enum member, not split into separate names.
            case SystemLanguage.SerboCroatian:
                return "SerboCroatian";
            case SystemLanguage.Slovak:
                return "Slovak";
            case SystemLanguage.Slovenian:
                return "Slovenian";
            case SystemLanguage.Spanish:
                return "Spanish";
            case SystemLanguage.Swedish:
                return "Swedish";
            case SystemLanguage.Thai:
                return "Thai";
            case SystemLanguage.Turkish:
                return "Turkish";
            case SystemLanguage.Ukrainian:
                return "Ukrainian";
            // Returns the same string as the default branch, so callers cannot tell an unlisted
            // language from a real Unknown.
            case SystemLanguage.Unknown:
                return "Unknown";
            case SystemLanguage.Vietnamese:
                return "Vietnamese";
            // Chinese, ChineseSimplified and ChineseTraditional stay distinct strings, so code
            // looking for Chinese must test all three to catch every variant.
            case SystemLanguage.ChineseSimplified:
                return "ChineseSimplified";
            case SystemLanguage.ChineseTraditional:
                return "ChineseTraditional";
        }
    }
}
