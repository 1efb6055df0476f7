// Stand-in for DOTween (DG.Tweening), its entry points: DOTween.To and DOTween.Sequence, and
// TweenParams. Live tweens step once a frame from the player loop by Time.deltaTime times their own
// timeScale; a tween whose target object has been destroyed, or whose getter or setter throws, is
// killed without completing (with a warning, as DOTween's safe mode).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static bool running;

        internal static void Add(Tween tween)
        {
            tweens.Add(tween);
            if (!running)
            {
                running = true;
                FrameUpdater.Add(Update);
            }
        }

        private static bool Update()
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (tween.active && tween.owner == null)
                {
                    if (tween.target is UnityEngine.Object unityObject && unityObject == null)
                    {
                        tween.KillNow();
                    }
                    else
                    {
                        try
                        {
                            tween.Step(Time.deltaTime * tween.timeScale);
                        }
                        catch (Exception e)
                        {
                            // As DOTween's safe mode: a warning, not an error (the view it sets may be gone).
                            Debug.LogWarning($"DOTween: a tween's getter or setter threw and the tween was killed: {e.Message}");
                            tween.KillNow();
                        }
                    }
                }
            }
            tweens.RemoveAll(t => !t.active || t.owner != null);
            return true;
        }

        /// <summary>Kills the tweens of a target; with complete, they first jump to their end. Returns how many.</summary>
        internal static int Kill(object target, bool complete)
        {
            int killed = 0;
            foreach (Tween tween in tweens.ToArray())
            {
                if (tween.active && tween.owner == null && Equals(tween.target, target))
                {
                    TweenExtensions.Kill(tween, complete);
                    ++killed;
                }
            }
            return killed;
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            float from = 0f;
            return new Tweener(null, duration, () => Math.Abs(endValue - (from = getter())), e => setter(from + (endValue - from) * e));
        }

        public static Tweener To(DOGetter<double> getter, DOSetter<double> setter, double endValue, float duration)
        {
            double from = 0;
            return new Tweener(null, duration, () => (float)Math.Abs(endValue - (from = getter())), e => setter(from + (endValue - from) * e));
        }

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            int from = 0;
            return new Tweener(null, duration, () => Math.Abs(endValue - (from = getter())), e => setter((int)Math.Round(from + (endValue - (double)from) * e)));
        }

        public static Tweener To(DOGetter<long> getter, DOSetter<long> setter, long endValue, float duration)
        {
            long from = 0;
            return new Tweener(null, duration, () => Math.Abs(endValue - (from = getter())), e => setter((long)Math.Round(from + (endValue - (double)from) * e)));
        }
    }

    /// <summary>Settings kept to be given to tweens with SetAs.</summary>
    public class TweenParams
    {
        internal Ease? ease;
        internal int? loops;
        internal LoopType? loopType;
        internal bool? speedBased;
        internal TweenCallback onUpdate;

        public TweenParams SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        public TweenParams SetLoops(int loops, LoopType? loopType = null)
        {
            this.loops = loops;
            this.loopType = loopType;
            return this;
        }

        public TweenParams SetSpeedBased(bool isSpeedBased = true)
        {
            this.speedBased = isSpeedBased;
            return this;
        }

        public TweenParams OnUpdate(TweenCallback action)
        {
            this.onUpdate = action;
            return this;
        }
    }
}
