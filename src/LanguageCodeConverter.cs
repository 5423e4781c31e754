using UnityEngine;

/// <summary>
/// The game's six languages and their SmartLocalization culture codes. A code names the
/// language's text file (Language.&lt;code&gt;) and item-name file (L_ItemName_&lt;code&gt;), and is
/// what PlayerData.Language saves.
/// </summary>
public static class LanguageCodeConverter
{
    public enum LanguageKind
    {
        English,
        Chinese,
        Traditiona,
        German,
        Japanese,
        Korean
    }

    private const string CODE_ENGLISH = "en";
    private const string CODE_CHINESE = "zh-CHS";
    private const string CODE_TRADITIONAL = "zh-CHT";
    private const string CODE_GERMAN = "de";
    private const string CODE_JAPANESE = "ja";
    private const string CODE_KOREAN = "ko";

    /// <summary>
    /// The code of a language.
    /// </summary>
    public static string GetLanguageCode(LanguageKind language)
    {
        switch (language)
        {
            case LanguageKind.Chinese:
                return CODE_CHINESE;
            case LanguageKind.Traditiona:
                return CODE_TRADITIONAL;
            case LanguageKind.German:
                return CODE_GERMAN;
            case LanguageKind.Japanese:
                return CODE_JAPANESE;
            case LanguageKind.Korean:
                return CODE_KOREAN;
            default:
                return CODE_ENGLISH;
        }
    }

    /// <summary>
    /// The language of a code, compared exactly as LanguageItem compares codes. Any other code
    /// gives English.
    /// </summary>
    public static LanguageKind GetLanguageFromCode(string code)
    {
        switch (code)
        {
            case CODE_CHINESE:
                return LanguageKind.Chinese;
            case CODE_TRADITIONAL:
                return LanguageKind.Traditiona;
            case CODE_GERMAN:
                return LanguageKind.German;
            case CODE_JAPANESE:
                return LanguageKind.Japanese;
            case CODE_KOREAN:
                return LanguageKind.Korean;
            default:
                return LanguageKind.English;
        }
    }

    /// <summary>
    /// The code used until the player picks a language: the device's language when it is one of
    /// the six, English otherwise.
    /// </summary>
    public static string GetDefaultLanguageCode()
    {
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Chinese:
            case SystemLanguage.ChineseSimplified:
                return GetLanguageCode(LanguageKind.Chinese);
            case SystemLanguage.ChineseTraditional:
                return GetLanguageCode(LanguageKind.Traditiona);
            case SystemLanguage.German:
                return GetLanguageCode(LanguageKind.German);
            case SystemLanguage.Japanese:
                return GetLanguageCode(LanguageKind.Japanese);
            case SystemLanguage.Korean:
                return GetLanguageCode(LanguageKind.Korean);
            default:
                return GetLanguageCode(LanguageKind.English);
        }
    }
}
