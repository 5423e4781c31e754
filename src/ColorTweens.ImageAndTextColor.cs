/*
 * Both nested classes drive a UI color relatively, so several tweens can share one Image or Text
 * and combine. Each instance keeps the last color value it applied. Each apply method adds only
 * the difference between the new value and that stored value to the target's current color, then
 * stores the new value. The getter methods return the stored value, not the target's color. A
 * tweener is used by setting the target and a starting color first, then calling an apply method
 * once per step with the next value.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class ColorTweens
{
    private sealed partial class ImageColorTweener
    {
        /// <summary>
        /// The value this tweener last pushed, which is the baseline for the next delta; if it is
        /// never assigned it stays (0,0,0,0), so the first step would add the whole incoming value
        /// to the image.
        /// </summary>
        internal Color CurrentColor;
        /// <summary>
        /// Must be non-null before any apply call, because each apply reads and writes its color.
        /// </summary>
        internal Image TargetImage;

        /// <summary>
        /// Example: CurrentColor is (1,1,1,1), value is (1,1,1,0.6) and the image is
        /// (0.8,0.8,0.8,1); d is (0,0,0,-0.4) and the image becomes (0.8,0.8,0.8,0.6).
        /// </summary>
        internal void ApplyColorStep1(Color value)
        {
            // Unity Color subtraction works per channel and does not clamp, so d can hold negative
            // channels when a channel is falling.
            Color d = value - CurrentColor;
            // The baseline moves before the target is touched, so if the write below throws, the
            // next call measures its delta from this new value rather than the old one.
            CurrentColor = value;
            var image = TargetImage;
            // The target's color is read fresh each step, so changes made to it by other tweeners
            // or code between steps are kept and only this tweener's own change is added on top.
            image.color = image.color + d;
        }
        /// <summary>
        /// Calling this twice with the same value adds d the first time and a zero delta the second
        /// time, so repeats leave the image as it is.
        /// </summary>
        internal void ApplyColorStep2(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        /// <summary>
        /// Over a run of steps the deltas sum to the last value minus the starting baseline, e.g.
        /// alpha 1 to 0.6 to 0.2 adds -0.4 twice for a net -0.8 whatever the step count.
        /// </summary>
        internal void ApplyColorStep3(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        /// <summary>
        /// Returns the tweener's own last value; it equals the image's color only when nothing else
        /// has changed that color since the tween began from the same start.
        /// </summary>
        internal Color GetColor1()
        {
            return CurrentColor;
        }
        /// <summary>
        /// With a null TargetImage the property access throws, after CurrentColor has already been
        /// updated above.
        /// </summary>
        internal void ApplyColorStep4(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal Color GetColor2()
        {
            return CurrentColor;
        }
        internal Color GetColor3()
        {
            return CurrentColor;
        }
        /// <summary>
        /// Same delta-then-add step; the result stays relative even if the image color was changed
        /// directly since the last call.
        /// </summary>
        internal void ApplyColorStep5(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep6(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal Color GetColor4()
        {
            return CurrentColor;
        }
        internal Color GetColor5()
        {
            return CurrentColor;
        }
        internal void ApplyColorStep7(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal Color GetColor6()
        {
            return CurrentColor;
        }
        internal Color GetColor7()
        {
            return CurrentColor;
        }
        internal Color GetColor8()
        {
            return CurrentColor;
        }
        /// <summary>
        /// Two tweeners on one image each add their own delta, so one fading alpha and one shifting
        /// red both show up in the final color.
        /// </summary>
        internal void ApplyColorStep8(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep9(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep10(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep11(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep12(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        /// <summary>
        /// A getter over the stored baseline; reading it has no side effects on the image.
        /// </summary>
        internal Color GetColor9()
        {
            return CurrentColor;
        }
        internal void ApplyColorStep13(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal Color GetColor10()
        {
            return CurrentColor;
        }
        internal void ApplyColorStep14(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal Color GetColor11()
        {
            return CurrentColor;
        }
        internal Color GetColor12()
        {
            return CurrentColor;
        }
        /// <summary>
        /// If the incoming value jumps far from CurrentColor, the whole jump is applied in one
        /// call, since no step size is limited here.
        /// </summary>
        internal void ApplyColorStep15(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep16(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal Color GetColor13()
        {
            return CurrentColor;
        }
        internal void ApplyColorStep17(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep18(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep19(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep20(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        /// <summary>
        /// Gives the same result as every other GetColor method, because all of them read only
        /// CurrentColor.
        /// </summary>
        internal Color GetColor14()
        {
            return CurrentColor;
        }
        internal Color GetColor15()
        {
            return CurrentColor;
        }
        internal Color GetColor16()
        {
            return CurrentColor;
        }
        internal Color GetColor17()
        {
            return CurrentColor;
        }
        /// <summary>
        /// The sum image.color + d is not clamped by the Color arithmetic, so a delta larger than
        /// the remaining headroom can push a channel outside 0 to 1.
        /// </summary>
        internal void ApplyColorStep21(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal Color GetColor18()
        {
            return CurrentColor;
        }
        internal Color GetColor19()
        {
            return CurrentColor;
        }
        internal Color GetColor20()
        {
            return CurrentColor;
        }
        internal void ApplyColorStep22(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep23(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal Color GetColor21()
        {
            return CurrentColor;
        }
        /// <summary>
        /// Assigning the image color again rather than replacing it keeps any offset the image had
        /// from this tweener's baseline.
        /// </summary>
        internal void ApplyColorStep24(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep25(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep26(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep27(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal void ApplyColorStep28(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal Color GetColor22()
        {
            return CurrentColor;
        }
        internal Color GetColor23()
        {
            return CurrentColor;
        }
        /// <summary>
        /// The order stays compute delta, store value, then write the target; swapping the first
        /// two would make d always zero.
        /// </summary>
        internal void ApplyColorStep29(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal Color GetColor24()
        {
            return CurrentColor;
        }
        internal void ApplyColorStep30(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal Color GetColor25()
        {
            return CurrentColor;
        }
        internal Color GetColor26()
        {
            return CurrentColor;
        }
        internal void ApplyColorStep31(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
        internal Color GetColor27()
        {
            return CurrentColor;
        }
        internal Color GetColor28()
        {
            return CurrentColor;
        }
        internal Color GetColor29()
        {
            return CurrentColor;
        }
        internal Color GetColor30()
        {
            return CurrentColor;
        }
        internal Color GetColor31()
        {
            return CurrentColor;
        }
        /// <summary>
        /// Same per-channel relative update as the earlier steps, applied to the Image held in
        /// TargetImage.
        /// </summary>
        internal void ApplyColorStep32(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var image = TargetImage;
            image.color = image.color + d;
        }
    }

    /// <summary>
    /// The Text counterpart of ImageColorTweener, with the same stored-baseline and delta rules
    /// applied to a Text component's color.
    /// </summary>
    private sealed class TextColorTweener
    {
        /// <summary>
        /// Baseline for the text deltas; starting at (0,0,0,0) unless set, in which case the first
        /// step adds the full incoming color.
        /// </summary>
        internal Color CurrentColor;
        /// <summary>
        /// Read and written on each apply call, so it has to be assigned before stepping begins.
        /// </summary>
        internal Text TargetText;

        /// <summary>
        /// Returns the last value applied to the text, which can differ from the text's actual
        /// color when other code also changes it.
        /// </summary>
        internal Color GetTextColor1()
        {
            return CurrentColor;
        }
        internal Color GetTextColor2()
        {
            return CurrentColor;
        }
        internal Color GetTextColor3()
        {
            return CurrentColor;
        }
        internal Color GetTextColor4()
        {
            return CurrentColor;
        }
        internal Color GetTextColor5()
        {
            return CurrentColor;
        }
        /// <summary>
        /// Example: CurrentColor is (0,0,0,1), value is (0.5,0,0,1) and the text is
        /// (0.2,0.2,0.2,1); d is (0.5,0,0,0) and the text becomes (0.7,0.2,0.2,1).
        /// </summary>
        internal void ApplyTextColorStep1(Color value)
        {
            // Per-channel difference from the stored baseline, so it can be negative or zero.
            Color d = value - CurrentColor;
            // Updated before the text is changed, so a failed write still advances the baseline.
            CurrentColor = value;
            var text = TargetText;
            // Adds to the color the text has right now, so other contributions to it are kept.
            text.color = text.color + d;
        }
        internal void ApplyTextColorStep2(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal void ApplyTextColorStep3(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal Color GetTextColor6()
        {
            return CurrentColor;
        }
        internal void ApplyTextColorStep4(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal void ApplyTextColorStep5(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal Color GetTextColor7()
        {
            return CurrentColor;
        }
        internal Color GetTextColor8()
        {
            return CurrentColor;
        }
        internal Color GetTextColor9()
        {
            return CurrentColor;
        }
        internal Color GetTextColor10()
        {
            return CurrentColor;
        }
        /// <summary>
        /// Repeating a value gives a zero delta and leaves the text color unchanged.
        /// </summary>
        internal void ApplyTextColorStep6(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal void ApplyTextColorStep7(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal void ApplyTextColorStep8(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal void ApplyTextColorStep9(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal void ApplyTextColorStep10(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal Color GetTextColor11()
        {
            return CurrentColor;
        }
        internal Color GetTextColor12()
        {
            return CurrentColor;
        }
        internal Color GetTextColor13()
        {
            return CurrentColor;
        }
        /// <summary>
        /// Steps from one start to one end add up to end minus start in total, however many
        /// intermediate values are passed.
        /// </summary>
        internal void ApplyTextColorStep11(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal Color GetTextColor14()
        {
            return CurrentColor;
        }
        internal void ApplyTextColorStep12(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal Color GetTextColor15()
        {
            return CurrentColor;
        }
        internal Color GetTextColor16()
        {
            return CurrentColor;
        }
        internal void ApplyTextColorStep13(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal Color GetTextColor17()
        {
            return CurrentColor;
        }
        internal void ApplyTextColorStep14(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal Color GetTextColor18()
        {
            return CurrentColor;
        }
        /// <summary>
        /// No clamping happens in the addition, so a large delta can move a channel beyond 0 to 1.
        /// </summary>
        internal void ApplyTextColorStep15(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        internal Color GetTextColor19()
        {
            return CurrentColor;
        }
        /// <summary>
        /// Same relative text update; a null TargetText makes the color access throw.
        /// </summary>
        internal void ApplyTextColorStep16(Color value)
        {
            Color d = value - CurrentColor;
            CurrentColor = value;
            var text = TargetText;
            text.color = text.color + d;
        }
        /// <summary>
        /// Reads only the stored baseline and leaves the text untouched.
        /// </summary>
        internal Color GetTextColor20()
        {
            return CurrentColor;
        }
    }
}
