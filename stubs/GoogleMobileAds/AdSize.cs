// Stand-in for GoogleMobileAds.Api.AdSize (Google Mobile Ads SDK, not available here): a width and height.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public static readonly AdSize SmartBanner = new AdSize(true);

        public int Width { get; private set; }
        public int Height { get; private set; }
        public bool IsSmartBanner { get; private set; }

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        private AdSize(bool isSmartBanner) : this(0, 0)
        {
            IsSmartBanner = isSmartBanner;
        }
    }
}
