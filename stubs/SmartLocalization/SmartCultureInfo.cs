// Stand-in for SmartLocalization.SmartCultureInfo (Smart Localization package, not in the source): one language the game ships, as listed in AvailableCultures.
namespace SmartLocalization
{
    [System.Serializable]
    public class SmartCultureInfo
    {
        public string languageCode;
        public string englishName;
        public string nativeName;
        public bool isRightToLeft;

        public SmartCultureInfo()
        {
        }

        public SmartCultureInfo(string languageCode, string englishName, string nativeName, bool isRightToLeft)
        {
            this.languageCode = languageCode;
            this.englishName = englishName;
            this.nativeName = nativeName;
            this.isRightToLeft = isRightToLeft;
        }
    }
}
