// Stand-in for UnityEngine.Application (Unity engine), the device part: frame rate, identifier,
// language and network state of the player. OpenURL opens nothing: it logs the address.
namespace UnityEngine
{
    public enum SystemLanguage
    {
        English = 10,
        Vietnamese = 39,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public static partial class Application
    {
        public static int targetFrameRate { get; set; } = -1;

        public static string identifier => "com.example.player";

        public static SystemLanguage systemLanguage => SystemLanguage.English;

        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: " + url);
        }
    }

    public static partial class SystemInfo
    {
        /// <summary>The same on every run of this machine, as a device's id is; DEVICE_ID (if set) names another device.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                string other = System.Environment.GetEnvironmentVariable("DEVICE_ID");
                if (!string.IsNullOrEmpty(other))
                {
                    return other;
                }
                byte[] hash = System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(System.Environment.MachineName));
                return System.Convert.ToHexString(hash).ToLowerInvariant();
            }
        }
    }
}
