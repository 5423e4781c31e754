/// <summary>
/// Looks up display strings from an XML resource and writes strings into Unity UI Text labels,
/// optionally passing them through the right-to-left routines of TextFormatter. The static
/// Translations dictionary is the shared state: GetLanguageTranslation fills it on first use
/// through LoadLanguageTranslations, which picks a language section with GetLanguageNameSuffix, and
/// the SetTranslated methods read their strings from it. The many SetLanguageGatedText methods take
/// a ready string instead and compare Application.systemLanguage with either Arabic or Afrikaans.
/// Those methods differ only in that language and in the 0 or 1 flag passed to each formatter call.
/// Every member is static, so the class needs no instance and all callers share one dictionary.
/// </summary>
public class LocalizationManager
{
    /// <summary>
    /// Maps element names from the selected language section to their inner text; an empty
    /// dictionary is what makes GetLanguageTranslation trigger a load, and being public it can also
    /// be filled or cleared from outside.
    /// </summary>
    public static System.Collections.Generic.Dictionary<string, string> Translations = new System.Collections.Generic.Dictionary<string, string>();
    /// <summary>
    /// Formatting happens only when the device language matches the one tested here. Every other
    /// language gets value copied unchanged. A mode of 0 selects FixRightToLeft, and any other mode
    /// selects FixRightToLeftForLabel.
    /// </summary>
    public static void SetLanguageGatedText1(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        // Application.systemLanguage is read on every call, so the branch follows the device
        // setting at call time and nothing about it is cached; a null text makes any of these
        // assignments throw.
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Afrikaans)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 1);
            }
            else
            {
                // The raw value is assigned first because FixRightToLeftForLabel also receives the label.
                // Keep the order so the call sees the label already holding the raw text.
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 1);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Loads translations lazily on the first lookup and then answers from the dictionary; for
    /// example, a key present in the loaded section returns its inner text, while an absent key
    /// returns null.
    /// </summary>
    public static string GetLanguageTranslation(string key)
    {
        string result = string.Empty;
        // If the language section is missing the dictionary stays empty, so each later lookup
        // reloads and reparses the whole XML resource.
        if (Translations.Count == 0)
        {
            LoadLanguageTranslations();
        }
        // TryGetValue writes null into result when the key is absent, replacing the string.Empty
        // start value, which is why SetTranslatedText6 and SetTranslatedText19 test for null.
        Translations.TryGetValue(key, out result);
        return result;
    }
    /// <summary>
    /// Same gate and shape as SetLanguageGatedText1, but passes 0 to both FixRightToLeft and
    /// FixRightToLeftForLabel.
    /// </summary>
    public static void SetLanguageGatedText2(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Afrikaans)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 0);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 0);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Picks the child element name used by LoadLanguageTranslations; for example, a Japanese
    /// device gives "Japanese", so the query becomes "language/Japanese", while French or Afrikaans
    /// falls back to "English".
    /// </summary>
    public static string GetLanguageNameSuffix()
    {
        switch(UnityEngine.Application.systemLanguage)
        {
            case UnityEngine.SystemLanguage.Arabic:
            {
                return "Arabic";
            }
            case UnityEngine.SystemLanguage.Japanese:
            {
                return "Japanese";
            }
        }
        return "English";
    }
    /// <summary>
    /// Afrikaans gate, passing 1 to FixRightToLeft and 0 to FixRightToLeftForLabel.
    /// </summary>
    public static void SetLanguageGatedText3(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Afrikaans)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 1);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 0);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Arabic gate, passing 1 to both formatter calls.
    /// </summary>
    public static void SetLanguageGatedText4(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Arabic)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 1);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 1);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Arabic gate, passing 0 to both formatter calls.
    /// </summary>
    public static void SetLanguageGatedText15(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Arabic)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 0);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 0);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Arabic gate, passing 1 to FixRightToLeft and 0 to FixRightToLeftForLabel.
    /// </summary>
    public static void SetLanguageGatedText5(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Arabic)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 1);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 0);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Afrikaans gate, passing 0 to both formatter calls, matching SetLanguageGatedText2.
    /// </summary>
    public static void SetLanguageGatedText6(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Afrikaans)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 0);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 0);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Afrikaans gate with 1 for both calls, the same behaviour as SetLanguageGatedText1.
    /// </summary>
    public static void SetLanguageGatedText7(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Afrikaans)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 1);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 1);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Unlike the gated setters this applies the formatter whatever the device language is, and it
    /// does nothing when text is null or the key is absent, so the label keeps its previous text.
    /// Mode 0 passes 0 to FixRightToLeft; any other mode passes 1 to FixRightToLeftForLabel.
    /// </summary>
    public static void SetTranslatedText6(UnityEngine.UI.Text text, string key, int mode = 0)
    {
        string translation = GetLanguageTranslation(key);
        if (text != null && translation != null)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(translation, 0);
            }
            else
            {
                // As in the gated setters, the label holds the raw translation when FixRightToLeftForLabel
                // receives it.
                text.text = translation;
                text.text = TextFormatter.FixRightToLeftForLabel(translation, text, 1);
            }
        }
    }
    /// <summary>
    /// Reads the Config/LocalizeXML text resource, parses it, and adds every element child of the
    /// chosen language section to Translations; for example, a child &lt;Title&gt;Hi&lt;/Title&gt;
    /// under language/English yields key "Title" with value "Hi".
    /// </summary>
    public static void LoadLanguageTranslations()
    {
        UnityEngine.TextAsset asset = UnityEngine.Resources.Load<UnityEngine.TextAsset>("Config/LocalizeXML");
        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
        // If Resources.Load finds nothing it yields null, so reading asset.text throws before any
        // parsing; malformed XML makes LoadXml throw XmlException.
        document.LoadXml(asset.text);
        // The path is relative to the document, so the root element must be named language and its
        // child must carry the suffix name exactly, case included; the first match wins and no
        // match gives null.
        System.Xml.XmlNode languageNode = document.SelectSingleNode("language/" + GetLanguageNameSuffix());
        // With no matching section the method returns without adding anything.
        if (languageNode != null)
        {
            System.Xml.XmlNodeList children = languageNode.ChildNodes;
            // The foreach skips children that are not elements, such as comments or bare text.
            foreach(System.Xml.XmlNode node in children)
            {
                System.Xml.XmlElement element = node as System.Xml.XmlElement;
                if (element == null)
                {
                    continue;
                }
                // Dictionary.Add throws ArgumentException when an element name repeats within the
                // section, or when the method runs again while the same keys are already present,
                // keeping the entries added before the throw; InnerText joins all descendant text,
                // so nested markup is flattened.
                Translations.Add(element.Name, element.InnerText);
            }
        }
    }
    /// <summary>
    /// Afrikaans gate with 0 for both calls, the same behaviour as SetLanguageGatedText2 and
    /// SetLanguageGatedText6.
    /// </summary>
    public static void SetLanguageGatedText8(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Afrikaans)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 0);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 0);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Afrikaans gate with 0 for both calls, the same behaviour as SetLanguageGatedText8.
    /// </summary>
    public static void SetLanguageGatedText9(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Afrikaans)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 0);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 0);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Arabic gate, passing 0 to FixRightToLeft and 1 to FixRightToLeftForLabel.
    /// </summary>
    public static void SetLanguageGatedText10(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Arabic)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 0);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 1);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Arabic gate with 1 then 0, the same behaviour as SetLanguageGatedText5.
    /// </summary>
    public static void SetLanguageGatedText11(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Arabic)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 1);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 0);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Arabic gate with 0 for both calls, the same behaviour as SetLanguageGatedText15.
    /// </summary>
    public static void SetLanguageGatedText12(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Arabic)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 0);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 0);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Arabic gate with 1 for both calls, the same behaviour as SetLanguageGatedText4.
    /// </summary>
    public static void SetLanguageGatedText13(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Arabic)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 1);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 1);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Arabic gate with 1 for both calls, the same behaviour as SetLanguageGatedText4 and
    /// SetLanguageGatedText13.
    /// </summary>
    public static void SetLanguageGatedText14(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Arabic)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 1);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 1);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Arabic gate with 1 then 0, the same behaviour as SetLanguageGatedText5 and
    /// SetLanguageGatedText11.
    /// </summary>
    public static void SetLanguageGatedText16(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Arabic)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 1);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 0);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Writes the lookup result straight into the label with no formatting and no null checks, so
    /// an absent key sets the label text to null and a null text throws.
    /// </summary>
    public static void SetTranslatedTextDirect3(UnityEngine.UI.Text text, string key)
    {
        string translation = GetLanguageTranslation(key);
        text.text = translation;
    }
    /// <summary>
    /// Arabic gate with 0 then 1, the same behaviour as SetLanguageGatedText10.
    /// </summary>
    public static void SetLanguageGatedText17(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Arabic)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 0);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 1);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Afrikaans gate with 1 then 0, the same behaviour as SetLanguageGatedText3.
    /// </summary>
    public static void SetLanguageGatedText18(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Afrikaans)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 1);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 0);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// Arabic gate with 0 for both calls, the same behaviour as SetLanguageGatedText12 and
    /// SetLanguageGatedText15.
    /// </summary>
    public static void SetLanguageGatedText19(UnityEngine.UI.Text text, string value, int mode = 0)
    {
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Arabic)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(value, 0);
            }
            else
            {
                text.text = value;
                text.text = TextFormatter.FixRightToLeftForLabel(value, text, 0);
            }
        }
        else
        {
            text.text = value;
        }
    }
    /// <summary>
    /// This matches SetTranslatedText6, except that the non-zero mode passes 0 rather than 1 to
    /// FixRightToLeftForLabel.
    /// </summary>
    public static void SetTranslatedText19(UnityEngine.UI.Text text, string key, int mode = 0)
    {
        string translation = GetLanguageTranslation(key);
        // A null label or an absent key skips both branches, leaving the label unchanged rather
        // than cleared.
        if (text != null && translation != null)
        {
            if (mode == 0)
            {
                text.text = TextFormatter.FixRightToLeft(translation, 0);
            }
            else
            {
                text.text = translation;
                text.text = TextFormatter.FixRightToLeftForLabel(translation, text, 0);
            }
        }
    }
}
