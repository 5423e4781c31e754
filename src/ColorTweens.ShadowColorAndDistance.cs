/*
 * Reads and writes the effect colour, and reads the effect distance, of a Unity UI outline
 * component through small methods shaped like DOTween's DOGetter<T> and DOSetter<T> delegates, so
 * any of them can be passed to a tween as a method group. Three nested classes each hold one
 * outline reference. ShadowColorAccessor and ShadowColorBinder read and assign Shadow.effectColor,
 * and ShadowDistanceAccessor reads Shadow.effectDistance. Nothing is cached: every call goes back
 * to the referenced component, so a reader sees the current value, including writes from any
 * writer. The reference has to be assigned before the first call.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

public static partial class ColorTweens {
	private sealed partial class ShadowColorAccessor {
		/// <summary>
		/// Returns the component's current effectColor through the Shadow base type. Color is a
		/// struct, so the caller gets a copy, and editing it changes nothing on screen until it is
		/// handed back to one of the writers.
		/// </summary>
		internal UnityEngine.Color ReadShadowColor1() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		/// <summary>
		/// Assigns the colour exactly as given, with no blending, clamping or check of its own. A
		/// call with Color(1, 0, 0, 0.5) leaves effectColor at half-transparent red, and every
		/// later read returns that same value until another write.
		/// </summary>
		internal void WriteShadowColor2(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		/// <summary>
		/// Performs the same assignment as WriteShadowColor2. Every writer in this class is
		/// interchangeable, and so is every reader, so any reader paired with any writer forms a
		/// matching getter and setter for the same property.
		/// </summary>
		internal void WriteShadowColor3(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		/// <summary>
		/// Outline is looked up each time this runs, not when a delegate to it is created. Pointing
		/// this instance at another component therefore redirects every delegate already made from
		/// its methods.
		/// </summary>
		internal UnityEngine.Color ReadShadowColor4() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		/// <summary>
		/// This goes through the effectColor property rather than a field, so whatever the Shadow
		/// setter does on assignment happens on every call. A tween that calls this each frame
		/// repeats that work each frame.
		/// </summary>
		internal void WriteShadowColor5(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor6(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor7(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor8(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		/// <summary>
		/// Reading straight after any writer returns exactly the colour written, so a getter and
		/// setter pair round-trips without drift. Writing back a value just read leaves the
		/// component as it was.
		/// </summary>
		internal UnityEngine.Color ReadShadowColor9() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal UnityEngine.Color ReadShadowColor10() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor11(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor12() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor13(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor14() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal UnityEngine.Color ReadShadowColor15() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal UnityEngine.Color ReadShadowColor16() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor17(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor18(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor19() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor20(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		/// <summary>
		/// Does no setup and assigns no target. The owner has to set Outline before any reader or
		/// writer here runs, because with a null reference the first dereference throws
		/// NullReferenceException.
		/// </summary>
		public ShadowColorAccessor() {
		}
		/// <summary>
		/// Writes go only to this instance's Outline. A ShadowColorBinder pointed at a different
		/// component is not affected, even though its methods perform the same assignment.
		/// </summary>
		internal void WriteShadowColor21(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor22() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal UnityEngine.Color ReadShadowColor23() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal UnityEngine.Color ReadShadowColor24() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal UnityEngine.Color ReadShadowColor25() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal UnityEngine.Color ReadShadowColor26() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor27(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor28(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor29(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		/// <summary>
		/// All four channels come back together. To change only alpha, a caller has to read the
		/// full colour, change a, and pass the whole value to a writer, because writers replace
		/// every channel at once.
		/// </summary>
		internal UnityEngine.Color ReadShadowColor30() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal UnityEngine.Color ReadShadowColor31() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor32(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor33() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor34(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor35() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor36(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor37(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor38() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor39(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor40(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		/// <summary>
		/// The cast to UnityEngine.UI.Shadow selects the class that declares effectColor. When
		/// Outline holds a Unity Outline, which derives from Shadow, the cast succeeds and reads
		/// the same colour the outline renders with.
		/// </summary>
		internal UnityEngine.Color ReadShadowColor41() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor42(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor43(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor44(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor45() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor46(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor47(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor48() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor49(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor50() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal UnityEngine.Color ReadShadowColor51() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor52(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor53(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor54() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor55(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor56(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor57(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor58() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal UnityEngine.Color ReadShadowColor59() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor60(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor61() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal UnityEngine.Color ReadShadowColor62() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor63(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor64(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor65() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor66(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor67() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal UnityEngine.Color ReadShadowColor68() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		internal void WriteShadowColor69(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor70(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor71(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal void WriteShadowColor72(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
		internal UnityEngine.Color ReadShadowColor73() {
			return ((UnityEngine.UI.Shadow)Outline).effectColor;
		}
		/// <summary>
		/// Last writer in this class. Like the rest it returns nothing, so a caller that needs the
		/// resulting colour must call a reader afterwards.
		/// </summary>
		internal void WriteShadowColor74(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)Outline).effectColor = color;
		}
	}
	/// <summary>
	/// Keeps its own reference, typed as UnityEngine.UI.Outline, and offers the same colour reads
	/// and writes as ShadowColorAccessor. Because Outline derives from Shadow, the cast in each
	/// method is an upcast that cannot fail at run time, and a call fails only when the target is
	/// unassigned or null.
	/// </summary>
	private sealed class ShadowColorBinder {
		/// <summary>
		/// The single component that all readers and writers of this instance act on. It is a plain
		/// mutable field that is read fresh on every call, so reassigning it mid-tween makes the
		/// next write land on the new outline.
		/// </summary>
		internal UnityEngine.UI.Outline TargetOutline;
		internal void WriteOutlineColor1(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		/// <summary>
		/// Leaves TargetOutline null, which is C#'s default for a reference field without an
		/// initializer. The owner has to assign it before any method here is called.
		/// </summary>
		public ShadowColorBinder() {
		}
		/// <summary>
		/// Returns a copy of the current colour. If the target has never been written through this
		/// class, the value is whatever the component already held.
		/// </summary>
		internal UnityEngine.Color ReadOutlineColor2() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor3() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor4(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor5() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor6(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor7() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor8(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor9(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor10(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor11(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor12(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor13(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor14(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor15() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor16(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor17() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor18() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor19() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor20(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor21() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor22() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		/// <summary>
		/// Each writer passes its argument through untouched. Channels outside 0 to 1, such as a =
		/// 1.1 from an overshooting ease, reach effectColor as they are, and this method adds no
		/// clamping.
		/// </summary>
		internal void WriteOutlineColor23(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor24(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor25(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor26() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor27(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor28(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor29() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor30() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor31() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor32() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor33(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor34() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor35(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor36() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor37() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor38(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor39(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor40() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor41(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor42(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor43() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor44(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor45() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor46(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor47(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor48(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor49() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor50(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor51(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor52(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor53() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor54(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		/// <summary>
		/// When two tweens hold writers on the same TargetOutline, the later assignment in a frame
		/// wins, because each write replaces all four channels outright.
		/// </summary>
		internal void WriteOutlineColor55(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor56() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor57(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor58() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor59() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor60() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor61(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor62() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor63(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor64() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor65() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor66() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor67(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor68(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor69(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor70(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor71(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor72(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor73(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor74() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal void WriteOutlineColor75(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor76(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor77(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor78(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor79(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor80(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor81(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor82(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal void WriteOutlineColor83(UnityEngine.Color color) {
			((UnityEngine.UI.Shadow)TargetOutline).effectColor = color;
		}
		internal UnityEngine.Color ReadOutlineColor84() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor85() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor86() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
		internal UnityEngine.Color ReadOutlineColor87() {
			// Reads never modify the component. Calling this any number of times, in any order
			// with the other readers, yields the same colour until a writer runs.
			return ((UnityEngine.UI.Shadow)TargetOutline).effectColor;
		}
	}
	private sealed partial class ShadowDistanceAccessor {
		/// <summary>
		/// The outline whose effectDistance this class reads. As in the colour classes, it is
		/// fetched anew on every call, so reassigning it changes what later reads report.
		/// </summary>
		internal UnityEngine.UI.Outline TargetOutline;
		/// <summary>
		/// Returns effectDistance as a Vector2 copy. A value of (2, -2) comes back as x = 2 and y =
		/// -2 and stays that way in the caller even if the component later changes.
		/// </summary>
		internal UnityEngine.Vector2 ReadEffectDistance1() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectDistance;
		}
		/// <summary>
		/// This class declares only readers, so calls into it never change effectDistance. Any new
		/// value these methods report was set outside the class.
		/// </summary>
		internal UnityEngine.Vector2 ReadEffectDistance2() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectDistance;
		}
		/// <summary>
		/// Performs the same read as the other two, so all three return identical results for the
		/// same target at the same moment.
		/// </summary>
		internal UnityEngine.Vector2 ReadEffectDistance3() {
			return ((UnityEngine.UI.Shadow)TargetOutline).effectDistance;
		}
		/// <summary>
		/// Constructs with TargetOutline unset, which is null by default. The field has to be
		/// assigned before the first read, or the dereference throws NullReferenceException.
		/// </summary>
		public ShadowDistanceAccessor() {
		}
	}
}
