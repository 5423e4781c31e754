// Stand-in for DG.Tweening.Sequence (DOTween, Demigiant; not available here): a timeline of tweens, intervals and callbacks played as one tween.
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Core.Enums;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        private sealed class Item
        {
            internal float start;
            internal Tween tween;
            internal TweenCallback callback;
            internal bool done;
            internal float End => tween == null ? start : start + tween.FullDuration;
        }

        private readonly List<Item> _items = new List<Item>();
        private float _lastInsertTime;
        private float _appliedPosition;

        internal Sequence()
        {
            easeType = Ease.Linear;
        }

        internal void DoInsert(float atPosition, Tween t)
        {
            if (creationLocked || t == null || !t.active || t.isSequenced) return;
            TweenManager.Remove(t);
            // A nested tween's delay becomes an interval before it.
            atPosition += t.delay;
            t.delay = 0f;
            t.elapsedDelay = 0f;
            t.delayComplete = true;
            if (t.loops < 0) t.loops = 1;
            t.isSequenced = true;
            t.creationLocked = true;
            t.autoKill = false;
            t.isPlaying = true;
            _lastInsertTime = atPosition;
            var item = new Item { start = atPosition, tween = t };
            _items.Add(item);
            if (item.End > duration) duration = item.End;
        }

        internal void DoInsertCallback(float atPosition, TweenCallback callback)
        {
            if (creationLocked) return;
            _items.Add(new Item { start = atPosition, callback = callback });
            if (atPosition > duration) duration = atPosition;
        }

        internal void DoAppendInterval(float interval)
        {
            if (creationLocked) return;
            _lastInsertTime = duration;
            duration += interval;
        }

        internal override void Startup()
        {
            _appliedPosition = 0f;
        }

        internal override void OnLoopRestart()
        {
            // Restart loops put every nested tween back at its start and re-arm the callbacks.
            for (int i = _items.Count - 1; i >= 0; i--)
            {
                Item item = _items[i];
                item.done = false;
                if (item.tween != null) item.tween.DoRewind();
            }
            _appliedPosition = 0f;
        }

        internal override void ApplyAt(float loopPosition, int loopIndex, UpdateMode mode)
        {
            float from = _appliedPosition;
            // The sequence's own easeType is never read, so time reaches the nested items
            // unchanged; DOTween eases a sequence's timeline the same way it eases a single tween.
            float to = loopPosition;
            _appliedPosition = to;
            if (to >= from)
            {
                for (int i = 0; i < _items.Count; i++)
                {
                    if (!active) return;
                    Item item = _items[i];
                    if (item.start > to || item.done) continue;
                    if (item.tween == null)
                    {
                        // Callbacks fire only when time runs over them; a jump passes them silently.
                        if (mode == UpdateMode.Update)
                        {
                            item.done = true;
                            Fire(item.callback);
                        }
                        else if (item.start < to)
                        {
                            item.done = true;
                        }
                        continue;
                    }
                    if (!item.tween.active) continue;
                    if (TweenManager.IsTargetDestroyed(item.tween))
                    {
                        item.done = true;
                        continue;
                    }
                    float local = to - item.start;
                    if (local >= item.tween.FullDuration)
                    {
                        local = item.tween.FullDuration;
                        item.done = true;
                    }
                    item.tween.Goto(local, mode);
                }
            }
            else
            {
                // Going backwards (yoyo): nested tweens are placed, callbacks are not fired.
                for (int i = _items.Count - 1; i >= 0; i--)
                {
                    if (!active) return;
                    Item item = _items[i];
                    if (item.start > from) continue;
                    item.done = false;
                    if (item.tween == null || !item.tween.active) continue;
                    float local = to - item.start;
                    if (local < 0f) local = 0f;
                    if (local >= item.tween.FullDuration) local = item.tween.FullDuration;
                    item.tween.completedLoops = 0;
                    item.tween.position = 0f;
                    item.tween.isComplete = false;
                    item.tween.Goto(local, UpdateMode.Goto);
                }
            }
        }

        internal override void DoRewind()
        {
            base.DoRewind();
            _appliedPosition = 0f;
        }

        internal void KillNested()
        {
            foreach (Item item in _items)
            {
                if (item.tween != null && item.tween.active)
                {
                    item.tween.isSequenced = false;
                    item.tween.DoKill();
                }
            }
        }
    }
}
