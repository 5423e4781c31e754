/*
 * Swaps the atlas region shown in a Spine skeleton slot at runtime, using an atlas asset and the
 * skeleton components on the assigned transform. Awake caches the SkeletonRenderer, which only
 * UpdateSkeletonItemOld uses; UpdateSkeletonItem instead looks up SkeletonAnimation on each call.
 * That method remaps the slot's setup attachment inside the skin named by overrideSkinName, can
 * repack skins into one runtime texture and material, then resets slots and reapplies animation.
 */
using Spine;
using Spine.Unity;
using Spine.Unity.Modules.AttachmentTools;
using System.Collections.Generic;
using UnityEngine;

public class AtlasRegionAttacher : MonoBehaviour {
	//Assign this atlasAsset in the inspector.
	[SerializeField]
	protected SpineAtlasAsset atlasAsset;
	//Assign the spineTransform from the hierarchy below.
	[SerializeField]
	protected Transform _spineTransform;
	//local privates
	SkeletonRenderer spine;
	Atlas atlas;
	Skin repackedSkin;

	[SerializeField]
	protected bool inheritProperties = true;
	[SerializeField]
	protected List<SlotRegionPair> attachments = new List<SlotRegionPair>();

	[System.Serializable]
	public class SlotRegionPair {
		[SpineSlot]
		public string slot;
		[SpineAtlasRegion]
		public string region;
	}
	string overrideSkinName = "default";

	public BoundingBoxFollower bbFollower;
	[Header("Runtime Repack")]
	public bool repack = true;
	[Header("Do not assign")]
	public Texture2D runtimeAtlas;
	public Material runtimeMaterial;
	public Material sourceMaterial;

	void Awake () {
		spine = _spineTransform.gameObject.GetComponent<SkeletonRenderer>();
	}

	public void UpdateSkeletonItemOld (string TargetSlotName, string SetRegionName) {
		if (!enabled) return;

		atlas = atlasAsset.GetAtlas();
		if (atlas == null) return;

		float scale = spine.skeletonDataAsset.scale;
		Slot slot = spine.Skeleton.FindSlot(TargetSlotName);
		Attachment oldAttachment = slot.Attachment;
		AtlasRegion newRegion = atlas.FindRegion(SetRegionName);
		if (SetRegionName == null) {
			// Clear
			slot.Attachment = null;
		} else if (inheritProperties && oldAttachment != null) {
			// Inherit
			slot.Attachment = oldAttachment.GetRemappedClone(newRegion, true, true, scale);
		} else {
			// Replace
			RegionAttachment regionAttachment = newRegion.ToRegionAttachment(newRegion.name, scale);
			slot.Attachment = regionAttachment;
		}

	}

	public void UpdateSkeletonItem (string TargetSlotName, string SetRegionName) {
		if (!enabled) return;

		atlas = atlasAsset.GetAtlas();
		if (atlas == null) return;

		SkeletonAnimation anim = _spineTransform.gameObject.GetComponent<SkeletonAnimation>();
		var skeleton = anim.Skeleton;
		float scale = anim.skeletonDataAsset.scale;

		// Created once, then reused on later calls.
		repackedSkin = repackedSkin ?? new Skin("custom skin");

		var sourceSkin = skeleton.Data.FindSkin(overrideSkinName);
		int rSlotIndex = skeleton.FindSlotIndex(TargetSlotName);
		string rAttachmentName = skeleton.Data.FindSlot(TargetSlotName).AttachmentName;
		// Looks up the slot's setup-pose attachment name, not whatever the slot currently
		// displays.
		var anAttachment = sourceSkin.GetAttachment(rSlotIndex, rAttachmentName);

		var newRegion = atlas.FindRegion(SetRegionName);
		var remStakeType = anAttachment.GetRemappedClone(newRegion, true, true, scale);
		// Writes the clone back into the skeleton data's skin under the same slot index and name.
		sourceSkin.SetAttachment(rSlotIndex, rAttachmentName, remStakeType);

		if (repack) {
			Skin repacked = new Skin("repacked skin");
			repacked.AddAttachments(skeleton.Data.DefaultSkin);
			repacked.AddAttachments(repackedSkin);
			// Packs into a texture of up to 1024 pixels with 2-pixel padding, RGBA32, no mipmaps,
			// filling runtimeMaterial and runtimeAtlas.
			repacked = repacked.GetRepackedSkin("repacked skin", sourceMaterial, out runtimeMaterial, out runtimeAtlas, 1024, 2, TextureFormat.RGBA32, false, true);
			skeleton.SetSkin(repacked);
			if (bbFollower != null) {
				// Rebuilt because the skin change replaces its attachments.
				bbFollower.Initialize(true);
			}
		} else {
			skeleton.SetSkin(repackedSkin);
		}
		// Resetting slots makes the new skin's attachments visible; Update(0) reapplies animation
		// without advancing time.
		skeleton.SetSlotsToSetupPose();
		anim.Update(0);
		Resources.UnloadUnusedAssets();
	}
}
