// Stand-in for DG.Tweening.Tweener and DG.Tweening.Core.TweenerCore (DOTween, Demigiant; not available here): moves one value from its start to its end with the ease.
using System;
using DG.Tweening.Core.Easing;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins.Core;

namespace DG.Tweening
{
    /// <summary>A tween that animates a single value through a getter and a setter.</summary>
    public abstract class Tweener : Tween
    {
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>
    /// Tweener of a value of type <typeparamref name="T1"/>, stored as <typeparamref name="T2"/>
    /// (the same type, or a path for path tweens), with the plugin's options.
    /// </summary>
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public T2 startValue;
        public T2 endValue;
        public T2 changeValue;
        public TPlugOptions plugOptions;
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;
        internal ABSTweenPlugin<T1, T2, TPlugOptions> tweenPlugin;

        internal TweenerCore(ABSTweenPlugin<T1, T2, TPlugOptions> plugin, DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration)
        {
            this.tweenPlugin = plugin;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
        }

        internal override void Startup()
        {
            startValue = tweenPlugin.ConvertToStartValue(this, getter());
            tweenPlugin.SetChangeValue(this);
        }

        internal override void ApplyAt(float loopPosition, int loopIndex, UpdateMode mode)
        {
            float eased = EaseManager.Evaluate(easeType, loopPosition, duration, easeOvershootOrAmplitude);
            if (duration <= 0f) eased = 1f;
            try
            {
                tweenPlugin.EvaluateAndApply(plugOptions, this, getter, setter, eased, startValue, changeValue);
            }
            catch (Exception e)
            {
                TweenManager.LogSafeMode("Target or field is missing/null", e, false);
                DoKill();
            }
        }
    }
}
