/*
 * Converts the program's BannerPosition values into the Google Mobile Ads AdPosition enum, one
 * case for each named position, so callers can hand the ads library a position it understands.
 */
using GoogleMobileAds.Api;

internal static class AdPositionExtensions
{
    public static AdPosition ToAdPosition(this BannerPosition position)
    {
        switch (position)
        {
            case BannerPosition.Top:
                return AdPosition.Top;
            case BannerPosition.Bottom:
                return AdPosition.Bottom;
            case BannerPosition.TopLeft:
                return AdPosition.TopLeft;
            case BannerPosition.TopRight:
                return AdPosition.TopRight;
            case BannerPosition.BottomLeft:
                return AdPosition.BottomLeft;
            case BannerPosition.BottomRight:
                return AdPosition.BottomRight;
            // Any value not listed, such as an integer cast to BannerPosition, falls back to Top
            // instead of throwing.
            default:
                return AdPosition.Top;
        }
    }
}
