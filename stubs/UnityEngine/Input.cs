// Stand-in for UnityEngine.Input (Unity engine): the player has no mouse or touch screen; the
// terminal stands for the screen: its `touch` holds the left button down at a screen point for a
// while (down on the first two frames), else no button is down.
namespace UnityEngine
{
    public static partial class Input
    {
        private static Vector3 touchPosition;

        private static float touchUntil = -1;

        private static int touchDownUntilFrame = -1;

        public static Vector3 mousePosition => touchPosition;

        public static bool GetMouseButton(int button)
        {
            return button == 0 && Time.time <= touchUntil;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && Time.frameCount <= touchDownUntilFrame;
        }

        /// <summary>Not a Unity API: the terminal's touch at a screen point, held for the given seconds.</summary>
        internal static void Touch(Vector3 screenPosition, float seconds)
        {
            touchPosition = screenPosition;
            touchUntil = Time.time + seconds;
            touchDownUntilFrame = Time.frameCount + 1;
        }
    }
}
