/*
 * Keeps a UI Text showing the translation of localizedKey, and rewrites it whenever the language
 * manager raises a language change.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SmartLocalization.Editor
{
    [RequireComponent(typeof (Text))]
    public class LocalizedText : MonoBehaviour
    {
        public string localizedKey = "INSERT_KEY_HERE";
        private Text textComponent;

        private void Start()
        {
            textComponent = base.GetComponent<Text>();
            LanguageManager languageManager = Singleton<LanguageManager>.Instance;
            languageManager.OnChangeLanguage += new LanguageChangedHandler(OnLanguageChanged);
            // Applies the current language once, because the handler only fires on later language
            // changes.
            OnLanguageChanged(languageManager);
        }

        private void OnLanguageChanged(LanguageManager languageManager)
        {
            textComponent.text = Singleton<LanguageManager>.Instance.GetTextValue(localizedKey);
        }

        private void OnDestroy()
        {
            if (LanguageManager.HasInstance)
            {
                // A new delegate for the same method and instance still removes the subscription
                // made in Start.
                Singleton<LanguageManager>.Instance.OnChangeLanguage -= new LanguageChangedHandler(OnLanguageChanged);
            }
        }
    }
}
