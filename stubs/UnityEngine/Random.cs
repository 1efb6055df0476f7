// Stand-in for UnityEngine.Random (Unity engine): real pseudo-random numbers.
namespace UnityEngine
{
    public static partial class Random
    {
        private static readonly System.Random source = new System.Random();

        /// <summary>A float in [min, max].</summary>
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (float)source.NextDouble() * (maxInclusive - minInclusive);
        }

        /// <summary>An int in [min, max); min when max is not above min.</summary>
        public static int Range(int minInclusive, int maxExclusive)
        {
            return maxExclusive > minInclusive ? source.Next(minInclusive, maxExclusive) : minInclusive;
        }
    }
}
