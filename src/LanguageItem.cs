/*
 * Draws one row of a language picker: it holds a language code and compares it with the player's
 * current language. If they match, the row shows its selected marker; otherwise it shows its
 * button. The label gets that language's native name. Callers set the code with SetLanguageCode
 * before calling RefreshView, because RefreshView reads the stored code. Tapping the row runs the
 * one callback stored by AddListener and then closes the language manager window.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using DG.Tweening;

public class LanguageItem : MonoBehaviour
{
    [SerializeField, Header("Language")] private Text _LabelLanguage;

    [SerializeField] private Transform _TransformButton;
    [SerializeField] private Transform _TransformSelect;

    private string languageCode;

    /// <summary>
    /// Holds a single action, not a list; AddListener replaces whatever was stored before.
    /// </summary>
    private UnityAction _CallBack;

    #region Const Definition
    /// <summary>
    /// These native names are shown whatever the current interface language is, so each language
    /// stays readable to its own speakers.
    /// </summary>
    private const string LANGUAGE_CHINESE = "简体中文";
    private const string LANGUAGE_ENGLISH = "English";
    private const string LANGUAGE_GERMAN = "Deutsch";
    private const string LANGUAGE_JAPANESE = "日本語";
    private const string LANGUAGE_TRADITIONAL = "繁體中文";
    private const string LANGUAGE_KOREAN = "한국어";
    #endregion

    /// <summary>
    /// If no callback was registered, nothing happens and the manager window is not closed either.
    /// Close runs after the callback, so the callback still sees the window open.
    /// </summary>
    public void LanguageCallBack()
    {
        if (_CallBack != null)
        {
            _CallBack();
            Singleton<UILanguageManager>.Instance.Close();
        }
    }

    public void SetLanguageCode(string languageCode)
    {
        this.languageCode = languageCode;
    }

    public void RefreshLanguage()
    {
    }

    public void RefreshView()
    {
        // An ordinal comparison is exact and case-sensitive, so "en" and "EN" count as different
        // codes and the row would show as unselected.
        if (string.CompareOrdinal(PlayerData.Language, languageCode) == 0)
        {
            _TransformButton.gameObject.SetActive(false);
            _TransformSelect.gameObject.SetActive(true);
        }
        else
        {
            _TransformButton.gameObject.SetActive(true);
            _TransformSelect.gameObject.SetActive(false);
        }

        // The current language's row shows only its native name. Other rows add the name in the
        // current language inside parentheses, so English seen from another language reads
        // "English(" + Text_label_language_en + ")".
        switch (LanguageCodeConverter.GetLanguageFromCode(languageCode))
        {
            case LanguageCodeConverter.LanguageKind.Chinese:
                if (string.CompareOrdinal(PlayerData.Language, languageCode) == 0)
                {
                    _LabelLanguage.text = string.Format("{0}", LANGUAGE_CHINESE);
                }
                else
                {
                    _LabelLanguage.text = string.Format("{0}({1})", LANGUAGE_CHINESE, ApplicationLanguage.Text_label_language_cn);
                }
                break;
            case LanguageCodeConverter.LanguageKind.English:
                if (string.CompareOrdinal(PlayerData.Language, languageCode) == 0)
                {
                    _LabelLanguage.text = string.Format("{0}", LANGUAGE_ENGLISH);
                }
                else
                {
                    _LabelLanguage.text = string.Format("{0}({1})", LANGUAGE_ENGLISH, ApplicationLanguage.Text_label_language_en);
                }
                break;
            case LanguageCodeConverter.LanguageKind.German:
                if (string.CompareOrdinal(PlayerData.Language, languageCode) == 0)
                {
                    _LabelLanguage.text = string.Format("{0}", LANGUAGE_GERMAN);
                }
                else
                {
                    _LabelLanguage.text = string.Format("{0}({1})", LANGUAGE_GERMAN, ApplicationLanguage.Text_label_language_de);
                }
                break;
            case LanguageCodeConverter.LanguageKind.Japanese:
                if (string.CompareOrdinal(PlayerData.Language, languageCode) == 0)
                {
                    _LabelLanguage.text = string.Format("{0}", LANGUAGE_JAPANESE);
                }
                else
                {
                    _LabelLanguage.text = string.Format("{0}({1})", LANGUAGE_JAPANESE, ApplicationLanguage.Text_label_language_ja);
                }
                break;
            case LanguageCodeConverter.LanguageKind.Traditiona:
                if (string.CompareOrdinal(PlayerData.Language, languageCode) == 0)
                {
                    _LabelLanguage.text = string.Format("{0}", LANGUAGE_TRADITIONAL);
                }
                else
                {
                    _LabelLanguage.text = string.Format("{0}({1})", LANGUAGE_TRADITIONAL, ApplicationLanguage.Text_label_language_cht);
                }
                break;
            case LanguageCodeConverter.LanguageKind.Korean:
                if (string.CompareOrdinal(PlayerData.Language, languageCode) == 0)
                {
                    _LabelLanguage.text = string.Format("{0}", LANGUAGE_KOREAN);
                }
                else
                {
                    _LabelLanguage.text = string.Format("{0}({1})", LANGUAGE_KOREAN, ApplicationLanguage.Text_label_language_ko);
                }
                break;
            // Any code the converter doesn't map to one of the six kinds is labelled as English,
            // in either the selected or unselected format.
            default:
                if (string.CompareOrdinal(PlayerData.Language, languageCode) == 0)
                {
                    _LabelLanguage.text = string.Format("{0}", LANGUAGE_ENGLISH);
                }
                else
                {
                    _LabelLanguage.text = string.Format("{0}({1})", LANGUAGE_ENGLISH, ApplicationLanguage.Text_label_language_en);
                }
                break;
        }
    }

    /// <summary>
    /// Calling this twice keeps only the last action. Passing null makes LanguageCallBack do
    /// nothing, including not closing the window.
    /// </summary>
    public void AddListener(UnityAction action)
    {
        _CallBack = action;
    }
}
