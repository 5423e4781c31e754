/*
 * Wraps five Unity UI values in small holder classes: a ScrollRect's normalized scroll position as
 * a Vector2, the same ScrollRect property per axis as separate floats, a Slider's value and a
 * Text's color. Each class keeps one component reference in an internal field. Each offers
 * parameterless getters and one-argument void setters that read or write that component's property
 * directly, with no caching, checks or conversion of their own. The signatures fit Func<T> and
 * Action<T>, so the methods can be passed as method groups to code that drives a value over time.
 * Because nothing is cached, a getter always reports whatever the component holds at that moment,
 * including changes from user input or the component's own adjustments. The only required order is
 * that the target field be assigned before any accessor on that instance runs.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class ColorTweens
{
    private sealed partial class ScrollPositionBinding
    {
        /// <summary>
        /// Component whose two normalized scroll axes the getters and setters below read and write
        /// together. It must be set before the first call, because a null reference makes every
        /// method in this class throw NullReferenceException. The binding holds only this
        /// reference, so pointing it at another ScrollRect redirects all later calls without any
        /// reset.
        /// </summary>
        internal ScrollRect ScrollRectTarget;

        /// <summary>
        /// Writes x to horizontalNormalizedPosition and then y to verticalNormalizedPosition as two
        /// separate property sets, horizontal first. In Unity's convention 0 is the left or bottom
        /// edge and 1 the right or top edge, so Vector2(0, 1) shows the top-left corner of the
        /// content.
        /// </summary>
        internal void SetNormalizedPosition1(Vector2 value)
        {
            ScrollRectTarget.horizontalNormalizedPosition = value.x;
            ScrollRectTarget.verticalNormalizedPosition = value.y;
        }

        /// <summary>
        /// Builds a new Vector2 with x from the horizontal axis and y from the vertical one,
        /// matching the component order the setters expect, so a value read here can be passed
        /// straight back to any setter in this class. Vector2 is a struct, so changing the returned
        /// copy does nothing to the ScrollRect until it is written back.
        /// </summary>
        internal Vector2 GetNormalizedPosition1()
        {
            return new Vector2(ScrollRectTarget.horizontalNormalizedPosition, ScrollRectTarget.verticalNormalizedPosition);
        }

        /// <summary>
        /// Reads the same two properties in the same x-then-y order as the getter above, so the
        /// results of the two are interchangeable for any caller.
        /// </summary>
        internal Vector2 GetNormalizedPosition2()
        {
            return new Vector2(ScrollRectTarget.horizontalNormalizedPosition, ScrollRectTarget.verticalNormalizedPosition);
        }

        /// <summary>
        /// Both axes are read in one synchronous call, so the pair describes a single moment rather
        /// than two readings that could be separated by a frame of scrolling or input.
        /// </summary>
        internal Vector2 GetNormalizedPosition3()
        {
            return new Vector2(ScrollRectTarget.horizontalNormalizedPosition, ScrollRectTarget.verticalNormalizedPosition);
        }

        /// <summary>
        /// Same write path as the first setter. For Vector2(0.5, 0), the horizontal axis goes to
        /// the middle of its range first, then the vertical axis goes to the bottom edge.
        /// </summary>
        internal void SetNormalizedPosition2(Vector2 value)
        {
            ScrollRectTarget.horizontalNormalizedPosition = value.x;
            ScrollRectTarget.verticalNormalizedPosition = value.y;
        }

        internal Vector2 GetNormalizedPosition4()
        {
            return new Vector2(ScrollRectTarget.horizontalNormalizedPosition, ScrollRectTarget.verticalNormalizedPosition);
        }

        internal Vector2 GetNormalizedPosition5()
        {
            return new Vector2(ScrollRectTarget.horizontalNormalizedPosition, ScrollRectTarget.verticalNormalizedPosition);
        }

        /// <summary>
        /// Passing a value read earlier from a getter restores that scroll position, provided the
        /// content and viewport sizes have not changed in between. The normalized values are
        /// fractions of the scrollable range rather than pixel offsets.
        /// </summary>
        internal void SetNormalizedPosition3(Vector2 value)
        {
            ScrollRectTarget.horizontalNormalizedPosition = value.x;
            ScrollRectTarget.verticalNormalizedPosition = value.y;
        }

        internal Vector2 GetNormalizedPosition6()
        {
            return new Vector2(ScrollRectTarget.horizontalNormalizedPosition, ScrollRectTarget.verticalNormalizedPosition);
        }

        /// <summary>
        /// Writes only what it is given: there is no blending with the current position here, so
        /// any easing or interpolation must be done by the caller before each call.
        /// </summary>
        internal void SetNormalizedPosition4(Vector2 value)
        {
            ScrollRectTarget.horizontalNormalizedPosition = value.x;
            ScrollRectTarget.verticalNormalizedPosition = value.y;
        }

        /// <summary>
        /// Updates both axes even when only one of x or y differs from the current position; the
        /// unchanged axis is simply written with its own value again.
        /// </summary>
        internal void SetNormalizedPosition5(Vector2 value)
        {
            ScrollRectTarget.horizontalNormalizedPosition = value.x;
            ScrollRectTarget.verticalNormalizedPosition = value.y;
        }

        internal void SetNormalizedPosition6(Vector2 value)
        {
            ScrollRectTarget.horizontalNormalizedPosition = value.x;
            ScrollRectTarget.verticalNormalizedPosition = value.y;
        }

        /// <summary>
        /// Returns what the ScrollRect reports now, not a stored copy of the last value any setter
        /// wrote.
        /// </summary>
        internal Vector2 GetNormalizedPosition7()
        {
            return new Vector2(ScrollRectTarget.horizontalNormalizedPosition, ScrollRectTarget.verticalNormalizedPosition);
        }
    }

    /// <summary>
    /// Single-axis counterpart of the binding above. Every method touches only
    /// horizontalNormalizedPosition and leaves the vertical scroll untouched, so a horizontal
    /// change can run while something else controls the vertical axis of the same ScrollRect.
    /// </summary>
    private sealed class HorizontalPositionAccessor
    {
        /// <summary>
        /// Target ScrollRect; it must be assigned before use, and a null reference makes each
        /// accessor throw NullReferenceException. Nothing ties it to the field of the two-axis
        /// binding, so the two can point at the same ScrollRect or at different ones.
        /// </summary>
        internal ScrollRect HorizontalScrollRectTarget;

        /// <summary>
        /// Returns the current horizontal fraction as a float: 0 when the content is scrolled fully
        /// to the left, 1 when fully to the right, and 0.5 halfway.
        /// </summary>
        internal float HorizontalPosition1()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        /// <summary>
        /// Writes the fraction directly; for example, 0.25 places the view a quarter of the way
        /// across the scrollable width. No range check happens in this method, so callers that need
        /// values inside 0..1 must clamp before calling.
        /// </summary>
        internal void SetHorizontalPosition1(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition2(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal float HorizontalPosition2()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal float HorizontalPosition3()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal void SetHorizontalPosition3(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal float HorizontalPosition4()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal void SetHorizontalPosition4(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal float HorizontalPosition5()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal float HorizontalPosition6()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal void SetHorizontalPosition5(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition6(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal float HorizontalPosition7()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal float HorizontalPosition8()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal float HorizontalPosition9()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal void SetHorizontalPosition7(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition8(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        /// <summary>
        /// Returns the same value any of the horizontal getters would return at the same moment,
        /// since they all read one property.
        /// </summary>
        internal float HorizontalPosition10()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal void SetHorizontalPosition9(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition10(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition11(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition12(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition13(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition14(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal float HorizontalPosition11()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal void SetHorizontalPosition15(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition16(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition17(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal float HorizontalPosition12()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal float HorizontalPosition13()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal void SetHorizontalPosition18(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal float HorizontalPosition14()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal void SetHorizontalPosition19(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition20(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition21(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        /// <summary>
        /// The value is read on each call rather than cached, so a drag by the user between two
        /// calls shows up in the second result.
        /// </summary>
        internal float HorizontalPosition15()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal void SetHorizontalPosition22(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition23(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition24(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal float HorizontalPosition16()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal void SetHorizontalPosition25(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition26(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition27(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal float HorizontalPosition17()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal float HorizontalPosition18()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal float HorizontalPosition19()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal void SetHorizontalPosition28(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal void SetHorizontalPosition29(float value)
        {
            HorizontalScrollRectTarget.horizontalNormalizedPosition = value;
        }

        internal float HorizontalPosition20()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal float HorizontalPosition21()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        internal float HorizontalPosition22()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }

        /// <summary>
        /// Returns a float copy, so storing the result and later passing it to a horizontal setter
        /// restores the horizontal position alone.
        /// </summary>
        internal float HorizontalPosition23()
        {
            return HorizontalScrollRectTarget.horizontalNormalizedPosition;
        }
    }

    /// <summary>
    /// Vertical counterpart of the horizontal holder: each method reads or writes only
    /// verticalNormalizedPosition of its ScrollRect, so the horizontal scroll is left as it is.
    /// </summary>
    private sealed class VerticalPositionAccessor
    {
        /// <summary>
        /// Target ScrollRect, required before any call; if it is null, each method here throws
        /// NullReferenceException.
        /// </summary>
        internal ScrollRect VerticalScrollRectTarget;

        /// <summary>
        /// Sets the vertical fraction, where 1 is the top of the content and 0 the bottom. This is
        /// the reverse of reading order in a top-down list, so writing 1 scrolls such a list back
        /// to its first item.
        /// </summary>
        internal void SetVerticalPosition1(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal void SetVerticalPosition2(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        /// <summary>
        /// Returns the current vertical fraction; 0.75 means the view sits a quarter of the
        /// scrollable height below the top.
        /// </summary>
        internal float VerticalPosition1()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition2()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition3()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition4()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition5()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition6()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition7()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition8()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition9()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition10()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition11()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition12()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        /// <summary>
        /// No smoothing or validation is added here; visible motion comes from a sequence of calls
        /// with gradually changing values.
        /// </summary>
        internal void SetVerticalPosition3(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal float VerticalPosition13()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal void SetVerticalPosition4(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal float VerticalPosition14()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal void SetVerticalPosition5(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal float VerticalPosition15()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal void SetVerticalPosition6(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal float VerticalPosition16()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition17()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal void SetVerticalPosition7(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal void SetVerticalPosition8(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal float VerticalPosition18()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition19()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        /// <summary>
        /// Writing the value a getter returned a moment earlier leaves the vertical position where
        /// it was.
        /// </summary>
        internal void SetVerticalPosition9(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal float VerticalPosition20()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal void SetVerticalPosition10(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal void SetVerticalPosition11(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal float VerticalPosition21()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition22()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal void SetVerticalPosition12(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal float VerticalPosition23()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition24()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition25()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal void SetVerticalPosition13(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal float VerticalPosition26()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal void SetVerticalPosition14(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal float VerticalPosition27()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal float VerticalPosition28()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal void SetVerticalPosition15(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        /// <summary>
        /// The result does not depend on any value previously passed to a setter in this class;
        /// only the ScrollRect's own state is consulted.
        /// </summary>
        internal float VerticalPosition29()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal void SetVerticalPosition16(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal void SetVerticalPosition17(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal void SetVerticalPosition18(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal void SetVerticalPosition19(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal float VerticalPosition30()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        internal void SetVerticalPosition20(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }

        internal float VerticalPosition31()
        {
            return VerticalScrollRectTarget.verticalNormalizedPosition;
        }

        /// <summary>
        /// Replaces the vertical fraction in one property assignment, exactly as the other vertical
        /// setters do.
        /// </summary>
        internal void SetVerticalPosition21(float value)
        {
            VerticalScrollRectTarget.verticalNormalizedPosition = value;
        }
    }

    /// <summary>
    /// Holder for a Slider's value: getters return the slider's current value and setters assign a
    /// new one through the Slider.value property. The slider's own rules on range and whole numbers
    /// therefore apply to every write.
    /// </summary>
    private sealed class SliderValueAccessor
    {
        /// <summary>
        /// Slider being read and written; it must be assigned before the first call, since a null
        /// reference makes every method here throw NullReferenceException.
        /// </summary>
        internal Slider SliderTarget;

        /// <summary>
        /// Returns the value in the slider's own units, between its minValue and maxValue. It is
        /// not a normalized 0..1 fraction unless the slider is configured with that range.
        /// </summary>
        internal float SliderValue1()
        {
            return SliderTarget.value;
        }

        internal float SliderValue2()
        {
            return SliderTarget.value;
        }

        internal float SliderValue3()
        {
            return SliderTarget.value;
        }

        internal float SliderValue4()
        {
            return SliderTarget.value;
        }

        internal float SliderValue5()
        {
            return SliderTarget.value;
        }

        internal float SliderValue6()
        {
            return SliderTarget.value;
        }

        internal float SliderValue7()
        {
            return SliderTarget.value;
        }

        internal float SliderValue8()
        {
            return SliderTarget.value;
        }

        internal float SliderValue9()
        {
            return SliderTarget.value;
        }

        /// <summary>
        /// Assigning Slider.value clamps the input to the slider's range and rounds it when
        /// wholeNumbers is on. With minValue 0 and maxValue 10, passing 12 leaves the value at 10;
        /// with wholeNumbers on, 3.6 becomes 4. A change of value also fires the slider's
        /// onValueChanged event, so any listeners run during this call.
        /// </summary>
        internal void SetSliderValue1(float value)
        {
            SliderTarget.value = value;
        }

        internal float SliderValue10()
        {
            return SliderTarget.value;
        }

        internal void SetSliderValue2(float value)
        {
            SliderTarget.value = value;
        }

        internal void SetSliderValue3(float value)
        {
            SliderTarget.value = value;
        }

        internal void SetSliderValue4(float value)
        {
            SliderTarget.value = value;
        }

        internal float SliderValue11()
        {
            return SliderTarget.value;
        }

        internal float SliderValue12()
        {
            return SliderTarget.value;
        }

        internal void SetSliderValue5(float value)
        {
            SliderTarget.value = value;
        }

        internal void SetSliderValue6(float value)
        {
            SliderTarget.value = value;
        }

        internal void SetSliderValue7(float value)
        {
            SliderTarget.value = value;
        }

        internal void SetSliderValue8(float value)
        {
            SliderTarget.value = value;
        }

        internal float SliderValue13()
        {
            return SliderTarget.value;
        }

        internal void SetSliderValue9(float value)
        {
            SliderTarget.value = value;
        }

        internal float SliderValue14()
        {
            return SliderTarget.value;
        }

        internal float SliderValue15()
        {
            return SliderTarget.value;
        }

        internal float SliderValue16()
        {
            return SliderTarget.value;
        }

        /// <summary>
        /// If the clamped value equals the current one, the slider does nothing further, so
        /// repeated writes of the same number raise no change event.
        /// </summary>
        internal void SetSliderValue10(float value)
        {
            SliderTarget.value = value;
        }

        internal float SliderValue17()
        {
            return SliderTarget.value;
        }

        internal float SliderValue18()
        {
            return SliderTarget.value;
        }

        internal float SliderValue19()
        {
            return SliderTarget.value;
        }

        internal void SetSliderValue11(float value)
        {
            SliderTarget.value = value;
        }

        internal void SetSliderValue12(float value)
        {
            SliderTarget.value = value;
        }

        internal float SliderValue20()
        {
            return SliderTarget.value;
        }

        internal float SliderValue21()
        {
            return SliderTarget.value;
        }

        internal float SliderValue22()
        {
            return SliderTarget.value;
        }

        internal void SetSliderValue13(float value)
        {
            SliderTarget.value = value;
        }

        internal void SetSliderValue14(float value)
        {
            SliderTarget.value = value;
        }

        /// <summary>
        /// Reading a getter right after this call returns the clamped and possibly rounded value,
        /// not necessarily the argument passed in.
        /// </summary>
        internal void SetSliderValue15(float value)
        {
            SliderTarget.value = value;
        }

        internal float SliderValue23()
        {
            return SliderTarget.value;
        }

        internal float SliderValue24()
        {
            return SliderTarget.value;
        }

        internal float SliderValue25()
        {
            return SliderTarget.value;
        }

        internal float SliderValue26()
        {
            return SliderTarget.value;
        }

        internal float SliderValue27()
        {
            return SliderTarget.value;
        }

        internal void SetSliderValue16(float value)
        {
            SliderTarget.value = value;
        }

        internal void SetSliderValue17(float value)
        {
            SliderTarget.value = value;
        }

        internal void SetSliderValue18(float value)
        {
            SliderTarget.value = value;
        }

        internal void SetSliderValue19(float value)
        {
            SliderTarget.value = value;
        }

        internal float SliderValue28()
        {
            return SliderTarget.value;
        }

        internal float SliderValue29()
        {
            return SliderTarget.value;
        }

        /// <summary>
        /// Goes through the same property as the other slider setters, so range clamping, rounding
        /// and listener calls behave identically.
        /// </summary>
        internal void SetSliderValue20(float value)
        {
            SliderTarget.value = value;
        }
    }

    private sealed partial class TextColorAccessor
    {
        /// <summary>
        /// Text component whose color the accessors below read and write; it must be assigned
        /// first, or each call throws NullReferenceException.
        /// </summary>
        internal Text TextTarget;

        /// <summary>
        /// Sets the whole Color including alpha, so Color(1, 0, 0, 0.5) gives half-transparent red
        /// text. The change is drawn when the canvas next rebuilds the graphic, not at the moment
        /// of the call.
        /// </summary>
        internal void SetTextColor1(Color value)
        {
            TextTarget.color = value;
        }

        /// <summary>
        /// Returns the Color struct by value: changing r, g, b or a on the result does not recolor
        /// the text until the edited copy is passed to a setter.
        /// </summary>
        internal Color TextColor1()
        {
            return TextTarget.color;
        }

        internal void SetTextColor2(Color value)
        {
            TextTarget.color = value;
        }

        internal Color TextColor2()
        {
            return TextTarget.color;
        }

        internal void SetTextColor3(Color value)
        {
            TextTarget.color = value;
        }

        internal void SetTextColor4(Color value)
        {
            TextTarget.color = value;
        }

        internal Color TextColor3()
        {
            return TextTarget.color;
        }

        internal Color TextColor4()
        {
            return TextTarget.color;
        }

        internal void SetTextColor5(Color value)
        {
            TextTarget.color = value;
        }

        internal void SetTextColor6(Color value)
        {
            TextTarget.color = value;
        }

        internal Color TextColor5()
        {
            return TextTarget.color;
        }

        internal Color TextColor6()
        {
            return TextTarget.color;
        }

        internal Color TextColor7()
        {
            return TextTarget.color;
        }

        internal void SetTextColor7(Color value)
        {
            TextTarget.color = value;
        }

        internal void SetTextColor8(Color value)
        {
            TextTarget.color = value;
        }

        internal Color TextColor8()
        {
            return TextTarget.color;
        }

        /// <summary>
        /// Only the color property changes; the string, font and material of the Text are left as
        /// they are.
        /// </summary>
        internal void SetTextColor9(Color value)
        {
            TextTarget.color = value;
        }

        internal void SetTextColor10(Color value)
        {
            TextTarget.color = value;
        }

        internal void SetTextColor11(Color value)
        {
            TextTarget.color = value;
        }

        internal Color TextColor9()
        {
            return TextTarget.color;
        }

        internal void SetTextColor12(Color value)
        {
            TextTarget.color = value;
        }

        internal void SetTextColor13(Color value)
        {
            TextTarget.color = value;
        }

        internal void SetTextColor14(Color value)
        {
            TextTarget.color = value;
        }

        internal Color TextColor10()
        {
            return TextTarget.color;
        }

        internal void SetTextColor15(Color value)
        {
            TextTarget.color = value;
        }

        internal void SetTextColor16(Color value)
        {
            TextTarget.color = value;
        }

        internal void SetTextColor17(Color value)
        {
            TextTarget.color = value;
        }

        internal void SetTextColor18(Color value)
        {
            TextTarget.color = value;
        }

        internal Color TextColor11()
        {
            return TextTarget.color;
        }

        internal Color TextColor12()
        {
            return TextTarget.color;
        }

        /// <summary>
        /// Writing the value last read by a getter leaves the text looking the same.
        /// </summary>
        internal void SetTextColor19(Color value)
        {
            TextTarget.color = value;
        }

        internal void SetTextColor20(Color value)
        {
            TextTarget.color = value;
        }

        internal Color TextColor13()
        {
            return TextTarget.color;
        }

        internal void SetTextColor21(Color value)
        {
            TextTarget.color = value;
        }

        internal Color TextColor14()
        {
            return TextTarget.color;
        }

        internal Color TextColor15()
        {
            return TextTarget.color;
        }

        internal Color TextColor16()
        {
            return TextTarget.color;
        }

        /// <summary>
        /// The value is read from the component at call time, so it returns a color set elsewhere,
        /// such as by another holder sharing the same Text.
        /// </summary>
        internal Color TextColor17()
        {
            return TextTarget.color;
        }
    }
}
