// Stand-in for SmartLocalization.LanguageManager (Smart Localization package, not in the source): reads the language list from Resources/AvailableCultures and each language's texts from Resources/Language.<code> (.resx), and tells listeners when the language changes.
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

namespace SmartLocalization
{
    public class LanguageManager : MonoBehaviour
    {
        private const string AvailableCulturesResource = "AvailableCultures";
        private const string LanguageResourcePrefix = "Language.";

        private static LanguageManager instance;

        private readonly List<SmartCultureInfo> availableCultures = new List<SmartCultureInfo>();
        private readonly Dictionary<string, string> languageDatabase = new Dictionary<string, string>();
        private readonly IAssetLoader assetLoader = new ResourceLoader();

        /// <summary>Raised after a language has been loaded.</summary>
        public event LanguageChangedHandler OnChangeLanguage;

        /// <summary>The shared manager, created (and kept across scenes) on first use.</summary>
        public static LanguageManager Instance
        {
            get
            {
                if (instance == null)
                {
                    GameObject go = new GameObject("LanguageManager");
                    instance = go.AddComponent<LanguageManager>();
                    DontDestroyOnLoad(go);
                }
                return instance;
            }
        }

        public static bool HasInstance
        {
            get { return instance != null; }
        }

        public static LanguageManager InstanceAwake()
        {
            return Instance;
        }

        /// <summary>Null until a language has been loaded.</summary>
        private SmartCultureInfo CurrentlyLoadedCulture { get; set; }

        public int NumberOfSupportedLanguages
        {
            get { return availableCultures.Count; }
        }

        private void Awake()
        {
            if (instance != null && instance != this)
            {
                Destroy(gameObject);
                return;
            }
            instance = this;
            LoadAvailableCultures();
        }

        private void OnDestroy()
        {
            if (instance == this)
                instance = null;
        }

        public void LoadAvailableCultures()
        {
            availableCultures.Clear();
            TextAsset asset = Resources.Load<TextAsset>(AvailableCulturesResource);
            if (asset == null)
            {
                Debug.LogError("Could not load the available languages: Resources/" + AvailableCulturesResource + " is missing.");
                return;
            }
            XmlDocument document = new XmlDocument();
            document.LoadXml(asset.text);
            foreach (XmlNode node in document.GetElementsByTagName("SmartCultureInfo"))
            {
                availableCultures.Add(new SmartCultureInfo(
                    ChildText(node, "languageCode"),
                    ChildText(node, "englishName"),
                    ChildText(node, "nativeName"),
                    ChildText(node, "isRightToLeft") == "true"));
            }
        }

        public List<SmartCultureInfo> GetSupportedLanguages()
        {
            return new List<SmartCultureInfo>(availableCultures);
        }

        /// <summary>
        /// A code that AvailableCultures does not list is refused with an error, and the loaded
        /// language stays as it was.
        /// </summary>
        public void ChangeLanguage(string languageCode)
        {
            SmartCultureInfo culture = FindCulture(languageCode);
            if (culture == null)
            {
                Debug.LogError("Failed to change language: " + languageCode + " is not a supported language.");
                return;
            }
            TextAsset asset = Resources.Load<TextAsset>(LanguageResourcePrefix + culture.languageCode);
            if (asset == null)
            {
                Debug.LogError("Failed to change language: Resources/" + LanguageResourcePrefix + culture.languageCode + " is missing.");
                return;
            }
            languageDatabase.Clear();
            XmlDocument document = new XmlDocument();
            document.LoadXml(asset.text);
            foreach (XmlNode node in document.GetElementsByTagName("data"))
            {
                XmlAttribute name = node.Attributes["name"];
                if (name != null)
                    languageDatabase[name.Value] = ChildText(node, "value");
            }
            CurrentlyLoadedCulture = culture;
            if (OnChangeLanguage != null)
                OnChangeLanguage(this);
        }

        /// <summary>Null (and an error in the log) for a key the loaded language lacks.</summary>
        public string GetTextValue(string key)
        {
            string value;
            if (key != null && languageDatabase.TryGetValue(key, out value))
                return value;
            Debug.LogError("Could not get key: " + key + " for current language: " +
                (CurrentlyLoadedCulture != null ? CurrentlyLoadedCulture.englishName : "none"));
            return null;
        }

        /// <summary>The texture named by the key in the loaded language's texture folder.</summary>
        public Texture GetTexture(string key)
        {
            if (CurrentlyLoadedCulture == null)
                return null;
            return assetLoader.LoadAsset<Texture>(key, CurrentlyLoadedCulture.languageCode);
        }

        private SmartCultureInfo FindCulture(string languageCode)
        {
            foreach (SmartCultureInfo culture in availableCultures)
            {
                if (culture.languageCode == languageCode)
                    return culture;
            }
            return null;
        }

        private static string ChildText(XmlNode node, string childName)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == childName)
                    return child.InnerText;
            }
            return null;
        }
    }
}
