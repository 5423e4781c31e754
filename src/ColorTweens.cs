/*
 * Wraps a UnityEngine.UI LayoutElement's flexible, minimum and preferred width/height pairs, and
 * an Outline's effect color, in small private accessor objects so each pair is read or written as
 * one Vector2 and the color as one Color. Each accessor holds one component reference in a field
 * that must be set before any of its methods runs. Every method then goes straight to that
 * component's properties and keeps no state of its own. Getters build a new Vector2 from width (x)
 * and height (y), and setters split a Vector2 back into those two properties, width first.
 */
using UnityEngine;
using UnityEngine.UI;


public static partial class ColorTweens {
	private sealed partial class FlexibleSizeAccessor {
		/// <summary>
		/// The component every method here reads and writes. It is read again on each call rather
		/// than captured, so reassigning this field sends all later calls to the new element. While
		/// it is null, every method here throws NullReferenceException.
		/// </summary>
		internal UnityEngine.UI.LayoutElement LayoutElement;
		/// <summary>
		/// Splits the vector across two properties, x into flexibleWidth and y into flexibleHeight.
		/// For example, (2, 0.5) leaves flexibleWidth 2 and flexibleHeight 0.5. Nothing is clamped
		/// or checked, so a negative or zero component reaches the element unchanged.
		/// </summary>
		internal void SetFlexibleSize(UnityEngine.Vector2 value) {
			LayoutElement.flexibleWidth = value.x;
			LayoutElement.flexibleHeight = value.y;
		}
		/// <summary>
		/// Builds a new Vector2 from the current properties rather than a live view. Vector2 is a
		/// struct, so editing the returned x or y does not change the element until the value goes
		/// back through a setter.
		/// </summary>
		internal UnityEngine.Vector2 GetFlexibleSize() {
			return new UnityEngine.Vector2(LayoutElement.flexibleWidth, LayoutElement.flexibleHeight);
		}
		/// <summary>
		/// Performs the same two assignments as SetFlexibleSize, so the element ends in the same
		/// state whichever one is called.
		/// </summary>
		internal void ApplyFlexibleSize(UnityEngine.Vector2 value) {
			LayoutElement.flexibleWidth = value.x;
			LayoutElement.flexibleHeight = value.y;
		}
		/// <summary>
		/// Writes width before height, as every size setter in this file does. The two properties
		/// are therefore updated one after the other, not as a single step.
		/// </summary>
		internal void WriteFlexibleSize(UnityEngine.Vector2 value) {
			LayoutElement.flexibleWidth = value.x;
			LayoutElement.flexibleHeight = value.y;
		}
		/// <summary>
		/// Identical body to SetFlexibleSize. Calling it twice with the same vector leaves the
		/// element as after one call.
		/// </summary>
		internal void AssignFlexibleSize(UnityEngine.Vector2 value) {
			LayoutElement.flexibleWidth = value.x;
			LayoutElement.flexibleHeight = value.y;
		}
		/// <summary>
		/// Reads the same pair as GetFlexibleSize. Passing the result straight to StoreFlexibleSize
		/// writes back the exact floats that were read and leaves the element as it was.
		/// </summary>
		internal UnityEngine.Vector2 ReadFlexibleSize() {
			return new UnityEngine.Vector2(LayoutElement.flexibleWidth, LayoutElement.flexibleHeight);
		}
		/// <summary>
		/// Same two writes as the other flexible setters. The vector is taken by value, so the
		/// caller's copy is not affected.
		/// </summary>
		internal void StoreFlexibleSize(UnityEngine.Vector2 value) {
			LayoutElement.flexibleWidth = value.x;
			LayoutElement.flexibleHeight = value.y;
		}
		/// <summary>
		/// Returns a fresh copy of flexibleWidth and flexibleHeight. It gives the same result as
		/// GetFlexibleSize and ReadFlexibleSize for the same element state.
		/// </summary>
		internal UnityEngine.Vector2 QueryFlexibleSize() {
			return new UnityEngine.Vector2(LayoutElement.flexibleWidth, LayoutElement.flexibleHeight);
		}
	}

	/// <summary>
	/// Maps a Vector2 onto the element's minWidth (x) and minHeight (y). Every setter here performs
	/// the same two assignments and every getter builds the same vector, across the MinimumSize,
	/// MinimumExtent and MinimumDimensions names. They can therefore be mixed freely: a pair
	/// written with CommitMinimumSize is what LookupMinimumDimensions returns.
	/// </summary>
	private sealed class MinimumSizeAccessor {
		/// <summary>
		/// Must be assigned before any call, and a null value makes every method throw. It is
		/// dereferenced on each call, so changing it between calls switches which element is
		/// affected.
		/// </summary>
		internal UnityEngine.UI.LayoutElement LayoutElement;
		/// <summary>
		/// For example, SetMinimumSize(new Vector2(120, 40)) leaves minWidth 120 and minHeight 40.
		/// A following GetMinimumSize then returns (120, 40).
		/// </summary>
		internal void SetMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		/// <summary>
		/// Returns a copy. Changing the returned vector does not write back to minWidth or
		/// minHeight.
		/// </summary>
		internal UnityEngine.Vector2 GetMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 ReadMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void ApplyMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 FetchMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 QueryMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void WriteMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void AssignMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		/// <summary>
		/// Applies the value at once with no buffering, like every other minimum setter here.
		/// </summary>
		internal void StoreMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 PeekMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void PutMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 LoadMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 ObtainMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 RetrieveMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void UpdateMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 SampleMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void PushMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		/// <summary>
		/// Writes straight to the element, and nothing is deferred. The new pair is in place as
		/// soon as this returns, exactly as after SetMinimumSize.
		/// </summary>
		internal void CommitMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 InspectMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 ProbeMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void ChangeMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 ExtractMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 CollectMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void ModifyMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void AdjustMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 PullMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 CaptureMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		/// <summary>
		/// Copies the current minimum pair into a new struct. A later write to the element does not
		/// change a vector already returned here.
		/// </summary>
		internal UnityEngine.Vector2 SnapshotMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void PlaceMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 ReportMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 ResolveMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		/// <summary>
		/// Same assignments as SetMinimumSize. Nothing is logged or kept in this object; the only
		/// record is the element's own properties.
		/// </summary>
		internal void RecordMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void EnterMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void AlignMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void ConfigureMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 AcquireMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 ProvideMinimumSize() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void EstablishMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void FixMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void DefineMinimumSize(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		/// <summary>
		/// The MinimumExtent methods read and write the same minWidth and minHeight as the
		/// MinimumSize ones. There is no separate extent state, so a value written here is what
		/// GetMinimumSize returns afterwards.
		/// </summary>
		internal void AlterMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		/// <summary>
		/// Gives the same vector as GetMinimumSize for the same element state.
		/// </summary>
		internal UnityEngine.Vector2 GetMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void ReviseMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void TuneMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void ShiftMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 ReadMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 FetchMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 QueryMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 PeekMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void ImposeMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void InstallMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 LoadMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 ObtainMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		/// <summary>
		/// Assigns both minimum properties. It does not tie the element to any later change of the
		/// passed vector, because the struct is copied on the call.
		/// </summary>
		internal void BindMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 RetrieveMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 SampleMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void MountMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void StashMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 InspectMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 ProbeMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void FeedMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void PassMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void EmitMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		/// <summary>
		/// Returns a new vector of minWidth and minHeight, the same values as every other minimum
		/// getter here.
		/// </summary>
		internal UnityEngine.Vector2 ExtractMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 CollectMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 PullMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void DispatchMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 CaptureMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 SnapshotMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 ReportMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void DeliverMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 ResolveMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 AcquireMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 ProvideMinimumExtent() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void InjectMinimumExtent(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		/// <summary>
		/// The MinimumDimensions methods also share the same two properties. This getter matches
		/// GetMinimumSize and GetMinimumExtent.
		/// </summary>
		internal UnityEngine.Vector2 SupplyMinimumDimensions() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 YieldMinimumDimensions() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 LookupMinimumDimensions() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		/// <summary>
		/// Writes x to minWidth and y to minHeight. For example, (0, 0) sets both minimums to zero
		/// with no special handling.
		/// </summary>
		internal void TransferMinimumDimensions(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 MeasureMinimumDimensions() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal UnityEngine.Vector2 ComputeMinimumDimensions() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		internal void RelayMinimumDimensions(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal void ForwardMinimumDimensions(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
		internal UnityEngine.Vector2 DeriveMinimumDimensions() {
			return new UnityEngine.Vector2(LayoutElement.minWidth, LayoutElement.minHeight);
		}
		/// <summary>
		/// Same two writes as every other minimum setter. The last call made, whichever name it
		/// uses, decides the element's minimum pair.
		/// </summary>
		internal void DepositMinimumDimensions(UnityEngine.Vector2 value) {
			LayoutElement.minWidth = value.x;
			LayoutElement.minHeight = value.y;
		}
	}

	/// <summary>
	/// Maps a Vector2 onto preferredWidth (x) and preferredHeight (y). Getters and setters follow
	/// the same pattern as the minimum accessor, but on the preferred pair. A write through any
	/// setter here is seen by any getter here.
	/// </summary>
	private sealed class PreferredSizeAccessor {
		/// <summary>
		/// The element whose preferred size is read and written. Like the other accessors' fields,
		/// it must be set first and is read again on each call.
		/// </summary>
		internal UnityEngine.UI.LayoutElement LayoutElement;
		/// <summary>
		/// Returns preferredWidth and preferredHeight as a new Vector2. Edits to it do not reach
		/// the element.
		/// </summary>
		internal UnityEngine.Vector2 GetPreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		internal UnityEngine.Vector2 ReadPreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		internal UnityEngine.Vector2 FetchPreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		internal UnityEngine.Vector2 QueryPreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		/// <summary>
		/// For example, SetPreferredSize(new Vector2(300, 80)) leaves preferredWidth 300 and
		/// preferredHeight 80. GetPreferredSize then returns (300, 80).
		/// </summary>
		internal void SetPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal UnityEngine.Vector2 PeekPreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		internal void ApplyPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal UnityEngine.Vector2 LoadPreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		/// <summary>
		/// Same two assignments as SetPreferredSize, width first, with no range check.
		/// </summary>
		internal void WritePreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal void AssignPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal void StorePreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal UnityEngine.Vector2 ObtainPreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		internal void PutPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal UnityEngine.Vector2 RetrievePreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		internal void UpdatePreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal void PushPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		/// <summary>
		/// Writes immediately and is the same as SetPreferredSize. Nothing is held back in this
		/// object.
		/// </summary>
		internal void CommitPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal void ChangePreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal void ModifyPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		/// <summary>
		/// Reads the current preferred pair into a copy, matching GetPreferredSize.
		/// </summary>
		internal UnityEngine.Vector2 SamplePreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		internal UnityEngine.Vector2 InspectPreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		internal void AdjustPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal void PlacePreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal UnityEngine.Vector2 ProbePreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		internal UnityEngine.Vector2 ExtractPreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		internal UnityEngine.Vector2 CollectPreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		internal UnityEngine.Vector2 PullPreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		/// <summary>
		/// Same assignments as SetPreferredSize. This object keeps no history of the written value.
		/// </summary>
		internal void RecordPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal void EnterPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal void AlignPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		/// <summary>
		/// Returns a copy of the preferred pair. A later setter call does not change a vector
		/// already returned.
		/// </summary>
		internal UnityEngine.Vector2 CapturePreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		internal void ConfigurePreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal void EstablishPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal void FixPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal void DefinePreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
		internal UnityEngine.Vector2 SnapshotPreferredSize() {
			return new UnityEngine.Vector2(LayoutElement.preferredWidth, LayoutElement.preferredHeight);
		}
		/// <summary>
		/// Last of the preferred setters, with the same two writes. Whichever setter runs last
		/// decides preferredWidth and preferredHeight.
		/// </summary>
		internal void AlterPreferredSize(UnityEngine.Vector2 value) {
			LayoutElement.preferredWidth = value.x;
			LayoutElement.preferredHeight = value.y;
		}
	}

	private sealed partial class ShadowColorAccessor {
		/// <summary>
		/// The Outline whose effectColor these methods use. It must be assigned before any call,
		/// and each call reads it again.
		/// </summary>
		internal UnityEngine.UI.Outline Outline;
		/// <summary>
		/// Replaces the whole color in one assignment, including alpha, unlike the size accessors'
		/// two separate writes. For example, new Color(0, 0, 0, 0.5f) gives black with alpha 0.5.
		/// </summary>
		internal void SetShadowColor(UnityEngine.Color value) {
			Outline.effectColor = value;
		}
		/// <summary>
		/// Returns effectColor as a Color struct copy. Changing its r, g, b or a does not affect
		/// the Outline until it is passed to SetShadowColor.
		/// </summary>
		internal UnityEngine.Color GetShadowColor() {
			return Outline.effectColor;
		}
		/// <summary>
		/// Returns the same value as GetShadowColor for the same Outline state.
		/// </summary>
		internal UnityEngine.Color ReadShadowColor() {
			return Outline.effectColor;
		}
	}
}
