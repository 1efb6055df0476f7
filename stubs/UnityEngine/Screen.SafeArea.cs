// Stand-in for UnityEngine.Screen (Unity engine), the safe area: the whole screen, no notch.
namespace UnityEngine
{
    public static partial class Screen
    {
        public static Rect safeArea => new Rect(0f, 0f, width, height);
    }
}
