/// <summary>
/// SmartLocalization's runtime folder names: a language's localized assets of each kind sit in
/// Resources under "&lt;language code&gt;/&lt;folder&gt;". ResourceLoader appends "/" and the asset name.
/// </summary>
public static class ResourcePathFormatter
{
    private const string PrefabsFolderName = "Prefabs";
    private const string AudioFilesFolderName = "AudioFiles";
    private const string TexturesFolderName = "Textures";
    private const string TextAssetsFolderName = "TextAssets";
    private const string FontsFolderName = "Fonts";

    /// <summary>
    /// Prefabs (GameObject).
    /// </summary>
    public static string PrefabsFolderPath(string languageCode)
    {
        return languageCode + "/" + PrefabsFolderName;
    }

    /// <summary>
    /// Audio clips.
    /// </summary>
    public static string AudioFilesFolderPath(string languageCode)
    {
        return languageCode + "/" + AudioFilesFolderName;
    }

    /// <summary>
    /// Textures.
    /// </summary>
    public static string TexturesFolderPath(string languageCode)
    {
        return languageCode + "/" + TexturesFolderName;
    }

    /// <summary>
    /// Text assets.
    /// </summary>
    public static string TextAssetsFolderPath(string languageCode)
    {
        return languageCode + "/" + TextAssetsFolderName;
    }

    /// <summary>
    /// Fonts.
    /// </summary>
    public static string FontsFolderPath(string languageCode)
    {
        return languageCode + "/" + FontsFolderName;
    }
}
