// Stand-in for DOTween's DG.Tweening.Tween, Tweener and Sequence: a tween moves one value from the start it captures
// when it starts playing to its end value over its duration with its ease, after its delay, with loops; a sequence
// runs tweens and callbacks on its own timeline. The frame loop advances them (DG.Tweening.Core.TweenManager).
using System;
using System.Collections.Generic;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public abstract class Tween
    {
        // Times this close count as reached, so sums of float frame times hit the marks on time.
        internal const float Epsilon = 0.0001f;

        internal object target;
        internal float delay;
        internal float duration;
        internal int loops = 1;
        internal bool isIndependentUpdate;
        internal TweenCallback onComplete;
        internal Sequence owner;
        internal bool active = true;
        internal bool started;
        internal bool completed;
        internal float elapsed;
        internal int createdFrame;

        internal Tween()
        {
            createdFrame = UnityEngine.Time.frameCount;
            TweenManager.Add(this);
        }

        // Delay plus every loop; infinite for endless loops.
        internal float FullDuration
        {
            get { return loops < 0 ? float.PositiveInfinity : delay + duration * loops; }
        }

        // Puts the tween at time t since it began, its delay included (time only moves forward): captures the start
        // values when it is first reached, fires OnComplete when it reaches its end.
        internal void Goto(float t)
        {
            if (!active || t < delay)
            {
                return;
            }
            if (!started)
            {
                if (!Startup())
                {
                    active = false;
                    return;
                }
                started = true;
            }
            float local = t - delay;
            bool done = duration <= 0f || (loops >= 0 && local >= duration * loops - Epsilon);
            int loop;
            float position;
            if (done)
            {
                loop = Math.Max(loops - 1, 0);
                position = duration;
            }
            else
            {
                loop = (int)(local / duration);
                position = local - loop * duration;
            }
            if (!Render(loop, position))
            {
                active = false;
                return;
            }
            if (active && done && !completed)
            {
                completed = true;
                Fire(onComplete);
            }
        }

        // Jumps to the end, firing what lies on the way; endless loops are left as they are.
        internal void Kill(bool complete)
        {
            if (!active)
            {
                return;
            }
            if (complete && loops >= 0)
            {
                elapsed = FullDuration;
                Goto(elapsed);
            }
            active = false;
        }

        // Captures the start values; false when the target is gone.
        internal abstract bool Startup();

        // Shows the tween at a position (0..duration) of a loop; false when the target is gone.
        internal abstract bool Render(int loop, float position);

        internal static void Fire(TweenCallback callback)
        {
            if (callback == null)
            {
                return;
            }
            try
            {
                callback();
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogException(e);
            }
        }
    }

    // A tween of one value of one target.
    public abstract class Tweener : Tween
    {
        internal Ease ease = Ease.OutQuad;
        internal bool yoyo;

        internal Tweener(object target, float duration)
        {
            this.target = target;
            this.duration = duration;
        }

        // A destroyed engine object as target stops the tween quietly.
        internal bool TargetGone()
        {
            return target is UnityEngine.Object o && o == null;
        }

        internal override bool Startup()
        {
            if (TargetGone())
            {
                return false;
            }
            CaptureStart();
            return true;
        }

        internal override bool Render(int loop, float position)
        {
            if (TargetGone())
            {
                return false;
            }
            float f = duration > 0f ? position / duration : 1f;
            if (yoyo && loop % 2 == 1)
            {
                f = 1f - f;
            }
            Apply(EaseManager.Evaluate(ease, f));
            return true;
        }

        internal abstract void CaptureStart();

        // Sets the value at this eased fraction between start (0) and end (1).
        internal abstract void Apply(float eased);
    }

    internal sealed class ValueTweener<T> : Tweener
    {
        readonly Func<T> getter;
        readonly Action<T> setter;
        readonly Func<T, T, float, T> lerp;
        readonly Func<T, T> endFromStart;
        T from;
        T to;

        // endFromStart gives the end value once the start value is known (a rotation picks its nearest way).
        internal ValueTweener(object target, float duration, Func<T> getter, Action<T> setter, Func<T, T, float, T> lerp,
            Func<T, T> endFromStart) : base(target, duration)
        {
            this.getter = getter;
            this.setter = setter;
            this.lerp = lerp;
            this.endFromStart = endFromStart;
        }

        internal ValueTweener(object target, float duration, Func<T> getter, Action<T> setter, Func<T, T, float, T> lerp,
            T endValue) : this(target, duration, getter, setter, lerp, start => endValue)
        {
        }

        internal override void CaptureStart()
        {
            from = getter();
            to = endFromStart(from);
        }

        internal override void Apply(float eased)
        {
            setter(lerp(from, to, eased));
        }
    }

    // Tweens and callbacks placed on a timeline, played once, linearly; nested tweens start when the timeline reaches
    // them.
    public sealed class Sequence : Tween
    {
        struct Item
        {
            public float at;
            public Tween tween;
            public TweenCallback callback;
        }

        readonly List<Item> items = new List<Item>();
        float head = float.NegativeInfinity;

        internal void Add(float at, Tween tween, TweenCallback callback)
        {
            if (tween != null)
            {
                tween.owner = this;
                duration = Math.Max(duration, at + tween.FullDuration);
            }
            else
            {
                duration = Math.Max(duration, at);
            }
            int i = items.Count;
            while (i > 0 && items[i - 1].at > at)
            {
                i--;
            }
            items.Insert(i, new Item { at = at, tween = tween, callback = callback });
        }

        internal override bool Startup()
        {
            return true;
        }

        // Moves the playhead forward to position, rendering the tweens it covers and firing the callbacks it passes.
        internal override bool Render(int loop, float position)
        {
            for (int i = 0; i < items.Count && active; i++)
            {
                Item item = items[i];
                if (item.callback != null)
                {
                    float mark = item.at - Epsilon;
                    if (head < mark && mark <= position)
                    {
                        Fire(item.callback);
                    }
                }
                else if (position >= item.at - Epsilon && head < item.at + item.tween.FullDuration)
                {
                    item.tween.Goto(Math.Max(position - item.at, 0f));
                }
            }
            head = position;
            return true;
        }
    }
}
