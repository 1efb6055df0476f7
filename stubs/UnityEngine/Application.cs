// Stand-in for UnityEngine.Application (Unity engine). The player stands for the Android build, or the
// iOS one when PLATFORM is "ios"; its data folder is the repository's Res/ (found upward from the
// program's folder).
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
    }

    public static partial class Application
    {
        private static string resFolder;

        public static bool isPlaying => true;

        public static bool isEditor => false;

        /// <summary>Android, or iPhonePlayer when the environment's PLATFORM is "ios" (a setting of the start).</summary>
        public static RuntimePlatform platform => string.Equals(Environment.GetEnvironmentVariable("PLATFORM"), "ios", StringComparison.OrdinalIgnoreCase)
            ? RuntimePlatform.IPhonePlayer : RuntimePlatform.Android;

        /// <summary>The Res/ folder: the nearest one above the program's folder, or RES_DIR.</summary>
        public static string dataPath
        {
            get
            {
                if (resFolder == null)
                {
                    resFolder = Environment.GetEnvironmentVariable("RES_DIR");
                    for (DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory); resFolder == null && dir != null; dir = dir.Parent)
                    {
                        if (Directory.Exists(Path.Combine(dir.FullName, "Res")))
                        {
                            resFolder = Path.Combine(dir.FullName, "Res");
                        }
                    }
                }
                return resFolder;
            }
        }

        public static string streamingAssetsPath => dataPath;

        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DIR") ?? Path.Combine(AppContext.BaseDirectory, "PersistentData");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void Quit()
        {
            LowLevel.PlayerLoop.QuitRequested = true;
        }
    }
}
