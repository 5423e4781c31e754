/*
 * Exposes four RectTransform layout values (anchoredPosition3D, anchorMax, anchorMin and pivot)
 * through small nested classes, each built around one Target. Every Read method takes no argument
 * and returns the current value. Every Write method takes one value, assigns it and returns
 * nothing. That shape matches Func<T> and Action<T>, so a method can be handed out as a delegate
 * bound to one instance. None of the methods keeps a copy, so a read reflects whatever the Target
 * currently holds, whichever numbered method wrote it.
 */
using UnityEngine;

public static partial class ColorTweens {
	private sealed partial class AnchoredPosition3DPair {
		/// <summary>
		/// Returns a copy, because Vector3 is a struct. Changing x on the result leaves Target
		/// untouched until the changed vector is passed to one of the Write methods.
		/// </summary>
		internal Vector3 ReadPosition3D1 () {
			return Target.anchoredPosition3D;
		}

		/// <summary>
		/// Stores the vector exactly as passed, z included. Nothing here clamps, rounds or checks
		/// it, so any range limits must come from the caller.
		/// </summary>
		internal void WritePosition3D2 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		/// <summary>
		/// Reads the same member as ReadPosition3D1 and every other Read method in this class. The
		/// number in the name does not change the result.
		/// </summary>
		internal Vector3 ReadPosition3D3 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D4 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D5 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D6 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D7 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D8 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D9 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D10 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D11 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		/// <summary>
		/// Plain assignment with no blending: writing (1, 2, 3) and then (4, 5, 6) through any two
		/// Write methods here hands the second vector to Target last.
		/// </summary>
		internal void WritePosition3D12 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D13 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D14 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D15 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D16 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D17 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D18 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D19 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D20 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D21 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D22 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D23 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D24 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D25 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D26 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D27 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D28 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D29 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		/// <summary>
		/// Like the other getters it only reads, so calling it any number of times between writes
		/// returns the same vector each time.
		/// </summary>
		internal Vector3 ReadPosition3D30 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D31 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D32 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D33 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D34 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D35 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D36 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D37 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D38 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D39 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D40 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D41 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D42 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D43 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D44 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D45 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D46 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D47 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D48 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D49 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D50 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D51 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D52 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D53 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D54 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D55 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D56 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D57 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D58 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D59 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D60 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D61 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D62 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D63 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D64 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D65 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D66 () {
			return Target.anchoredPosition3D;
		}

		internal Vector3 ReadPosition3D67 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D68 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D69 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D70 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D71 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D72 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D73 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D74 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D75 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D76 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D77 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D78 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal Vector3 ReadPosition3D79 () {
			return Target.anchoredPosition3D;
		}

		internal void WritePosition3D80 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		internal void WritePosition3D81 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}

		/// <summary>
		/// Last setter of the class. Like the rest, it forwards its argument unchanged and does
		/// nothing before or after the assignment.
		/// </summary>
		internal void WritePosition3D82 (Vector3 value) {
			Target.anchoredPosition3D = value;
		}
	}

	/// <summary>
	/// Reads and writes anchorMax, the upper-right anchor corner as a fraction of the parent rect,
	/// where (0,0) is the parent's lower-left and (1,1) its upper-right. With anchorMin (0,0), an
	/// anchorMax of (1,1) stretches the rect across the whole parent. With both at (0.5,0.5), the
	/// rect is pinned to the parent's centre without stretching.
	/// </summary>
	private sealed class AnchorMaxAccessor {
		/// <summary>
		/// Null until assigned, and every method below dereferences it, so a call before assignment
		/// throws NullReferenceException. Because it is a reference, writes land on the shared
		/// RectTransform, and two accessors holding the same one change the same anchors.
		/// </summary>
		internal RectTransform Target;

		/// <summary>
		/// Returns a Vector2 copy. To change the anchor, edit the copy and pass it to a Write
		/// method.
		/// </summary>
		internal Vector2 ReadAnchorMax1 () {
			return Target.anchorMax;
		}

		/// <summary>
		/// Stores the value as passed, with no clamping to 0..1, and leaves anchorMin alone. A
		/// blend from (1,1) toward (0.5,0.5) at the halfway point would pass (0.75,0.75), moving
		/// the top-right anchor a quarter of the parent's size inward on each axis.
		/// </summary>
		internal void WriteAnchorMax2 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal void WriteAnchorMax3 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax4 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax5 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax6 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax7 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax8 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax9 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax10 () {
			return Target.anchorMax;
		}

		internal Vector2 ReadAnchorMax11 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax12 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax13 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax14 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax15 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax16 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax17 () {
			return Target.anchorMax;
		}

		internal Vector2 ReadAnchorMax18 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax19 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal void WriteAnchorMax20 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal void WriteAnchorMax21 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax22 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax23 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax24 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax25 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal void WriteAnchorMax26 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax27 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax28 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal void WriteAnchorMax29 (Vector2 value) {
			Target.anchorMax = value;
		}

		/// <summary>
		/// Same read as ReadAnchorMax1, returning an independent copy on every call.
		/// </summary>
		internal Vector2 ReadAnchorMax30 () {
			return Target.anchorMax;
		}

		internal Vector2 ReadAnchorMax31 () {
			return Target.anchorMax;
		}

		internal Vector2 ReadAnchorMax32 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax33 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax34 () {
			return Target.anchorMax;
		}

		internal Vector2 ReadAnchorMax35 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax36 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal void WriteAnchorMax37 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax38 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax39 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal void WriteAnchorMax40 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax41 () {
			return Target.anchorMax;
		}

		internal void WriteAnchorMax42 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal void WriteAnchorMax43 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal void WriteAnchorMax44 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal void WriteAnchorMax45 (Vector2 value) {
			Target.anchorMax = value;
		}

		internal Vector2 ReadAnchorMax46 () {
			return Target.anchorMax;
		}

		internal Vector2 ReadAnchorMax47 () {
			// Last getter of the class. It reads the RectTransform without changing it.
			return Target.anchorMax;
		}
	}

	/// <summary>
	/// Counterpart for anchorMin, the lower-left anchor corner, in the same parent-relative
	/// fractions. For example, anchorMin (0,0) with anchorMax (1,0) stretches the rect along the
	/// parent's bottom edge while its height stays independent of the parent.
	/// </summary>
	private sealed class AnchorMinAccessor {
		/// <summary>
		/// Separate from AnchorMaxAccessor.Target. The anchorMin and anchorMax of one RectTransform
		/// are only edited together when both fields are set to the same object.
		/// </summary>
		internal RectTransform Target;

		/// <summary>
		/// Assigns anchorMin alone; anchorMax keeps its value. Moving anchorMin from (0,0) to
		/// (0.25,0) with anchorMax at (1,1) narrows the horizontal anchor span from the full parent
		/// width to three quarters of it.
		/// </summary>
		internal void WriteAnchorMin1 (Vector2 value) {
			Target.anchorMin = value;
		}

		/// <summary>
		/// Returns a copy of the current lower-left anchor, usable as the starting value before a
		/// series of Write calls.
		/// </summary>
		internal Vector2 ReadAnchorMin2 () {
			return Target.anchorMin;
		}

		internal void WriteAnchorMin3 (Vector2 value) {
			Target.anchorMin = value;
		}

		internal Vector2 ReadAnchorMin4 () {
			return Target.anchorMin;
		}

		internal void WriteAnchorMin5 (Vector2 value) {
			Target.anchorMin = value;
		}

		internal Vector2 ReadAnchorMin6 () {
			return Target.anchorMin;
		}

		internal void WriteAnchorMin7 (Vector2 value) {
			Target.anchorMin = value;
		}

		internal Vector2 ReadAnchorMin8 () {
			return Target.anchorMin;
		}

		internal Vector2 ReadAnchorMin9 () {
			return Target.anchorMin;
		}

		internal void WriteAnchorMin10 (Vector2 value) {
			Target.anchorMin = value;
		}

		internal Vector2 ReadAnchorMin11 () {
			return Target.anchorMin;
		}

		internal Vector2 ReadAnchorMin12 () {
			return Target.anchorMin;
		}

		internal void WriteAnchorMin13 (Vector2 value) {
			Target.anchorMin = value;
		}

		internal Vector2 ReadAnchorMin14 () {
			return Target.anchorMin;
		}

		internal void WriteAnchorMin15 (Vector2 value) {
			Target.anchorMin = value;
		}

		internal Vector2 ReadAnchorMin16 () {
			return Target.anchorMin;
		}

		internal void WriteAnchorMin17 (Vector2 value) {
			Target.anchorMin = value;
		}

		internal void WriteAnchorMin18 (Vector2 value) {
			Target.anchorMin = value;
		}

		internal void WriteAnchorMin19 (Vector2 value) {
			Target.anchorMin = value;
		}

		internal Vector2 ReadAnchorMin20 () {
			return Target.anchorMin;
		}

		internal void WriteAnchorMin21 (Vector2 value) {
			Target.anchorMin = value;
		}

		internal void WriteAnchorMin22 (Vector2 value) {
			// Final setter. It assigns anchorMin and nothing else on the RectTransform.
			Target.anchorMin = value;
		}
	}

	/// <summary>
	/// Reads and writes pivot, the point inside the rect, in fractions of its own size, around
	/// which it rotates and scales and which anchoredPosition locates. (0,0) is the rect's
	/// lower-left corner and (0.5,0.5) its centre.
	/// </summary>
	private sealed class PivotAccessor {
		/// <summary>
		/// Must reference a RectTransform before any call; otherwise every method here throws
		/// NullReferenceException.
		/// </summary>
		internal RectTransform Target;

		/// <summary>
		/// Changes only the pivot; anchoredPosition keeps its value, so the rect itself moves. For
		/// a 200-wide rect, moving the pivot from (0.5,0.5) to (0,0.5) puts the left edge where the
		/// centre was, shifting the rect 100 units right.
		/// </summary>
		internal void WritePivot1 (Vector2 value) {
			Target.pivot = value;
		}

		/// <summary>
		/// Returns a copy. Reading once before a write keeps the old pivot, which can be written
		/// back to return the rect to its earlier place.
		/// </summary>
		internal Vector2 ReadPivot2 () {
			return Target.pivot;
		}

		internal void WritePivot3 (Vector2 value) {
			Target.pivot = value;
		}

		internal void WritePivot4 (Vector2 value) {
			Target.pivot = value;
		}

		internal void WritePivot5 (Vector2 value) {
			Target.pivot = value;
		}

		internal Vector2 ReadPivot6 () {
			return Target.pivot;
		}

		internal void WritePivot7 (Vector2 value) {
			Target.pivot = value;
		}

		internal Vector2 ReadPivot8 () {
			return Target.pivot;
		}

		internal Vector2 ReadPivot9 () {
			return Target.pivot;
		}

		internal Vector2 ReadPivot10 () {
			return Target.pivot;
		}

		internal void WritePivot11 (Vector2 value) {
			Target.pivot = value;
		}

		internal void WritePivot12 (Vector2 value) {
			Target.pivot = value;
		}

		internal Vector2 ReadPivot13 () {
			return Target.pivot;
		}

		internal void WritePivot14 (Vector2 value) {
			Target.pivot = value;
		}

		internal Vector2 ReadPivot15 () {
			return Target.pivot;
		}
	}

	/// <summary>
	/// Same pivot read and write pair as PivotAccessor, over its own Target field. When both
	/// classes point at one rect, a write through either is seen by reads through both.
	/// </summary>
	private sealed class PivotEditor {
		internal RectTransform Target;

		/// <summary>
		/// Shifts the rect by the pivot change times its size. Going from (0,0) to (1,1) on a 100
		/// by 50 rect moves it 100 units left and 50 down, because the upper-right corner now sits
		/// where the lower-left was.
		/// </summary>
		internal void WritePivot1 (Vector2 value) {
			Target.pivot = value;
		}

		internal void WritePivot2 (Vector2 value) {
			Target.pivot = value;
		}

		/// <summary>
		/// Returns the pivot as a Vector2 copy, without touching anchoredPosition or size.
		/// </summary>
		internal Vector2 ReadPivot3 () {
			return Target.pivot;
		}

		internal void WritePivot4 (Vector2 value) {
			Target.pivot = value;
		}

		internal Vector2 ReadPivot5 () {
			return Target.pivot;
		}

		internal Vector2 ReadPivot6 () {
			return Target.pivot;
		}

		internal Vector2 ReadPivot7 () {
			return Target.pivot;
		}

		internal Vector2 ReadPivot8 () {
			return Target.pivot;
		}

		internal void WritePivot9 (Vector2 value) {
			Target.pivot = value;
		}

		internal Vector2 ReadPivot10 () {
			return Target.pivot;
		}

		internal void WritePivot11 (Vector2 value) {
			Target.pivot = value;
		}

		internal void WritePivot12 (Vector2 value) {
			Target.pivot = value;
		}

		internal Vector2 ReadPivot13 () {
			return Target.pivot;
		}

		internal void WritePivot14 (Vector2 value) {
			Target.pivot = value;
		}

		internal void WritePivot15 (Vector2 value) {
			Target.pivot = value;
		}

		internal Vector2 ReadPivot16 () {
			return Target.pivot;
		}

		internal void WritePivot17 (Vector2 value) {
			Target.pivot = value;
		}

		internal Vector2 ReadPivot18 () {
			return Target.pivot;
		}

		internal void WritePivot19 (Vector2 value) {
			Target.pivot = value;
		}

		internal void WritePivot20 (Vector2 value) {
			Target.pivot = value;
		}

		/// <summary>
		/// Last getter here. It returns whichever pivot was written most recently through any
		/// reference to the same RectTransform.
		/// </summary>
		internal Vector2 ReadPivot21 () {
			return Target.pivot;
		}
	}

	private sealed partial class PivotAccessor2 {
		/// <summary>
		/// Only the two setters below use this field. Neither checks it for null or reads the pivot
		/// back.
		/// </summary>
		internal RectTransform Target;

		/// <summary>
		/// Assigns the pivot as given. Values outside 0..1 are passed through unchanged, since
		/// nothing here limits them.
		/// </summary>
		internal void WritePivot1 (Vector2 value) {
			Target.pivot = value;
		}

		/// <summary>
		/// Behaves the same as WritePivot1, so the later of the two calls decides the result:
		/// writing (0,1) and then (1,0) leaves the pivot at (1,0).
		/// </summary>
		internal void WritePivot2 (Vector2 value) {
			Target.pivot = value;
		}
	}
}
