// Stand-in for DOTween's EaseManager (DG.Tweening, Demigiant; not available here): Robert Penner's easing equations for the eases the game uses.
namespace DG.Tweening.Core.Easing
{
    internal static class EaseManager
    {
        /// <summary>Eased completion (0 at start, 1 at end; Back eases overshoot) at <paramref name="time"/> of <paramref name="duration"/>.</summary>
        internal static float Evaluate(Ease easeType, float time, float duration, float overshoot)
        {
            if (duration <= 0f) return 1f;
            switch (easeType)
            {
                case Ease.Linear:
                    return time / duration;
                case Ease.InBack:
                    time /= duration;
                    return time * time * ((overshoot + 1f) * time - overshoot);
                case Ease.OutBack:
                    time = time / duration - 1f;
                    return time * time * ((overshoot + 1f) * time + overshoot) + 1f;
                default:
                    // OutQuad, DOTween's default ease and its fallback for any other value.
                    time /= duration;
                    return -time * (time - 2f);
            }
        }
    }
}
