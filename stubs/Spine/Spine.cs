// Stand-in for the Spine runtime (spine-csharp, namespace Spine; Esoteric Software; not available here): skeleton, slots, skins, attachments and atlas regions as plain data, drawing nothing.
using System.Collections.Generic;

namespace Spine
{
    /// <summary>A named image region of a texture atlas.</summary>
    public class AtlasRegion
    {
        public string name;

        public AtlasRegion(string name)
        {
            this.name = name;
        }
    }

    /// <summary>
    /// A texture atlas. There are no atlas files here, so every region asked for exists as a
    /// blank placeholder named as asked (one object per name).
    /// </summary>
    public class Atlas
    {
        private readonly Dictionary<string, AtlasRegion> _regions = new Dictionary<string, AtlasRegion>();

        public AtlasRegion FindRegion(string name)
        {
            if (name == null) return null;
            if (!_regions.TryGetValue(name, out AtlasRegion region))
            {
                region = new AtlasRegion(name);
                _regions[name] = region;
            }
            return region;
        }
    }

    public abstract class Attachment
    {
        public string Name { get; private set; }

        protected Attachment(string name)
        {
            Name = name;
        }

        public abstract Attachment Copy();

        public override string ToString() => Name;
    }

    /// <summary>An attachment showing one atlas region; RendererObject is that region.</summary>
    public class RegionAttachment : Attachment
    {
        public string Path;
        public object RendererObject;

        public RegionAttachment(string name) : base(name)
        {
            Path = name;
        }

        public override Attachment Copy()
        {
            return new RegionAttachment(Name) { Path = Path, RendererObject = RendererObject };
        }
    }

    public class SlotData
    {
        public int Index { get; private set; }
        public string Name { get; private set; }
        /// <summary>Name of the attachment the slot shows in the setup pose.</summary>
        public string AttachmentName;

        public SlotData(int index, string name)
        {
            Index = index;
            Name = name;
            AttachmentName = name;
        }
    }

    /// <summary>Attachments by slot index and attachment name.</summary>
    public class Skin
    {
        private readonly Dictionary<(int, string), Attachment> _attachments = new Dictionary<(int, string), Attachment>();

        public string Name { get; private set; }

        public Skin(string name)
        {
            Name = name;
        }

        public void SetAttachment(int slotIndex, string name, Attachment attachment)
        {
            _attachments[(slotIndex, name)] = attachment;
        }

        public Attachment GetAttachment(int slotIndex, string name)
        {
            _attachments.TryGetValue((slotIndex, name), out Attachment attachment);
            return attachment;
        }

        /// <summary>Copies every attachment of the other skin into this one (same slot and name replaced).</summary>
        public void AddAttachments(Skin skin)
        {
            if (skin == null) return;
            foreach (var entry in skin._attachments) _attachments[entry.Key] = entry.Value;
        }

        internal IEnumerable<KeyValuePair<(int, string), Attachment>> Attachments => _attachments;
    }

    /// <summary>
    /// Setup data of a skeleton. With no skeleton file here, a slot asked for by name is added on
    /// first use, with a placeholder region attachment of the same name in the default skin.
    /// </summary>
    public class SkeletonData
    {
        public string Name;
        public readonly List<SlotData> Slots = new List<SlotData>();
        public readonly List<Skin> Skins = new List<Skin>();
        public Skin DefaultSkin;

        public SkeletonData()
        {
            DefaultSkin = new Skin("default");
            Skins.Add(DefaultSkin);
        }

        public Skin FindSkin(string skinName)
        {
            foreach (Skin skin in Skins)
            {
                if (skin.Name == skinName) return skin;
            }
            return null;
        }

        public SlotData FindSlot(string slotName)
        {
            foreach (SlotData slot in Slots)
            {
                if (slot.Name == slotName) return slot;
            }
            return null;
        }

        internal SlotData FindOrAddSlot(string slotName)
        {
            SlotData data = FindSlot(slotName);
            if (data != null || slotName == null) return data;
            data = new SlotData(Slots.Count, slotName);
            Slots.Add(data);
            DefaultSkin.SetAttachment(data.Index, slotName, new RegionAttachment(slotName));
            return data;
        }
    }

    public class Slot
    {
        public SlotData Data { get; private set; }
        public Skeleton Skeleton { get; private set; }
        /// <summary>What the slot shows now (null shows nothing).</summary>
        public Attachment Attachment { get; set; }

        public Slot(SlotData data, Skeleton skeleton)
        {
            Data = data;
            Skeleton = skeleton;
        }

        public void SetToSetupPose()
        {
            Attachment = Data.AttachmentName == null ? null : Skeleton.GetAttachment(Data.Index, Data.AttachmentName);
        }
    }

    public class Skeleton
    {
        private readonly List<Slot> _slots = new List<Slot>();

        public SkeletonData Data { get; private set; }
        public Skin Skin { get; private set; }

        public Skeleton(SkeletonData data)
        {
            Data = data;
            foreach (SlotData slotData in data.Slots) AddSlot(slotData);
        }

        private Slot AddSlot(SlotData slotData)
        {
            var slot = new Slot(slotData, this);
            _slots.Add(slot);
            slot.SetToSetupPose();
            return slot;
        }

        public int FindSlotIndex(string slotName)
        {
            Slot slot = FindSlot(slotName);
            return slot == null ? -1 : slot.Data.Index;
        }

        public Slot FindSlot(string slotName)
        {
            foreach (Slot slot in _slots)
            {
                if (slot.Data.Name == slotName) return slot;
            }
            SlotData data = Data.FindOrAddSlot(slotName);
            return data == null ? null : AddSlot(data);
        }

        /// <summary>Attachment by slot and name: from the current skin, else the default skin.</summary>
        public Attachment GetAttachment(int slotIndex, string attachmentName)
        {
            Attachment attachment = Skin?.GetAttachment(slotIndex, attachmentName);
            return attachment ?? Data.DefaultSkin?.GetAttachment(slotIndex, attachmentName);
        }

        public void SetSkin(Skin newSkin)
        {
            Skin = newSkin;
        }

        public void SetSlotsToSetupPose()
        {
            foreach (Slot slot in _slots) slot.SetToSetupPose();
        }
    }
}
