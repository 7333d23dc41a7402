// Stand-in for DOTween's DG.Tweening.Core.TweenManager and DOTweenComponent: the list of running tweens, advanced
// every frame by the Update of a hidden DontDestroyOnLoad GameObject created on first use.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    internal static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenComponent runner;

        internal static void Add(Tween tween)
        {
            EnsureRunner();
            tweens.Add(tween);
        }

        // A runner gone (the host reset the engine) takes its tweens with it.
        internal static void EnsureRunner()
        {
            if (runner != null)
            {
                return;
            }
            tweens.Clear();
            GameObject go = new GameObject("[DOTween]");
            UnityEngine.Object.DontDestroyOnLoad(go);
            runner = go.AddComponent<DOTweenComponent>();
        }

        internal static void Forget(DOTweenComponent component)
        {
            if (ReferenceEquals(component, runner))
            {
                tweens.Clear();
            }
        }

        // Advances every running tween by the frame's time (unscaled for SetUpdate(true)); a tween starts on the
        // frame after the one it was made in. A finished tween is killed.
        internal static void Update(float deltaTime, float unscaledDeltaTime)
        {
            int frame = Time.frameCount;
            Tween[] running = tweens.ToArray();
            foreach (Tween tween in running)
            {
                if (!tween.active || tween.owner != null || tween.createdFrame == frame)
                {
                    continue;
                }
                tween.elapsed += tween.isIndependentUpdate ? unscaledDeltaTime : deltaTime;
                try
                {
                    tween.Goto(tween.elapsed);
                }
                catch (Exception e)
                {
                    // A value that can no longer be read or set ends its tween, as a destroyed target does.
                    Debug.LogWarning("DOTween: tween stopped: " + e.Message);
                    tween.active = false;
                }
                if (tween.completed)
                {
                    tween.active = false;
                }
            }
            tweens.RemoveAll(t => !t.active || t.owner != null);
        }

        // Sequences have no target: a null target kills nothing.
        internal static void Kill(object target, bool complete)
        {
            if (target == null)
            {
                return;
            }
            foreach (Tween tween in tweens.ToArray())
            {
                if (tween.active && tween.owner == null && ReferenceEquals(tween.target, target))
                {
                    tween.Kill(complete);
                }
            }
        }
    }

    public class DOTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            TweenManager.Update(Time.deltaTime, Time.unscaledDeltaTime);
        }

        private void OnDestroy()
        {
            TweenManager.Forget(this);
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    // Only imported by the game (TweenUtils.cs); the stand-in's tweens need no per-type options.
}
