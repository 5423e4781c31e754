// Stand-in for the Spine Unity runtime (spine-unity, namespace Spine.Unity; Esoteric Software; not available here): skeleton components and assets that keep the skeleton, skin and animation name set on them and draw nothing.
using Spine;
using UnityEngine;

namespace Spine.Unity
{
    /// <summary>Skeleton data asset. There is no skeleton file here: its data starts empty (slots appear as they are asked for).</summary>
    public class SkeletonDataAsset : ScriptableObject
    {
        public float scale = 0.01f;
        private SkeletonData _skeletonData;

        public SkeletonData GetSkeletonData(bool quiet)
        {
            return _skeletonData ?? (_skeletonData = new SkeletonData { Name = name });
        }
    }

    /// <summary>Atlas asset. There is no atlas file here: every region asked for is a blank placeholder.</summary>
    public class SpineAtlasAsset : ScriptableObject
    {
        private Atlas _atlas;

        public Atlas GetAtlas()
        {
            return _atlas ?? (_atlas = new Atlas());
        }
    }

    /// <summary>Holds a skeleton built from its data asset (or from empty data when none is set).</summary>
    public class SkeletonRenderer : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        private Skeleton _skeleton;

        public Skeleton Skeleton
        {
            get
            {
                if (_skeleton == null)
                {
                    SkeletonData data = skeletonDataAsset != null ? skeletonDataAsset.GetSkeletonData(true) : new SkeletonData();
                    _skeleton = new Skeleton(data);
                }
                return _skeleton;
            }
        }
    }

    /// <summary>Skeleton that plays a named animation. The name is kept; nothing is animated or drawn.</summary>
    public class SkeletonAnimation : SkeletonRenderer
    {
        /// <summary>The animation playing on track 0 (null or empty: none).</summary>
        public string AnimationName { get; set; }

        /// <summary>Advances the animation by <paramref name="deltaTime"/> and poses the skeleton (nothing to pose here).</summary>
        public void Update(float deltaTime)
        {
        }
    }

    /// <summary>Follows the bounding-box attachment of a slot with a collider. Nothing to follow here.</summary>
    public class BoundingBoxFollower : MonoBehaviour
    {
        public void Initialize(bool overwrite = false)
        {
        }
    }

    /// <summary>Base of the inspector attributes that pick Spine names.</summary>
    public abstract class SpineAttributeBase : PropertyAttribute
    {
        public string dataField = "";
        public string startsWith = "";
        public bool includeNone = true;
        public bool fallbackToTextField = false;
    }

    /// <summary>Marks a string field as a slot name.</summary>
    public class SpineSlot : SpineAttributeBase
    {
        public SpineSlot(string startsWith = "", string dataField = "", bool containsBoundingBoxes = false, bool includeNone = true, bool fallbackToTextField = false)
        {
            this.startsWith = startsWith;
            this.dataField = dataField;
            this.includeNone = includeNone;
            this.fallbackToTextField = fallbackToTextField;
        }
    }

    /// <summary>Marks a string field as an atlas region name.</summary>
    public class SpineAtlasRegion : PropertyAttribute
    {
        public string atlasAssetField;

        public SpineAtlasRegion(string atlasAssetField = "")
        {
            this.atlasAssetField = atlasAssetField;
        }
    }
}
