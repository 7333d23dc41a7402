// Stand-in for DOTween's extension classes: TweenSettingsExtensions and TweenExtensions (chained settings, sequence
// building, Play, Kill), ShortcutExtensions (Transform and AudioSource tweens, DOKill) and DOTweenModuleUI (Image and
// CanvasGroup fades).
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tweener
        {
            t.ease = ease;
            return t;
        }

        // loops -1 repeats forever.
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tweener
        {
            t.loops = loops;
            t.yoyo = loopType == LoopType.Yoyo;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        // true: the tween runs on unscaled time, so it plays while Time.timeScale is 0.
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        // At the end of the sequence's timeline.
        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Add(s.duration, t, null);
            return s;
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            s.Add(atPosition, t, null);
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            s.duration += interval;
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            s.Add(s.duration, null, callback);
            return s;
        }
    }

    public static class TweenExtensions
    {
        // Tweens play from the frame after they are made, so Play only hands the tween back.
        public static T Play<T>(this T t) where T : Tween
        {
            return t;
        }

        // complete: jumps to the end first, firing the callbacks on the way.
        public static void Kill(this Tween t, bool complete = false)
        {
            t.Kill(complete);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
        {
            return new ValueTweener<float>(target, duration, () => target.position.y, y =>
            {
                Vector3 p = target.position;
                p.y = y;
                target.position = p;
            }, Interpolate.Float, endValue);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return new ValueTweener<float>(target, duration, () => target.localPosition.y, y =>
            {
                Vector3 p = target.localPosition;
                p.y = y;
                target.localPosition = p;
            }, Interpolate.Float, endValue);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new ValueTweener<Vector3>(target, duration, () => target.localScale, v => target.localScale = v,
                Interpolate.Vector, endValue);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        // Turns to the euler angles endValue by the nearest way on each axis.
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            return new ValueTweener<Vector3>(target, duration, () => target.eulerAngles, v => target.rotation = Quaternion.Euler(v),
                Interpolate.Vector, start => Interpolate.NearestAngles(start, endValue));
        }

        public static Tweener DOFade(this AudioSource target, float endValue, float duration)
        {
            return new ValueTweener<float>(target, duration, () => target.volume, v => target.volume = v,
                Interpolate.Float, endValue);
        }

        // Kills the running tweens of this target, completing them first when asked.
        public static void DOKill(this Component target, bool complete = false)
        {
            TweenManager.Kill(target, complete);
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            return new ValueTweener<float>(target, duration, () => target.color.a, a =>
            {
                Color c = target.color;
                c.a = a;
                target.color = c;
            }, Interpolate.Float, endValue);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return new ValueTweener<float>(target, duration, () => target.alpha, a => target.alpha = a,
                Interpolate.Float, endValue);
        }
    }
}

namespace DG.Tweening.Core
{
    internal static class Interpolate
    {
        internal static float Float(float a, float b, float f)
        {
            return a + (b - a) * f;
        }

        internal static Vector3 Vector(Vector3 a, Vector3 b, float f)
        {
            return new Vector3(a.x + (b.x - a.x) * f, a.y + (b.y - a.y) * f, a.z + (b.z - a.z) * f);
        }

        // The end angles moved by whole turns so that each axis turns at most half a turn from the start.
        internal static Vector3 NearestAngles(Vector3 start, Vector3 end)
        {
            return new Vector3(start.x + Delta(start.x, end.x), start.y + Delta(start.y, end.y), start.z + Delta(start.z, end.z));
        }

        static float Delta(float from, float to)
        {
            float d = (to - from) % 360f;
            if (d > 180f)
            {
                d -= 360f;
            }
            else if (d < -180f)
            {
                d += 360f;
            }
            return d;
        }
    }
}
