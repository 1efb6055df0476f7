// Stand-in for FairyGUI's tweens (FairyGUI UI library): GTween starts a GTweener that moves a value
// from its start to its end over its duration, eased, from the player loop; it sets the value on
// its target object and calls its callbacks.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public delegate void GTweenCallback();

    public delegate void GTweenCallback1(GTweener tweener);

    public enum EaseType
    {
        Linear,
        SineIn,
        SineOut,
        SineInOut,
        QuadIn,
        QuadOut,
        QuadInOut,
        CubicIn,
        CubicOut,
        CubicInOut,
        QuartIn,
        QuartOut,
        QuartInOut,
        QuintIn,
        QuintOut,
        QuintInOut,
        ExpoIn,
        ExpoOut,
        ExpoInOut,
        CircIn,
        CircOut,
        CircInOut,
        ElasticIn,
        ElasticOut,
        ElasticInOut,
        BackIn,
        BackOut,
        BackInOut,
        BounceIn,
        BounceOut,
        BounceInOut,
        Custom,
    }

    public enum TweenPropType
    {
        None,
        X,
        Y,
        Z,
        XY,
        Position,
        Width,
        Height,
        Size,
        ScaleX,
        ScaleY,
        Scale,
        Rotation,
        Alpha,
        Progress,
    }

    public class TweenValue
    {
        public float x;
        public float y;
        public float z;
        public float w;
        public double d;

        public Vector2 vec2 { get => new Vector2(this.x, this.y); set { this.x = value.x; this.y = value.y; } }

        public Vector3 vec3 { get => new Vector3(this.x, this.y, this.z); set { this.x = value.x; this.y = value.y; this.z = value.z; } }

        public Vector4 vec4 { get => new Vector4(this.x, this.y, this.z, this.w); set { this.x = value.x; this.y = value.y; this.z = value.z; this.w = value.w; } }

        public Color color { get => new Color(this.x, this.y, this.z, this.w); set { this.x = value.r; this.y = value.g; this.z = value.b; this.w = value.a; } }

        internal void CopyFrom(TweenValue other)
        {
            this.Lerp(other, other, 0);
        }

        internal void Lerp(TweenValue a, TweenValue b, float t)
        {
            this.x = a.x + (b.x - a.x) * t;
            this.y = a.y + (b.y - a.y) * t;
            this.z = a.z + (b.z - a.z) * t;
            this.w = a.w + (b.w - a.w) * t;
            this.d = a.d + (b.d - a.d) * t;
        }
    }

    public static class GTween
    {
        internal static readonly List<GTweener> active = new List<GTweener>();

        public static GTweener To(float startValue, float endValue, float duration)
        {
            return Start(duration, v => v.x = startValue, v => v.x = endValue);
        }

        public static GTweener To(Vector2 startValue, Vector2 endValue, float duration)
        {
            return Start(duration, v => v.vec2 = startValue, v => v.vec2 = endValue);
        }

        public static GTweener To(Vector3 startValue, Vector3 endValue, float duration)
        {
            return Start(duration, v => v.vec3 = startValue, v => v.vec3 = endValue);
        }

        public static GTweener To(Vector4 startValue, Vector4 endValue, float duration)
        {
            return Start(duration, v => v.vec4 = startValue, v => v.vec4 = endValue);
        }

        public static GTweener To(Color startValue, Color endValue, float duration)
        {
            return Start(duration, v => v.color = startValue, v => v.color = endValue);
        }

        public static GTweener ToDouble(double startValue, double endValue, float duration)
        {
            return Start(duration, v => v.d = startValue, v => v.d = endValue);
        }

        public static GTweener DelayedCall(float delay)
        {
            return Start(0, v => { }, v => { }).SetDelay(delay);
        }

        private static GTweener Start(float duration, Action<TweenValue> setStart, Action<TweenValue> setEnd)
        {
            GTweener tweener = new GTweener(duration);
            setStart(tweener.startValue);
            setEnd(tweener.endValue);
            setStart(tweener.value);
            active.Add(tweener);
            Timers.Add(tweener);
            return tweener;
        }

        public static bool IsTweening(object target)
        {
            return active.Exists(t => t.target == target && !t.killed);
        }

        public static bool IsTweening(object target, TweenPropType propType)
        {
            return active.Exists(t => t.target == target && t.propType == propType && !t.killed);
        }

        public static GTweener GetTween(object target)
        {
            return active.Find(t => t.target == target && !t.killed);
        }

        public static void Kill(object target)
        {
            Kill(target, false);
        }

        public static void Kill(object target, bool complete)
        {
            foreach (GTweener tweener in active.ToArray())
            {
                if (tweener.target == target)
                {
                    tweener.Kill(complete);
                }
            }
        }

        public static void Kill(object target, TweenPropType propType, bool complete)
        {
            foreach (GTweener tweener in active.ToArray())
            {
                if (tweener.target == target && tweener.propType == propType)
                {
                    tweener.Kill(complete);
                }
            }
        }
    }

    public class GTweener : ITicker
    {
        private GTweenCallback onStart0;
        private GTweenCallback1 onStart1;
        private GTweenCallback onUpdate0;
        private GTweenCallback1 onUpdate1;
        private GTweenCallback onComplete0;
        private GTweenCallback1 onComplete1;
        private EaseType easeType = EaseType.QuadOut;
        private GPath path;
        private float timeScale = 1;
        private bool ignoreEngineTimeScale;
        private int repeat;
        private bool yoyo;
        private float elapsed;
        private bool started;
        private bool paused;

        internal bool killed;

        public TweenValue startValue { get; } = new TweenValue();

        public TweenValue endValue { get; } = new TweenValue();

        public TweenValue value { get; } = new TweenValue();

        public TweenValue deltaValue { get; } = new TweenValue();

        public float duration { get; private set; }

        private float _delay;

        public float delay => this._delay;

        public object target { get; private set; }

        public TweenPropType propType { get; private set; }

        public object userData { get; private set; }

        public bool completed { get; private set; }

        public bool allCompleted => this.completed;

        public float normalizedTime => this.duration <= 0 ? 1 : Mathf.Clamp01(this.elapsed / this.duration);

        internal GTweener(float duration)
        {
            this.duration = duration;
        }

        public GTweener SetDelay(float value) { this._delay = value; return this; }

        public GTweener SetDuration(float value) { this.duration = value; return this; }

        public GTweener SetEase(EaseType value) { this.easeType = value; return this; }

        public GTweener SetTimeScale(float value) { this.timeScale = value; return this; }

        public GTweener SetIgnoreEngineTimeScale(bool value) { this.ignoreEngineTimeScale = value; return this; }

        public GTweener SetRepeat(int times) { return this.SetRepeat(times, false); }

        public GTweener SetRepeat(int times, bool yoyo) { this.repeat = times; this.yoyo = yoyo; return this; }

        public GTweener SetPath(GPath value) { this.path = value; return this; }

        public GTweener SetUserData(object value) { this.userData = value; return this; }

        public GTweener SetTarget(object value) { return this.SetTarget(value, TweenPropType.None); }

        public GTweener SetTarget(object value, TweenPropType propType)
        {
            this.target = value;
            this.propType = propType;
            return this;
        }

        public GTweener SetPaused(bool value) { this.paused = value; return this; }

        public GTweener OnStart(GTweenCallback callback) { this.onStart0 = callback; return this; }

        public GTweener OnStart(GTweenCallback1 callback) { this.onStart1 = callback; return this; }

        public GTweener OnUpdate(GTweenCallback callback) { this.onUpdate0 = callback; return this; }

        public GTweener OnUpdate(GTweenCallback1 callback) { this.onUpdate1 = callback; return this; }

        public GTweener OnComplete(GTweenCallback callback) { this.onComplete0 = callback; return this; }

        public GTweener OnComplete(GTweenCallback1 callback) { this.onComplete1 = callback; return this; }

        /// <summary>Stops the tween; with complete it jumps to the end and calls OnComplete.</summary>
        public void Kill(bool complete = false)
        {
            if (this.killed)
            {
                return;
            }
            if (complete && !this.completed)
            {
                this.elapsed = this.duration;
                this.Apply(1);
                this.Complete();
            }
            this.killed = true;
            GTween.active.Remove(this);
        }

        bool ITicker.Tick(float deltaTime, float unscaledDeltaTime)
        {
            if (this.killed)
            {
                return false;
            }
            if (this.target is GObject gObject && gObject.isDisposed)
            {
                this.Kill();
                return false;
            }
            if (this.paused)
            {
                return true;
            }
            float dt = Timers.AfterDelay(ref this._delay, (this.ignoreEngineTimeScale ? unscaledDeltaTime : deltaTime) * this.timeScale);
            if (this._delay > 0)
            {
                return true;
            }
            if (!this.started)
            {
                this.started = true;
                this.onStart0?.Invoke();
                this.onStart1?.Invoke(this);
            }
            this.elapsed += dt;
            if (this.elapsed >= this.duration && this.repeat != 0)
            {
                if (this.repeat > 0)
                {
                    --this.repeat;
                }
                this.elapsed = 0;
                if (this.yoyo)
                {
                    this.SwapEnds();
                }
                this.Apply(0);
                return true;
            }
            float t = this.normalizedTime;
            this.Apply(Ease.Evaluate(this.easeType, t));
            if (this.elapsed >= this.duration)
            {
                this.Complete();
                this.killed = true;
                GTween.active.Remove(this);
                return false;
            }
            return true;
        }

        private void SwapEnds()
        {
            TweenValue start = new TweenValue();
            start.CopyFrom(this.startValue);
            this.startValue.CopyFrom(this.endValue);
            this.endValue.CopyFrom(start);
        }

        private void Complete()
        {
            this.completed = true;
            this.onComplete0?.Invoke();
            this.onComplete1?.Invoke(this);
        }

        private void Apply(float ratio)
        {
            float oldX = this.value.x;
            float oldY = this.value.y;
            if (this.path != null)
            {
                this.value.vec3 = this.path.GetPointAt(ratio);
            }
            else
            {
                this.value.Lerp(this.startValue, this.endValue, ratio);
            }
            this.deltaValue.x = this.value.x - oldX;
            this.deltaValue.y = this.value.y - oldY;
            if (this.target is GObject obj && this.propType != TweenPropType.None)
            {
                switch (this.propType)
                {
                    case TweenPropType.X: obj.x = this.value.x; break;
                    case TweenPropType.Y: obj.y = this.value.x; break;
                    case TweenPropType.Z: obj.z = this.value.x; break;
                    case TweenPropType.XY: obj.xy = this.value.vec2; break;
                    case TweenPropType.Position: obj.position = this.value.vec3; break;
                    case TweenPropType.Width: obj.width = this.value.x; break;
                    case TweenPropType.Height: obj.height = this.value.x; break;
                    case TweenPropType.Size: obj.size = this.value.vec2; break;
                    case TweenPropType.ScaleX: obj.scaleX = this.value.x; break;
                    case TweenPropType.ScaleY: obj.scaleY = this.value.x; break;
                    case TweenPropType.Scale: obj.scale = this.value.vec2; break;
                    case TweenPropType.Rotation: obj.rotation = this.value.x; break;
                    case TweenPropType.Alpha: obj.alpha = this.value.x; break;
                    case TweenPropType.Progress:
                        if (obj is GProgressBar bar)
                        {
                            bar.value = this.value.d;
                        }
                        break;
                }
            }
            this.onUpdate0?.Invoke();
            this.onUpdate1?.Invoke(this);
        }
    }

    /// <summary>The usual easing curves over t in [0, 1].</summary>
    internal static class Ease
    {
        private const float Back = 1.70158f;

        internal static float Evaluate(EaseType type, float t)
        {
            switch (type)
            {
                case EaseType.SineIn: return 1 - (float)Math.Cos(t * Math.PI / 2);
                case EaseType.SineOut: return (float)Math.Sin(t * Math.PI / 2);
                case EaseType.SineInOut: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1);
                case EaseType.QuadIn: return In(t, 2);
                case EaseType.QuadOut: return Out(t, 2);
                case EaseType.QuadInOut: return InOut(t, 2);
                case EaseType.CubicIn: return In(t, 3);
                case EaseType.CubicOut: return Out(t, 3);
                case EaseType.CubicInOut: return InOut(t, 3);
                case EaseType.QuartIn: return In(t, 4);
                case EaseType.QuartOut: return Out(t, 4);
                case EaseType.QuartInOut: return InOut(t, 4);
                case EaseType.QuintIn: return In(t, 5);
                case EaseType.QuintOut: return Out(t, 5);
                case EaseType.QuintInOut: return InOut(t, 5);
                case EaseType.ExpoIn: return t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1));
                case EaseType.ExpoOut: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
                case EaseType.ExpoInOut: return t < 0.5f ? Evaluate(EaseType.ExpoIn, t * 2) / 2 : 0.5f + Evaluate(EaseType.ExpoOut, t * 2 - 1) / 2;
                case EaseType.CircIn: return 1 - (float)Math.Sqrt(1 - t * t);
                case EaseType.CircOut: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
                case EaseType.CircInOut: return t < 0.5f ? Evaluate(EaseType.CircIn, t * 2) / 2 : 0.5f + Evaluate(EaseType.CircOut, t * 2 - 1) / 2;
                case EaseType.BackIn: return t * t * ((Back + 1) * t - Back);
                case EaseType.BackOut: return 1 - Evaluate(EaseType.BackIn, 1 - t);
                case EaseType.BackInOut: return t < 0.5f ? Evaluate(EaseType.BackIn, t * 2) / 2 : 0.5f + Evaluate(EaseType.BackOut, t * 2 - 1) / 2;
                case EaseType.ElasticIn: return 1 - Evaluate(EaseType.ElasticOut, 1 - t);
                case EaseType.ElasticOut: return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
                case EaseType.ElasticInOut: return t < 0.5f ? Evaluate(EaseType.ElasticIn, t * 2) / 2 : 0.5f + Evaluate(EaseType.ElasticOut, t * 2 - 1) / 2;
                case EaseType.BounceIn: return 1 - Evaluate(EaseType.BounceOut, 1 - t);
                case EaseType.BounceOut: return BounceOut(t);
                case EaseType.BounceInOut: return t < 0.5f ? Evaluate(EaseType.BounceIn, t * 2) / 2 : 0.5f + Evaluate(EaseType.BounceOut, t * 2 - 1) / 2;
                // Linear and Custom both land here and give t unchanged. FairyGUI's Custom follows
                // the curve passed to SetEase with a CustomEase, and this stub has no such
                // overload.
                default: return t;
            }
        }

        private static float In(float t, int power) => (float)Math.Pow(t, power);

        private static float Out(float t, int power) => 1 - (float)Math.Pow(1 - t, power);

        private static float InOut(float t, int power) => t < 0.5f ? In(t * 2, power) / 2 : 0.5f + Out(t * 2 - 1, power) / 2;

        private static float BounceOut(float t)
        {
            if (t < 1 / 2.75f)
            {
                return 7.5625f * t * t;
            }
            if (t < 2 / 2.75f)
            {
                t -= 1.5f / 2.75f;
                return 7.5625f * t * t + 0.75f;
            }
            if (t < 2.5f / 2.75f)
            {
                t -= 2.25f / 2.75f;
                return 7.5625f * t * t + 0.9375f;
            }
            t -= 2.625f / 2.75f;
            return 7.5625f * t * t + 0.984375f;
        }
    }

    public struct GPathPoint
    {
        public Vector3 pos;
        public Vector3 control1;
        public Vector3 control2;
        public int controlCount;

        /// <summary>
        /// This gives a straight segment here, because controlCount 0 takes the default branch of
        /// SegmentPoint. FairyGUI's one-argument GPathPoint is a Catmull-Rom spline point, so the
        /// same points trace a curved path there and straight lines here.
        /// </summary>
        public GPathPoint(Vector3 pos)
        {
            this.pos = pos;
            this.control1 = Vector3.zero;
            this.control2 = Vector3.zero;
            this.controlCount = 0;
        }

        public GPathPoint(Vector3 pos, Vector3 control)
        {
            this.pos = pos;
            this.control1 = control;
            this.control2 = Vector3.zero;
            this.controlCount = 1;
        }

        public GPathPoint(Vector3 pos, Vector3 control1, Vector3 control2)
        {
            this.pos = pos;
            this.control1 = control1;
            this.control2 = control2;
            this.controlCount = 2;
        }
    }

    /// <summary>A path of straight and Bezier segments; a segment bends by its start point's controls.</summary>
    public class GPath
    {
        private readonly List<GPathPoint> points = new List<GPathPoint>();
        private readonly List<float> lengths = new List<float>();

        public float length { get; private set; }

        public void Create(GPathPoint pt1, GPathPoint pt2)
        {
            this.Create(new[] { pt1, pt2 });
        }

        public void Create(IEnumerable<GPathPoint> list)
        {
            this.points.Clear();
            this.points.AddRange(list);
            this.lengths.Clear();
            this.length = 0;
            for (int i = 0; i + 1 < this.points.Count; ++i)
            {
                float segment = 0;
                Vector3 last = this.points[i].pos;
                for (int step = 1; step <= 16; ++step)
                {
                    Vector3 next = this.SegmentPoint(i, step / 16f);
                    segment += (next - last).magnitude;
                    last = next;
                }
                this.lengths.Add(segment);
                this.length += segment;
            }
        }

        public Vector3 GetPointAt(float t)
        {
            if (this.points.Count == 0)
            {
                return Vector3.zero;
            }
            if (this.points.Count == 1 || this.length <= 0)
            {
                return this.points[0].pos;
            }
            float distance = Mathf.Clamp01(t) * this.length;
            for (int i = 0; i < this.lengths.Count; ++i)
            {
                if (distance <= this.lengths[i] || i == this.lengths.Count - 1)
                {
                    return this.SegmentPoint(i, this.lengths[i] <= 0 ? 1 : Mathf.Clamp01(distance / this.lengths[i]));
                }
                distance -= this.lengths[i];
            }
            return this.points[this.points.Count - 1].pos;
        }

        private Vector3 SegmentPoint(int i, float t)
        {
            GPathPoint a = this.points[i];
            Vector3 b = this.points[i + 1].pos;
            float u = 1 - t;
            switch (a.controlCount)
            {
                case 1:
                    return a.pos * (u * u) + a.control1 * (2 * u * t) + b * (t * t);
                case 2:
                    return a.pos * (u * u * u) + a.control1 * (3 * u * u * t) + a.control2 * (3 * u * t * t) + b * (t * t * t);
                default:
                    return a.pos + (b - a.pos) * t;
            }
        }
    }
}
