// Stand-in for UnityEngine.Mathf (Unity engine): real math.
namespace UnityEngine
{
    public static partial class Mathf
    {
        public static int Clamp(int value, int min, int max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
