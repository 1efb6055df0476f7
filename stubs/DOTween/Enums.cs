// Stand-in for DOTween (DG.Tweening), its enums and delegates: only the values the code names.
using System;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    public enum Ease
    {
        Linear = 1,
        OutSine = 3,
        OutQuad = 6,
        InCubic = 8,
        OutQuart = 12,
        OutQuint = 15,
    }

    public enum LoopType
    {
        Restart = 0,
        Yoyo = 1,
    }

    public enum RotateMode
    {
        /// <summary>Each axis turns the short way, never by more than 180 degrees.</summary>
        Fast = 0,

        /// <summary>Each axis turns by the whole difference of the angles, even beyond 360 degrees.</summary>
        FastBeyond360 = 1,
    }

    public enum PathType
    {
        Linear = 0,
        CatmullRom = 1,
    }

    public enum PathMode
    {
        Ignore = 0,
    }

    [Flags]
    public enum AxisConstraint
    {
        None = 0,
        X = 2,
        Y = 4,
        Z = 8,
    }
}
