// Stand-in for DOTween's UI and audio modules (DG.Tweening.DOTweenModuleUI / DOTweenModuleAudio, Demigiant; not available here): the fades the game uses.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTweenModuleUI
    {
        public static TweenerCore<float, float, FloatOptions> DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return DOTween.To(() => target.alpha, x => target.alpha = x, endValue, duration).SetTarget(target);
        }

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Image target, float endValue, float duration)
        {
            return DOTween.ToAlpha(() => target.color, x => target.color = x, endValue, duration).SetTarget(target);
        }
    }

    public static class DOTweenModuleAudio
    {
        /// <summary>Fades the volume; the end value is clamped to 0..1.</summary>
        public static TweenerCore<float, float, FloatOptions> DOFade(this AudioSource target, float endValue, float duration)
        {
            if (endValue < 0f) endValue = 0f;
            else if (endValue > 1f) endValue = 1f;
            return DOTween.To(() => target.volume, x => target.volume = x, endValue, duration).SetTarget(target);
        }
    }
}
