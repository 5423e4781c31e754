// Stand-in for DG.Tweening.DOTween (DOTween, Demigiant; not available here): creates tweens and sequences and controls them by target or id.
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        /// <summary>Global speed of every tween.</summary>
        public static float timeScale = 1f;
        public static Ease defaultEaseType = Ease.OutQuad;

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new TweenerCore<float, float, FloatOptions>(FloatPlugin.Instance, getter, setter, endValue, duration));
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Add(new TweenerCore<Vector3, Vector3, VectorOptions>(Vector3Plugin.Instance, getter, setter, endValue, duration));
        }

        public static TweenerCore<Color, Color, ColorOptions> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Add(new TweenerCore<Color, Color, ColorOptions>(ColorPlugin.Instance, getter, setter, endValue, duration));
        }

        /// <summary>Tweens only the alpha of a colour.</summary>
        public static TweenerCore<Color, Color, ColorOptions> ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            var t = To(getter, setter, new Color(0f, 0f, 0f, endValue), duration);
            t.plugOptions.alphaOnly = true;
            return t;
        }

        internal static T Add<T>(T t) where T : Tween
        {
            t.easeType = defaultEaseType;
            TweenManager.Add(t);
            return t;
        }

        public static Sequence Sequence()
        {
            var s = new Sequence();
            TweenManager.Add(s);
            return s;
        }

        /// <summary>Completes the tweens with this target or id. Returns how many were completed.</summary>
        public static int Complete(object targetOrId, bool withCallbacks = false)
        {
            if (targetOrId == null) return 0;
            return TweenManager.FilteredOperation(targetOrId, t => TweenManager.Complete(t, withCallbacks));
        }

        /// <summary>Kills the tweens with this target or id, completing them first if asked. Returns how many were killed.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            if (targetOrId == null) return 0;
            return TweenManager.FilteredOperation(targetOrId, t => TweenManager.Kill(t, complete));
        }
    }
}
