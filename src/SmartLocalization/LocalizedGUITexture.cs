using UnityEngine;

namespace SmartLocalization
{
	/// <summary>
	/// This class displays a localized texture on a GUITexture. 
	/// The localized texture displayed is updated each time the language is changed.
	/// </summary>
	public class LocalizedGUITexture : MonoBehaviour
	{
		/// <summary>
		/// Must match a texture key in the language resources.
		/// </summary>
		public string localizedKey = "INSERT_KEY_HERE";

		void OnDestroy()
		{
			// Unsubscribe only while a manager exists; a leftover subscription would keep calling
			// this handler after the component is destroyed.
			if(LanguageManager.HasInstance)
			{	// unsubscribe from OnChangeLanguage
				LanguageManager languageManager = LanguageManager.Instance;
				languageManager.OnChangeLanguage -= OnChangeLanguage;
			}
		}

		void Start()
		{
			LanguageManager languageManager = LanguageManager.Instance;
			languageManager.OnChangeLanguage += OnChangeLanguage;		// subscribe to OnChangeLanguage
			OnChangeLanguage(languageManager);							// perform initial translation
		}
		
		void OnChangeLanguage(LanguageManager languageManager)
		{
			GetComponent<GUITexture>().texture = LanguageManager.Instance.GetTexture(localizedKey);
		}		
	}
}
