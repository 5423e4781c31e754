using UnityEngine;
using SmartLocalization;

// Example script showing how to bind translations to a text component using a localized key.

namespace SmartLocalization
{
	public class LocalizedGUIText : MonoBehaviour 
	{
		/// <summary>
		/// Set this in the Inspector.
		/// </summary>
		public string localizedKey = "INSERT_KEY_HERE";
		
		void Start()
		{
            LanguageManager languageManager = Singleton<LanguageManager>.Instance;

            // Subscribing to the OnChangeLanguage event
            languageManager.OnChangeLanguage += OnChangeLanguage;

            // Call the handler once by hand so the label shows text at start; the event only fires
            // on later language switches.
            OnChangeLanguage(languageManager);
		}

        // Unsubscribe when destroyed to avoid memory leaks and errors.
		void OnDestroy()
		{
			if(LanguageManager.HasInstance)
			{
				// Always unsubscribe to avoid memory leaks and method calls on destroyed objects.
				Singleton<LanguageManager>.Instance.OnChangeLanguage -= OnChangeLanguage;
			}
		}
		
		void OnChangeLanguage(LanguageManager languageManager)
		{           
			// Requires a GUIText on this same GameObject.
			GetComponent<GUIText>().text = Singleton<LanguageManager>.Instance.GetTextValue(localizedKey);
		}
	}
}
