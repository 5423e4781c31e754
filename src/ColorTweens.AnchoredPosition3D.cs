/*
 * Keeps small classes, nested in ColorTweens, that each bind one RectTransform and read or write
 * its anchored position. AnchorBinderC reads only the 2D anchoredPosition as a Vector2. The other
 * four classes read and write anchoredPosition3D, which joins the anchored x and y with the local
 * z. Their getters take no argument and return a Vector3, and their setters take one Vector3; that
 * is the shape of DOTween's DOGetter<Vector3> and DOSetter<Vector3> delegates in the imported
 * DG.Tweening.Core namespace. Each instance keeps no state beyond its target field, which must be
 * assigned before any method runs.
 */
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Core.PathCore;
using UnityEngine;

public static partial class ColorTweens
{
    private sealed partial class AnchorBinderC
    {
        /// <summary>
        /// All three getters read this one RectTransform. It starts null, so it has to be assigned
        /// first, or each getter throws NullReferenceException.
        /// </summary>
        internal RectTransform TargetRect;

        /// <summary>
        /// Returns the anchored x and y only, with no z. For a rect whose anchoredPosition is (10,
        /// 20) and whose local z is 5, the result is (10, 20). Vector2 is a struct, so the caller
        /// gets a copy, and changing that copy does not move the rect.
        /// </summary>
        internal Vector2 GetPosition2D1()
        {
            return TargetRect.anchoredPosition;
        }

        /// <summary>
        /// Reads the same property as GetPosition2D1, so the two return equal values when the rect
        /// does not change between the calls.
        /// </summary>
        internal Vector2 GetPosition2D2()
        {
            return TargetRect.anchoredPosition;
        }

        /// <summary>
        /// None of this class's getters write, so calling them in any order, any number of times,
        /// leaves the rect as it was.
        /// </summary>
        internal Vector2 GetPosition2D3()
        {
            return TargetRect.anchoredPosition;
        }
    }

    /// <summary>
    /// Binds one RectTransform and offers Vector3 getters and setters over its anchoredPosition3D.
    /// Every getter here returns the same reading and every setter has the same effect, so any of
    /// them can stand in for another of its kind.
    /// </summary>
    private sealed class AnchoredPosition3DAccessor2
    {
        /// <summary>
        /// Every getter and setter below acts on this one rect. If it is left null, each call
        /// throws NullReferenceException.
        /// </summary>
        internal RectTransform rectTransform;

        /// <summary>
        /// anchoredPosition3D combines anchoredPosition's x and y with localPosition's z. For
        /// example, anchoredPosition (10, 20) and local z 5 give (10, 20, 5).
        /// </summary>
        internal Vector3 GetPosition3D1()
        {
            return rectTransform.anchoredPosition3D;
        }

        /// <summary>
        /// Writing (30, 40, 7) places the pivot at (30, 40) relative to the anchors and sets local
        /// z to 7, all in one assignment.
        /// </summary>
        internal void SetPosition3D2(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Has the same effect as SetPosition3D2. Each setter replaces all three components, so two
        /// setters called back to back leave only the later value.
        /// </summary>
        internal void SetPosition3D3(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D4(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Returns a copy of the current value. Editing the result does not change the rect until
        /// the edited vector is passed to a setter.
        /// </summary>
        internal Vector3 GetPosition3D5()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D6()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D7(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D8(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D9(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D10(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Called right after a setter on this instance, this reflects the vector just written,
        /// unless something else moved the rect in between.
        /// </summary>
        internal Vector3 GetPosition3D11()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D12()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D13(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D14(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D15(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D16()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D17()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D18(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D19(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D20()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D21()
        {
            return rectTransform.anchoredPosition3D;
        }

        /// <summary>
        /// Leaves rectTransform null, so it must be set before any getter or setter here is called.
        /// </summary>
        public AnchoredPosition3DAccessor2()
        {
        }

        /// <summary>
        /// Setters declared after the constructor behave exactly like those before it; where a
        /// member sits in the class does not change what it does.
        /// </summary>
        internal void SetPosition3D22(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D23(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D24()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D25()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D26()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D27()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D28(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Reads the rect afresh on each call instead of caching it, so a change made by any
        /// setter, or by other code, shows up here.
        /// </summary>
        internal Vector3 GetPosition3D29()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D30(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D31()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D32()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D33()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D34(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D35(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D36(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// The z part comes from localPosition, which is relative to the parent. Moving the parent
        /// therefore leaves this z unchanged.
        /// </summary>
        internal Vector3 GetPosition3D37()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D38()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D39(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D40()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D41(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Like every setter here, it writes x, y and z together. To change only z, read the vector
        /// through a getter, edit z and pass it back. For example, read (10, 20, 5), set z to 9,
        /// then write (10, 20, 9).
        /// </summary>
        internal void SetPosition3D42(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }
    }

    /// <summary>
    /// Has the same shape as AnchoredPosition3DAccessor2 but keeps its own RectTransform field. Its
    /// getters return the anchored x and y plus the local z, and its setters write all three.
    /// </summary>
    private sealed class AnchoredPosition3DWriter
    {
        /// <summary>
        /// Assigned once per instance. Two instances pointing at the same RectTransform see each
        /// other's writes, since both write to that one object.
        /// </summary>
        internal RectTransform rectTransform;

        /// <summary>
        /// Replaces x, y and z together. Writing (5, -3, 0) leaves the rect at (5, -3, 0), whatever
        /// it held before.
        /// </summary>
        internal void SetPosition3D1(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D2(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D3(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D4(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Gives back the value just as the rect holds it now, with nothing added to or scaled from
        /// it.
        /// </summary>
        internal Vector3 GetPosition3D5()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D6()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D7()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D8()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D9()
        {
            return rectTransform.anchoredPosition3D;
        }

        /// <summary>
        /// If rectTransform has not been assigned, this throws NullReferenceException before
        /// anything is written, so a failed call leaves no partial change.
        /// </summary>
        internal void SetPosition3D10(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D11()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D12()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D13(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D14(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D15(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D16(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D17()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D18()
        {
            return rectTransform.anchoredPosition3D;
        }

        /// <summary>
        /// Writing the value a getter just returned leaves the rect in the same place.
        /// </summary>
        internal void SetPosition3D19(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D20()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D21(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D22(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D23()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D24()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D25()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D26(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D27(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D28(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D29()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D30()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D31(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D32()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D33(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D34(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Creates the instance with rectTransform null; the caller must bind the rect before any
        /// method here runs.
        /// </summary>
        public AnchoredPosition3DWriter()
        {
        }

        internal void SetPosition3D35(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D36(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D37()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D38(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D39(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D40()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D41(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Returns a Vector3 even for a flat UI element. Its z is then just whatever local z the
        /// rect already holds, often 0.
        /// </summary>
        internal Vector3 GetPosition3D42()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D43()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D44()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D45()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D46(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D47()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D48(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D49(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Returns the same reading as every other getter of this class when the rect has not
        /// changed between calls.
        /// </summary>
        internal Vector3 GetPosition3D50()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D51(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D52(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D53()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D54()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D55()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D56(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D57()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D58(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D59()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D60()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D61()
        {
            return rectTransform.anchoredPosition3D;
        }

        /// <summary>
        /// Every setter writes straight through to the rect, so the effect of each call is seen at
        /// once by any getter on any instance bound to it.
        /// </summary>
        internal void SetPosition3D62(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D63()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D64()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D65()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D66(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D67(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D68(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D69()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D70(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D71(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Reads the current anchoredPosition3D. For a rect at anchored (-8, 12) with local z 0,
        /// the result is (-8, 12, 0).
        /// </summary>
        internal Vector3 GetPosition3D72()
        {
            return rectTransform.anchoredPosition3D;
        }
    }

    /// <summary>
    /// Binds one RectTransform and reads and writes its anchoredPosition3D, in the same way as the
    /// two classes above.
    /// </summary>
    private sealed class AnchoredPosition3DProxy
    {
        /// <summary>
        /// Unassigned until the caller sets it; every getter and setter below goes through this
        /// field.
        /// </summary>
        internal RectTransform rectTransform;

        /// <summary>
        /// Sets the anchored x and y and the local z in one step. For example, (0, 50, 0) puts the
        /// pivot 50 units above its anchor reference point with no depth offset.
        /// </summary>
        internal void SetPosition3D1(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Pairs with any setter of this class: a value read here and written back unchanged leaves
        /// the rect where it was.
        /// </summary>
        internal Vector3 GetPosition3D2()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D3(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D4()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D5(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D6(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D7(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D8()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D9()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D10(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D11(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D12()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D13(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D14()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D15(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D16(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Each call touches the RectTransform property again, so a tight loop of reads pays the
        /// engine call each time.
        /// </summary>
        internal Vector3 GetPosition3D17()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D18()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D19()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D20()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D21(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D22(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D23()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D24(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D25()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D26()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D27(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D28()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D29()
        {
            return rectTransform.anchoredPosition3D;
        }

        /// <summary>
        /// A value with a nonzero z moves the rect off its canvas plane by that much in its
        /// parent's local space, while x and y stay anchor-relative.
        /// </summary>
        internal void SetPosition3D30(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D31(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D32()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D33()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D34(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D35()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D36()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D37()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D38()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D39(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D40()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D41()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D42(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D43(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D44(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D45(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D46(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D47(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D48(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Holds no cached copy, so this result is always taken from the rect at the moment of the
        /// call.
        /// </summary>
        internal Vector3 GetPosition3D49()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D50(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D51(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D52()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D53(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D54()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D55(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D56()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D57(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D58(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D59(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal Vector3 GetPosition3D60()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal Vector3 GetPosition3D61()
        {
            return rectTransform.anchoredPosition3D;
        }

        internal void SetPosition3D62(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D63(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Leaves rectTransform null until the caller assigns it; no getter or setter here may run
        /// before that.
        /// </summary>
        public AnchoredPosition3DProxy()
        {
        }

        internal void SetPosition3D64(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D65(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        internal void SetPosition3D66(Vector3 value)
        {
            rectTransform.anchoredPosition3D = value;
        }

        /// <summary>
        /// Like every getter of this class, it reads the rect's current anchored x and y and its
        /// local z, and writes nothing.
        /// </summary>
        internal Vector3 GetPosition3D67()
        {
            return rectTransform.anchoredPosition3D;
        }
    }

    private sealed partial class AnchoredPosition3DPair
    {
        /// <summary>
        /// This class names its field Target; its one getter and one setter read and write
        /// anchoredPosition3D on it, and both throw NullReferenceException while Target is null.
        /// </summary>
        internal RectTransform Target;

        /// <summary>
        /// Returns the anchored x and y with the local z. For example, a rect at anchored (3, 4)
        /// with local z 1 gives (3, 4, 1).
        /// </summary>
        internal Vector3 GetPosition3D1()
        {
            return Target.anchoredPosition3D;
        }

        /// <summary>
        /// Writes all three components at once. Setting (3, 4, 1) and then reading through
        /// GetPosition3D1 returns (3, 4, 1), unless something else moved the rect in between.
        /// </summary>
        internal void SetPosition3D2(Vector3 value)
        {
            Target.anchoredPosition3D = value;
        }
    }
}
