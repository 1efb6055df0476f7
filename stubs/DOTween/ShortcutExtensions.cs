// Stand-in for DOTween (DG.Tweening), its Transform shortcuts: tweens of a transform's position,
// rotation and scale (the transform is their target), a shake, a jump, and DOKill.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        private static Tweener Vector(Transform target, float duration, Func<Vector3> get, Action<Vector3> set, Vector3 endValue, bool snapping)
        {
            Vector3 from = default;
            return new Tweener(target, duration, () => Vector3.Distance(from = get(), endValue), e =>
            {
                Vector3 v = Vector3.LerpUnclamped(from, endValue, e);
                set(snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v);
            });
        }

        private static Tweener Axis(Transform target, float duration, Func<float> get, Action<float> set, float endValue, bool snapping)
        {
            float from = 0f;
            return new Tweener(target, duration, () => Math.Abs(endValue - (from = get())), e =>
            {
                float v = from + (endValue - from) * e;
                set(snapping ? Mathf.Round(v) : v);
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Vector(target, duration, () => target.localScale, v => target.localScale = v, endValue, false);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return Axis(target, duration, () => target.localScale.x, x => target.localScale = new Vector3(x, target.localScale.y, target.localScale.z), endValue, false);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Vector(target, duration, () => target.position, v => target.position = v, endValue, snapping);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Vector(target, duration, () => target.localPosition, v => target.localPosition = v, endValue, snapping);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Axis(target, duration, () => target.localPosition.x, x => target.localPosition = new Vector3(x, target.localPosition.y, target.localPosition.z), endValue, snapping);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Axis(target, duration, () => target.localPosition.y, y => target.localPosition = new Vector3(target.localPosition.x, y, target.localPosition.z), endValue, snapping);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(target, duration, () => target.eulerAngles, v => target.eulerAngles = v, endValue, mode);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(target, duration, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, mode);
        }

        /// <summary>Turns the Euler angles toward endValue: the short way on each axis (Fast) or by the whole difference.</summary>
        private static Tweener Rotate(Transform target, float duration, Func<Vector3> get, Action<Vector3> set, Vector3 endValue, RotateMode mode)
        {
            Vector3 from = default;
            Vector3 change = default;
            return new Tweener(target, duration, () =>
            {
                from = get();
                // Only Fast takes the short way, and it does so per Euler axis rather than through
                // quaternions as DOTween does. Every other mode moves to endValue by the full
                // difference, whereas DOTween's WorldAxisAdd and LocalAxisAdd add endValue to the
                // current rotation.
                change = mode == RotateMode.Fast
                        ? new Vector3(Mathf.DeltaAngle(from.x, endValue.x), Mathf.DeltaAngle(from.y, endValue.y), Mathf.DeltaAngle(from.z, endValue.z))
                        : endValue - from;
                return change.magnitude;
            }, e => set(from + change * e));
        }

        /// <summary>Shakes the local position around where it started, vibrato times a second, back there at the end.</summary>
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true)
        {
            Vector3 from = default;
            int shakes = Math.Max(1, (int)(vibrato * duration));
            // randomness is ignored: each offset is drawn per axis within plus or minus strength,
            // where DOTween uses randomness to vary the shake direction.
            int seed = UnityEngine.Random.Range(0, int.MaxValue);
            Func<int, Vector3> offset = k =>
            {
                if (k <= 0 || k >= shakes)
                {
                    return Vector3.zero;
                }
                System.Random random = new System.Random(seed + k);
                float fade = fadeOut ? 1f - (float)k / shakes : 1f;
                return new Vector3(
                    strength.x * (float)(random.NextDouble() * 2 - 1),
                    strength.y * (float)(random.NextDouble() * 2 - 1),
                    strength.z * (float)(random.NextDouble() * 2 - 1)) * fade;
            };
            Tweener tweener = new Tweener(target, duration, () =>
            {
                from = target.localPosition;
                return 0f;
            }, e =>
            {
                float at = e * shakes;
                int k = (int)at;
                Vector3 v = from + Vector3.LerpUnclamped(offset(k), offset(k + 1), at - k);
                target.localPosition = snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v;
            });
            tweener.ease = Ease.Linear;
            return tweener;
        }

        /// <summary>Moves to endValue in numJumps arcs jumpPower high.</summary>
        public static Sequence DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            Vector3 from = default;
            Tweener jump = new Tweener(target, duration, () => Vector3.Distance(from = target.localPosition, endValue), e =>
            {
                Vector3 v = Vector3.LerpUnclamped(from, endValue, e);
                float inJump = e >= 1f ? 0f : e * numJumps - (float)Math.Floor(e * numJumps);
                v.y += 4f * jumpPower * inJump * (1f - inJump);
                target.localPosition = snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v;
            });
            jump.ease = Ease.Linear;
            Sequence sequence = new Sequence();
            sequence.target = target;
            sequence.Append(jump);
            return sequence;
        }

        /// <summary>Moves along the waypoints, starting from where the transform is.</summary>
        public static PathTweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Ignore, int resolution = 10)
        {
            // pathMode is ignored here; DOTween uses it to set how the target is oriented when it
            // looks ahead along the path.
            return new PathTweener(target, path, duration, pathType, resolution);
        }

        /// <summary>Kills the tweens whose target is this component; returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }
    }
}
