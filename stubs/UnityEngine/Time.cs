// Stand-in for UnityEngine.Time (Unity engine): advanced by PlayerLoop once a frame.
namespace UnityEngine
{
    public static partial class Time
    {
        /// <summary>
        /// Starts counting when this class's static fields are set up, not when the program starts
        /// as in Unity.
        /// </summary>
        private static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();

        public static float timeScale = 1f;

        public static float deltaTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        public static float time { get; private set; }

        public static float unscaledTime { get; private set; }

        public static int frameCount { get; private set; }

        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;

        internal static void Advance(float realDelta)
        {
            unscaledDeltaTime = realDelta;
            // Unity caps deltaTime at Time.maximumDeltaTime; here any realDelta passes through,
            // only multiplied by timeScale.
            deltaTime = realDelta * timeScale;
            unscaledTime += realDelta;
            time += deltaTime;
            ++frameCount;
        }
    }
}
