// Stand-in for the Facebook SDK for Unity (Facebook.Unity): no Facebook account is signed in on this
// player. Init works; a login answers, on the next frame, cancelled with no user; a Graph API call
// answers with an error.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public enum HttpMethod
    {
        GET = 0,
        POST = 1,
        DELETE = 2,
    }

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }

        string RawResult { get; }
    }

    public interface ILoginResult : IResult
    {
    }

    public interface IGraphResult : IResult
    {
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; private set; }

        public string UserId { get; private set; }
    }

    internal class Result : ILoginResult, IGraphResult
    {
        public string Error { get; set; }

        public string RawResult { get; set; }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn => AccessToken.CurrentAccessToken != null;

        public static void Init()
        {
            IsInitialized = true;
        }

        public static void Init(string appId, bool cookie = true)
        {
            IsInitialized = true;
        }

        public static void ActivateApp()
        {
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            Answer(callback, new Result { Error = "", RawResult = "{\"cancelled\":true}" });
        }

        public static void LogOut()
        {
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            Answer(callback, new Result { Error = "No Facebook user is logged in.", RawResult = "" });
        }

        private static void Answer<T>(FacebookDelegate<T> callback, T result) where T : IResult
        {
            UnityEngine.FrameUpdater.Add(() =>
            {
                callback?.Invoke(result);
                return false;
            });
        }
    }
}

namespace Facebook.Unity.Settings
{
    /// <summary>The app's Facebook settings: none are set for this player.</summary>
    public static class FacebookSettings
    {
        public static string AppId => "";
    }
}
