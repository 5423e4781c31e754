/*
 * Loads assets from Unity's Resources folders: GetFolderPath maps the requested type and group to
 * a folder, and LoadAsset appends the asset name and loads from the combined path.
 */
using UnityEngine;

internal class ResourceLoader : IAssetLoader
{
    private static readonly System.Type GameObjectType = typeof(GameObject);
    private static readonly System.Type AudioClipType = typeof(AudioClip);
    private static readonly System.Type TextureType = typeof(Texture);
    private static readonly System.Type TextAssetType = typeof(TextAsset);
    private static readonly System.Type FontType = typeof(Font);

    public T LoadAsset<T>(string assetName, string group) where T : Object
    {
        var loaded = Resources.Load(GetFolderPath(typeof(T), group) + "/" + assetName);
        // Returns null when nothing is found at the path.
        return (loaded != null) ? (T)loaded : null;
    }

    /// <summary>
    /// Types are matched exactly, so subtypes are not matched: Texture2D, for example, gets an
    /// empty folder, and the path becomes "/" plus the asset name.
    /// </summary>
    private string GetFolderPath(System.Type assetType, string group) { if (assetType == GameObjectType) { return ResourcePathFormatter.PrefabsFolderPath(group); } if (assetType == AudioClipType) { return ResourcePathFormatter.AudioFilesFolderPath(group); } if (assetType == TextureType) { return ResourcePathFormatter.TexturesFolderPath(group); } if (assetType == TextAssetType) { return ResourcePathFormatter.TextAssetsFolderPath(group); } if (assetType == FontType) { return ResourcePathFormatter.FontsFolderPath(group); } return string.Empty; }
}
