public static partial class ColorTweens
{
	private sealed partial class PivotAccessor2
	{
		/// <summary>
		/// Reads Target.pivot at the moment of the call, so a value written through any setter in
		/// this class just before is what comes back; nothing is cached here. The pivot is in the
		/// rect's own normalized space, where (0, 0) is the lower-left corner and (0.5, 0.5) is the
		/// center.
		/// </summary>
		internal UnityEngine.Vector2 GetPivot1()
		{
			// UnityEngine.Vector2 is a struct, so the caller gets a copy. Changing its x or y has
			// no effect on the RectTransform until the changed value is passed back through one of
			// the SetPivot methods.
			return Target.pivot;
		}

		/// <summary>
		/// Replaces the whole pivot in one assignment. To change a single axis, read the pivot,
		/// change that component and write the result back. For example, reading (0.5, 0.5),
		/// setting x to 0 and writing it gives (0, 0.5), the midpoint of the left edge.
		/// </summary>
		internal void SetPivot1(UnityEngine.Vector2 value)
		{
			// No method in this class checks Target before using it. While Target is null, this
			// assignment and every other getter or setter here throws NullReferenceException.
			Target.pivot = value;
		}

		/// <summary>
		/// Has the same body as SetPivot1. A value written here is read back unchanged by every
		/// GetPivot method of this class, because they all read the same property.
		/// </summary>
		internal void SetPivot2(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal UnityEngine.Vector2 GetPivot2()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot3()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot4()
		{
			return Target.pivot;
		}

		internal void SetPivot3(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal void SetPivot4(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal void SetPivot5(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal UnityEngine.Vector2 GetPivot5()
		{
			return Target.pivot;
		}

		internal void SetPivot6(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal UnityEngine.Vector2 GetPivot6()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot7()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot8()
		{
			return Target.pivot;
		}

		internal void SetPivot7(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal UnityEngine.Vector2 GetPivot9()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot10()
		{
			return Target.pivot;
		}

		internal void SetPivot8(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal UnityEngine.Vector2 GetPivot11()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot12()
		{
			return Target.pivot;
		}

		internal void SetPivot9(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal UnityEngine.Vector2 GetPivot13()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot14()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot15()
		{
			return Target.pivot;
		}

		/// <summary>
		/// Every setter in this class writes the same Target.pivot. When two are called in a row,
		/// the later call's value is the one left on the RectTransform.
		/// </summary>
		internal void SetPivot10(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal UnityEngine.Vector2 GetPivot16()
		{
			return Target.pivot;
		}

		internal void SetPivot11(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal UnityEngine.Vector2 GetPivot17()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot18()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot19()
		{
			return Target.pivot;
		}

		internal void SetPivot12(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal UnityEngine.Vector2 GetPivot20()
		{
			return Target.pivot;
		}

		internal void SetPivot13(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal void SetPivot14(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal void SetPivot15(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal UnityEngine.Vector2 GetPivot21()
		{
			return Target.pivot;
		}

		internal void SetPivot16(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal void SetPivot17(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal void SetPivot18(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		/// <summary>
		/// Getter and setter numbers do not pair up: GetPivot22 and SetPivot22 have no tie beyond
		/// reading and writing the same property. Any getter can be matched with any setter.
		/// </summary>
		internal UnityEngine.Vector2 GetPivot22()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot23()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot24()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot25()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot26()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot27()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot28()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot29()
		{
			return Target.pivot;
		}

		internal void SetPivot19(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal void SetPivot20(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal UnityEngine.Vector2 GetPivot30()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot31()
		{
			return Target.pivot;
		}

		internal void SetPivot21(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal void SetPivot22(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal void SetPivot23(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal void SetPivot24(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal void SetPivot25(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}

		internal UnityEngine.Vector2 GetPivot32()
		{
			return Target.pivot;
		}

		internal UnityEngine.Vector2 GetPivot33()
		{
			return Target.pivot;
		}

		/// <summary>
		/// Stores the value as given, with no clamping or check in this method.
		/// </summary>
		internal void SetPivot26(UnityEngine.Vector2 value)
		{
			Target.pivot = value;
		}
	}

	/// <summary>
	/// Wraps one RectTransform and exposes reads and writes of its sizeDelta as Vector2 values.
	/// Every getter shares one body and every setter shares another.
	/// </summary>
	private sealed class SizeDeltaAccessor
	{
		/// <summary>
		/// Target is a plain mutable field with no constructor setting it, so it is null until
		/// assigned. Reassigning it sends every later get and set to the new RectTransform. Values
		/// already read stay as the copies they were.
		/// </summary>
		internal UnityEngine.RectTransform Target;

		/// <summary>
		/// sizeDelta is the rect's size minus the span between its anchors. With both anchors at
		/// one point it equals the size, e.g. (100, 50) for a 100 by 50 rect. With anchors
		/// stretched across a 200-wide parent, an x of -20 gives a width of 180.
		/// </summary>
		internal UnityEngine.Vector2 GetSizeDelta1()
		{
			return Target.sizeDelta;
		}

		/// <summary>
		/// Changes the size while the anchors stay put. With pivot (0.5, 0.5), raising x from 100
		/// to 120 adds 10 on each side. With pivot (0, 0), all 20 are added on the right.
		/// </summary>
		internal void SetSizeDelta1(UnityEngine.Vector2 value)
		{
			Target.sizeDelta = value;
		}

		internal void SetSizeDelta2(UnityEngine.Vector2 value)
		{
			Target.sizeDelta = value;
		}

		internal UnityEngine.Vector2 GetSizeDelta2()
		{
			return Target.sizeDelta;
		}

		internal void SetSizeDelta3(UnityEngine.Vector2 value)
		{
			Target.sizeDelta = value;
		}

		internal UnityEngine.Vector2 GetSizeDelta3()
		{
			return Target.sizeDelta;
		}

		internal UnityEngine.Vector2 GetSizeDelta4()
		{
			return Target.sizeDelta;
		}

		/// <summary>
		/// Like every setter here, this writes both components together. A caller that wants only
		/// the height changed must pass the current x along with the new y.
		/// </summary>
		internal void SetSizeDelta4(UnityEngine.Vector2 value)
		{
			Target.sizeDelta = value;
		}

		internal void SetSizeDelta5(UnityEngine.Vector2 value)
		{
			Target.sizeDelta = value;
		}

		internal void SetSizeDelta6(UnityEngine.Vector2 value)
		{
			Target.sizeDelta = value;
		}

		internal UnityEngine.Vector2 GetSizeDelta5()
		{
			return Target.sizeDelta;
		}

		internal UnityEngine.Vector2 GetSizeDelta6()
		{
			return Target.sizeDelta;
		}

		internal UnityEngine.Vector2 GetSizeDelta7()
		{
			return Target.sizeDelta;
		}

		internal void SetSizeDelta7(UnityEngine.Vector2 value)
		{
			Target.sizeDelta = value;
		}

		internal void SetSizeDelta8(UnityEngine.Vector2 value)
		{
			Target.sizeDelta = value;
		}

		internal UnityEngine.Vector2 GetSizeDelta8()
		{
			return Target.sizeDelta;
		}

		internal UnityEngine.Vector2 GetSizeDelta9()
		{
			return Target.sizeDelta;
		}

		internal void SetSizeDelta9(UnityEngine.Vector2 value)
		{
			Target.sizeDelta = value;
		}

		internal UnityEngine.Vector2 GetSizeDelta10()
		{
			return Target.sizeDelta;
		}

		internal UnityEngine.Vector2 GetSizeDelta11()
		{
			return Target.sizeDelta;
		}

		internal void SetSizeDelta10(UnityEngine.Vector2 value)
		{
			// A negative component is stored as given. With point anchors a negative size is not
			// the same as the stretched case shown above, so callers that interpolate across zero
			// should expect it to pass through.
			Target.sizeDelta = value;
		}
	}

	/// <summary>
	/// Moves anchoredPosition in and out as Vector3 values. It relies on Unity's implicit
	/// conversions between Vector2 and Vector3, since the property itself has only two components.
	/// </summary>
	private sealed class AnchoredPosition3DAccessor
	{
		/// <summary>
		/// Same rules as the other Target fields: it is mutable, null until assigned, and read
		/// afresh by every method.
		/// </summary>
		internal UnityEngine.RectTransform Target;

		/// <summary>
		/// The implicit Vector3-to-Vector2 conversion drops z. Writing (10, 20, 5) stores (10, 20),
		/// and the z part is kept nowhere in this class.
		/// </summary>
		internal void SetAnchoredPosition3D1(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		/// <summary>
		/// The stored Vector2 is widened with z = 0. After SetAnchoredPosition3D1 is given (10, 20,
		/// 5), this returns (10, 20, 0), so a three-component comparison of written and read values
		/// differs in z.
		/// </summary>
		internal UnityEngine.Vector3 GetAnchoredPosition3D1()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition3D2()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition3D3()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition3D4()
		{
			return Target.anchoredPosition;
		}

		internal void SetAnchoredPosition3D2(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition3D5()
		{
			return Target.anchoredPosition;
		}

		internal void SetAnchoredPosition3D3(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetAnchoredPosition3D4(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		/// <summary>
		/// Returns a fresh copy on each call, so two reads with a write in between give two
		/// independent values.
		/// </summary>
		internal UnityEngine.Vector3 GetAnchoredPosition3D6()
		{
			return Target.anchoredPosition;
		}

		internal void SetAnchoredPosition3D5(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetAnchoredPosition3D6(UnityEngine.Vector3 value)
		{
			// A z of any size, including NaN or infinity, is dropped before storage. Only x and y
			// reach the RectTransform.
			Target.anchoredPosition = value;
		}
	}

	/// <summary>
	/// Exposes anchoredPosition as Vector3 the same way the class above does, with the same
	/// z-dropping write and z = 0 read.
	/// </summary>
	private sealed class AnchoredPositionAccessor
	{
		internal UnityEngine.RectTransform Target;

		/// <summary>
		/// anchoredPosition is the pivot's position measured from the anchors' reference point.
		/// With both anchors at the parent's center, (0, 0) puts the pivot at that center, and (0,
		/// 30) puts it 30 units above.
		/// </summary>
		internal UnityEngine.Vector3 GetAnchoredPosition1()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition2()
		{
			return Target.anchoredPosition;
		}

		/// <summary>
		/// Narrows the Vector3 to x and y before storing. Interpolating from (0, 0, 0) to (0, 0,
		/// 100) therefore leaves the rect where it is.
		/// </summary>
		internal void SetAnchoredPosition1(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition3()
		{
			return Target.anchoredPosition;
		}

		internal void SetAnchoredPosition2(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetAnchoredPosition3(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition4()
		{
			return Target.anchoredPosition;
		}

		internal void SetAnchoredPosition4(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition5()
		{
			return Target.anchoredPosition;
		}

		internal void SetAnchoredPosition5(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetAnchoredPosition6(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		/// <summary>
		/// As with every setter here, the value replaces both axes. Values read earlier from this
		/// instance are not updated by this write.
		/// </summary>
		internal void SetAnchoredPosition7(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition6()
		{
			return Target.anchoredPosition;
		}

		internal void SetAnchoredPosition8(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetAnchoredPosition9(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition7()
		{
			return Target.anchoredPosition;
		}

		internal void SetAnchoredPosition10(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetAnchoredPosition11(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetAnchoredPosition12(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition8()
		{
			return Target.anchoredPosition;
		}

		internal void SetAnchoredPosition13(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition9()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition10()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition11()
		{
			return Target.anchoredPosition;
		}

		internal void SetAnchoredPosition14(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetAnchoredPosition15(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetAnchoredPosition12()
		{
			return Target.anchoredPosition;
		}

		/// <summary>
		/// Last setter of the class. It writes the same property as the other fifteen, so callers
		/// can use any of them.
		/// </summary>
		internal void SetAnchoredPosition16(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}
	}

	private sealed partial class AnchoredPositionProxy
	{
		/// <summary>
		/// Read on every call by this class's methods and never checked for null. Assign it before
		/// the first get or set, and reassign it to retarget the object.
		/// </summary>
		internal UnityEngine.RectTransform Target;

		/// <summary>
		/// Widens the live anchoredPosition to a Vector3 with z = 0. Nothing from an earlier
		/// write's z survives.
		/// </summary>
		internal UnityEngine.Vector3 GetProxyPosition1()
		{
			return Target.anchoredPosition;
		}

		/// <summary>
		/// Keeps only x and y of value, so writing (5, -8, 40) and reading back through any
		/// GetProxyPosition gives (5, -8, 0).
		/// </summary>
		internal void SetProxyPosition1(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition2(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition3(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetProxyPosition2()
		{
			return Target.anchoredPosition;
		}

		internal void SetProxyPosition4(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition5(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition6(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition7(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetProxyPosition3()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition4()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition5()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition6()
		{
			return Target.anchoredPosition;
		}

		internal void SetProxyPosition8(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition9(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition10(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		/// <summary>
		/// Reads whatever the most recent setter left, with no smoothing or offset applied between
		/// the write and this read.
		/// </summary>
		internal UnityEngine.Vector3 GetProxyPosition7()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition8()
		{
			return Target.anchoredPosition;
		}

		internal void SetProxyPosition11(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetProxyPosition9()
		{
			return Target.anchoredPosition;
		}

		internal void SetProxyPosition12(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition13(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetProxyPosition10()
		{
			return Target.anchoredPosition;
		}

		internal void SetProxyPosition14(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition15(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetProxyPosition11()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition12()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition13()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition14()
		{
			return Target.anchoredPosition;
		}

		/// <summary>
		/// Two setters called in one frame leave only the later value. No blending of the two
		/// happens in this class.
		/// </summary>
		internal void SetProxyPosition16(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition17(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetProxyPosition15()
		{
			return Target.anchoredPosition;
		}

		internal void SetProxyPosition18(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetProxyPosition16()
		{
			return Target.anchoredPosition;
		}

		internal void SetProxyPosition19(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition20(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetProxyPosition17()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition18()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition19()
		{
			return Target.anchoredPosition;
		}

		internal void SetProxyPosition21(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition22(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetProxyPosition20()
		{
			return Target.anchoredPosition;
		}

		internal void SetProxyPosition23(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition24(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		/// <summary>
		/// Read when called, not when Target was assigned, so layout or script changes made since
		/// then are included.
		/// </summary>
		internal UnityEngine.Vector3 GetProxyPosition21()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition22()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition23()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition24()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition25()
		{
			return Target.anchoredPosition;
		}

		internal void SetProxyPosition25(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetProxyPosition26()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition27()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition28()
		{
			return Target.anchoredPosition;
		}

		internal void SetProxyPosition26(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal void SetProxyPosition27(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}

		internal UnityEngine.Vector3 GetProxyPosition29()
		{
			return Target.anchoredPosition;
		}

		internal UnityEngine.Vector3 GetProxyPosition30()
		{
			return Target.anchoredPosition;
		}

		/// <summary>
		/// Final writer of the proxy. It stores x and y unchanged and drops z, matching every other
		/// setter in this class.
		/// </summary>
		internal void SetProxyPosition28(UnityEngine.Vector3 value)
		{
			Target.anchoredPosition = value;
		}
	}
}
