// Stand-in for DOTween (DG.Tweening), its tweens: a tween runs from the frame loop (see DOTween.cs),
// waits its delay, takes its start value on its first step, moves along its ease for its duration and
// loops, then calls OnUpdate each step and OnComplete at the end, and is killed.
using System;

namespace DG.Tweening
{
    public abstract class Tween
    {
        public float timeScale = 1f;
        public TweenCallback onComplete;

        internal TweenCallback onUpdate;

        internal object target;
        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.OutQuad;
        internal bool speedBased;
        internal bool playing = true;
        internal bool active = true;
        internal bool completed;
        internal Sequence owner;

        private bool startupDone;
        private float delayElapsed;
        private float elapsed;

        /// <summary>The whole time of all its loops (infinite loops count as one).</summary>
        internal float FullDuration => this.duration * Math.Max(this.loops, 1);

        internal bool Infinite => this.loops < 0;

        /// <summary>Takes the start values; for a speed-based tween returns the size of the change.</summary>
        protected abstract float OnStartup();

        /// <summary>Sets the value at this point of one loop: t from 0 to 1, not yet eased.</summary>
        internal abstract void ApplyAt(float t, float time);

        internal void Startup()
        {
            if (this.startupDone)
            {
                return;
            }
            this.startupDone = true;
            float size = this.OnStartup();
            if (this.speedBased)
            {
                this.duration = this.duration > 0f ? size / this.duration : 0f;
            }
        }

        /// <summary>One frame of the tween's own time.</summary>
        internal void Step(float deltaTime)
        {
            if (!this.active || !this.playing)
            {
                return;
            }
            if (this.delayElapsed < this.delay)
            {
                this.delayElapsed += deltaTime;
                if (this.delayElapsed < this.delay)
                {
                    return;
                }
                deltaTime = this.delayElapsed - this.delay;
            }
            this.GotoPosition(this.elapsed + deltaTime);
        }

        /// <summary>Moves to a time from the start of the first loop, calls OnUpdate, and completes at the end.</summary>
        internal void GotoPosition(float time)
        {
            this.Startup();
            this.elapsed = this.Infinite ? time : Math.Max(0f, Math.Min(time, this.FullDuration));
            int loop = 0;
            float inLoop = this.elapsed;
            if (this.duration > 0f)
            {
                loop = (int)(this.elapsed / this.duration);
                inLoop = this.elapsed - loop * this.duration;
                if (!this.Infinite && loop >= this.loops)
                {
                    loop = this.loops - 1;
                    inLoop = this.duration;
                }
            }
            float t = this.duration > 0f ? inLoop / this.duration : 1f;
            if (this.loopType == LoopType.Yoyo && loop % 2 == 1)
            {
                t = 1f - t;
            }
            this.ApplyAt(t, t * this.duration);
            Call(this.onUpdate);
            if (!this.completed && !this.Infinite && this.elapsed >= this.FullDuration)
            {
                this.completed = true;
                this.playing = false;
                Call(this.onComplete);
                if (this.owner == null)
                {
                    this.KillNow();
                }
            }
        }

        internal void KillNow()
        {
            if (!this.active)
            {
                return;
            }
            this.active = false;
        }

        internal void Rewind()
        {
            if (this.startupDone)
            {
                this.ApplyAt(0f, 0f);
            }
            this.elapsed = 0f;
            this.delayElapsed = 0f;
            this.completed = false;
            this.playing = false;
        }

        internal static void Call(TweenCallback callback)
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

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.OutSine:
                    return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InCubic:
                    return t * t * t;
                case Ease.OutQuart:
                    return 1f - (1f - t) * (1f - t) * (1f - t) * (1f - t);
                case Ease.OutQuint:
                    return 1f - (1f - t) * (1f - t) * (1f - t) * (1f - t) * (1f - t);
                default:
                    return t * (2f - t);
            }
        }
    }

    /// <summary>A tween of one value, through the code's getter and setter or a transform's property.</summary>
    public class Tweener : Tween
    {
        private readonly Func<float> start;
        private readonly Action<float> apply;

        /// <param name="start">takes the start value; returns the size of the change (for speed-based tweens)</param>
        /// <param name="apply">sets the value at an eased fraction of the change</param>
        internal Tweener(object target, float duration, Func<float> start, Action<float> apply) : this(target, duration)
        {
            this.start = start;
            this.apply = apply;
        }

        internal Tweener(object target, float duration)
        {
            this.target = target;
            this.duration = duration;
            DOTween.Add(this);
        }

        protected override float OnStartup()
        {
            return this.start();
        }

        internal override void ApplyAt(float t, float time)
        {
            this.apply(Evaluate(this.ease, t));
        }
    }
}
