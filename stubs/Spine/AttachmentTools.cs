// Stand-in for Spine.Unity.Modules.AttachmentTools (spine-unity, Esoteric Software; not available here): attachment cloning onto other atlas regions and skin repacking, on plain data.
using Spine;
using UnityEngine;

namespace Spine.Unity.Modules.AttachmentTools
{
    public static class AttachmentCloneExtensions
    {
        /// <summary>A copy of the attachment that shows <paramref name="atlasRegion"/>; the name stays the same.</summary>
        public static Attachment GetRemappedClone(this Attachment o, AtlasRegion atlasRegion, bool cloneMeshAsLinked = true, bool useOriginalRegionSize = false, float scale = 0.01f)
        {
            if (o == null) return null;
            Attachment clone = o.Copy();
            if (clone is RegionAttachment region) region.RendererObject = atlasRegion;
            return clone;
        }
    }

    public static class AttachmentRegionExtensions
    {
        /// <summary>A new region attachment named <paramref name="attachmentName"/> showing the region.</summary>
        public static RegionAttachment ToRegionAttachment(this AtlasRegion region, string attachmentName, float scale = 0.01f)
        {
            if (region == null) return null;
            return new RegionAttachment(attachmentName) { Path = region.name, RendererObject = region };
        }
    }

    public static class SkinUtilities
    {
        /// <summary>
        /// A skin named <paramref name="newName"/> with copies of every attachment, all drawn from
        /// one packed texture. The placeholder regions have no pixels, so the packed texture is a
        /// minimal blank one, and the material is the source material.
        /// </summary>
        public static Skin GetRepackedSkin(this Skin o, string newName, Material materialPropertySource, out Material outputMaterial, out Texture2D outputTexture, int maxAtlasSize, int padding, TextureFormat textureFormat, bool mipmaps, bool useOriginalNonrenderables)
        {
            var repacked = new Skin(newName);
            foreach (var entry in o.Attachments)
            {
                repacked.SetAttachment(entry.Key.Item1, entry.Key.Item2, entry.Value.Copy());
            }
            outputMaterial = materialPropertySource;
            outputTexture = new Texture2D(1, 1, textureFormat, mipmaps);
            return repacked;
        }
    }
}
