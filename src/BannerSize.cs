/*
 * Holds a banner's width, height and smart-banner flag, and turns them into an AdSize for the
 * Google Mobile Ads library. Instances are built only through the two constructors, and nothing
 * changes them afterwards because every setter is private. Many getters read the same three
 * fields. Each AdSize method checks the flag first: a set flag gives AdSize.SmartBanner and
 * ignores the dimensions, otherwise a new AdSize is built from width and height.
 */
using System.Diagnostics;
using GoogleMobileAds.Api;

public class BannerSize
{
    /// <summary>
    /// The debugger hides the backing fields, so only the Width, Height and IsSmartBanner
    /// properties that expose them appear.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isSmartBanner;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int width;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int height;

    public AdSize GetSizeFromStoredDimensions()
    {
        // For Banner the flag is false, so this returns new AdSize(320, 50); for SmartBannerSize
        // it returns AdSize.SmartBanner.
        return this.IsSmartFlagSet() ? AdSize.SmartBanner : new AdSize(this.GetWidth(), this.GetHeightCopy());
    }

    public AdSize GetSizeFromWidthHeight()
    {
        return this.ReadSmartFlagOther() ? AdSize.SmartBanner : new AdSize(this.Width, this.Height);
    }

    public AdSize GetSizeFromCachedWidth()
    {
        return this.ReadSmartFlag() ? AdSize.SmartBanner : new AdSize(this.GetWidthSnapshot(), this.Height);
    }

    public bool ReadSmartFlag()
    {
        return this.isSmartBanner;
    }

    public int GetWidth()
    {
        return this.width;
    }

    /// <summary>
    /// Shared preset sizes; no instance can be altered after construction, so every caller can
    /// share one static object.
    /// </summary>
    public static readonly BannerSize Banner = new BannerSize(320, 50);

    public static readonly BannerSize MediumRectangle = new BannerSize(300, 250);

    public static readonly BannerSize FullBanner = new BannerSize(468, 60);

    public static readonly BannerSize Leaderboard = new BannerSize(728, 90);

    /// <summary>
    /// This preset stores 0 by 0, which no AdSize method passes on because the flag is checked
    /// first.
    /// </summary>
    public static readonly BannerSize SmartBannerSize = new BannerSize(true);

    public AdSize GetSizeForSmartFlag()
    {
        return this.IsSmartBanner ? AdSize.SmartBanner : new AdSize(this.Width, this.Height);
    }

    /// <summary>
    /// Always clears the smart flag; width and height are not range-checked, so zero or negative
    /// values are stored as given.
    /// </summary>
    public BannerSize(int width, int height)
    {
        this.IsSmartBanner = false;
        this.Width = width;
        this.Height = height;
    }

    public bool ReadSmartFlagCopy()
    {
        return this.isSmartBanner;
    }

    public bool IsSmartFlagSet()
    {
        return this.isSmartBanner;
    }

    public int GetHeight()
    {
        return this.height;
    }

    /// <summary>
    /// The private constructor keeps SmartBannerSize as the only smart instance outside this class;
    /// the dimensions are zeroed because the flag overrides them.
    /// </summary>
    private BannerSize(bool isSmartBanner)
    {
        this.IsSmartBanner = isSmartBanner;
        this.Width = 0;
        this.Height = 0;
    }

    public int GetHeightValue()
    {
        return this.height;
    }

    public int GetWidthValue()
    {
        return this.width;
    }

    public int GetWidthAlt()
    {
        return this.width;
    }

    public bool IsSmartBanner
    {
        get
        {
            return this.isSmartBanner;
        }
        private set
        {
            this.isSmartBanner = value;
        }
    }

    public int GetWidthCopy()
    {
        return this.width;
    }

    public int GetHeightCopy()
    {
        return this.height;
    }

    public AdSize GetSizeFromCurrentState()
    {
        return this.ReadSmartFlag() ? AdSize.SmartBanner : new AdSize(this.GetWidthAlt(), this.GetHeightCopy());
    }

    public int GetHeightSnapshot()
    {
        return this.height;
    }

    public int GetWidthSnapshot()
    {
        return this.width;
    }

    public int Width
    {
        get
        {
            return this.width;
        }
        private set
        {
            this.width = value;
        }
    }

    public bool ReadSmartFlagOther()
    {
        return this.isSmartBanner;
    }

    public int GetHeightLatest()
    {
        return this.height;
    }

    /// <summary>
    /// This gives the same result as the other AdSize methods, since all of them read the same
    /// fields.
    /// </summary>
    public AdSize GetSizeFromFields()
    {
        return this.ReadSmartFlag() ? AdSize.SmartBanner : new AdSize(this.Width, this.Height);
    }

    public bool ReadSmartFlagLast()
    {
        return this.isSmartBanner;
    }

    public int Height
    {
        get
        {
            return this.height;
        }
        private set
        {
            this.height = value;
        }
    }
}
