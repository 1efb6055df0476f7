// Stand-in for DOTween (DG.Tweening), its tween methods: control (TweenExtensions) and settings
// (TweenSettingsExtensions), as extension methods that do nothing on a null or killed tween.
namespace DG.Tweening
{
    public static class TweenExtensions
    {
        /// <summary>Stops the tween for good; with complete, it first jumps to its end and calls OnComplete.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active || t.owner != null)
            {
                return;
            }
            if (complete && !t.completed && !t.Infinite)
            {
                t.GotoPosition(t.FullDuration);
            }
            t.KillNow();
        }

        /// <summary>Jumps to the end and calls OnComplete; the tween is then killed.</summary>
        public static void Complete(this Tween t)
        {
            if (t != null && t.active && t.owner == null && !t.completed && !t.Infinite)
            {
                t.GotoPosition(t.FullDuration);
            }
        }

        public static bool IsActive(this Tween t)
        {
            return t != null && t.active;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t != null && t.active)
            {
                t.playing = false;
            }
            return t;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            if (t != null && t.active && !t.completed)
            {
                t.playing = true;
            }
            return t;
        }

        public static void PlayForward(this Tween t)
        {
            t.Play();
        }

        public static void Rewind(this Tween t)
        {
            if (t != null && t.active)
            {
                t.Rewind();
            }
        }

        /// <summary>Takes the start values now instead of on the first step.</summary>
        public static void ForceInit(this Tween t)
        {
            if (t != null && t.active)
            {
                t.Startup();
            }
        }

        /// <summary>Jumps to a time from the start, then plays on or stays paused.</summary>
        public static void Goto(this Tween t, float to, bool andPlay = false)
        {
            if (t == null || !t.active)
            {
                return;
            }
            t.playing = andPlay;
            t.GotoPosition(to);
        }

        /// <summary>Jumps a path tween to the time it reaches a waypoint.</summary>
        public static void GotoWaypoint(this Tween t, int waypointIndex, bool andPlay = false)
        {
            if (t is PathTweener path && path.active)
            {
                path.Startup();
                t.Goto(path.WaypointTime(waypointIndex), andPlay);
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            // These setters check only for null, so here they also change a killed tween;
            // DOTween's setters leave a tween that is not active unchanged.
            if (t != null)
            {
                t.ease = ease;
            }
            return t;
        }

        /// <summary>Loops: -1 forever; 0 counts as 1.</summary>
        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            if (t != null)
            {
                // Loop counts below -1 are kept as given here, while DOTween turns them into -1.
                t.loops = loops == 0 ? 1 : loops;
            }
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            if (t != null)
            {
                t.loopType = loopType;
            }
            return t.SetLoops(loops);
        }

        /// <summary>The duration becomes a speed: units of change a second.</summary>
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased = true) where T : Tween
        {
            if (t != null)
            {
                t.speedBased = isSpeedBased;
            }
            return t;
        }

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            if (t != null)
            {
                t.target = target;
            }
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (t != null)
            {
                t.delay = delay;
            }
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null)
            {
                t.onComplete = action;
            }
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null)
            {
                t.onUpdate = action;
            }
            return t;
        }

        public static T SetAs<T>(this T t, TweenParams tweenParams) where T : Tween
        {
            if (t == null)
            {
                return t;
            }
            if (tweenParams.ease.HasValue)
            {
                t.ease = tweenParams.ease.Value;
            }
            if (tweenParams.loops.HasValue)
            {
                t.SetLoops(tweenParams.loops.Value);
            }
            if (tweenParams.loopType.HasValue)
            {
                t.loopType = tweenParams.loopType.Value;
            }
            if (tweenParams.speedBased.HasValue)
            {
                t.speedBased = tweenParams.speedBased.Value;
            }
            if (tweenParams.onUpdate != null)
            {
                t.onUpdate = tweenParams.onUpdate;
            }
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            s?.Append(t);
            return s;
        }

        public static Sequence Join(this Sequence s, Tween t)
        {
            s?.Join(t);
            return s;
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            s?.Insert(atPosition, t);
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            s?.AppendInterval(interval);
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            s?.AppendCallback(callback);
            return s;
        }
    }
}
