// Stand-in for UnityEngine.Input (Unity engine): the player has no mouse or touch screen; the
// terminal stands for the screen, so no button is ever down.
namespace UnityEngine
{
    public static partial class Input
    {
        public static Vector3 mousePosition => Vector3.zero;

        public static bool GetMouseButton(int button)
        {
            return false;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return false;
        }
    }
}
