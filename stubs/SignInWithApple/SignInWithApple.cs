// Stand-in for the Sign in with Apple plug-in (UnityEngine.SignInWithApple): no Apple account is
// signed in on this player, so a login answers, on the next frame, with result 0 and no user.
using System;

namespace UnityEngine.SignInWithApple
{
    public class UserInfo
    {
        public string userId;
        public string displayName;
        public string email;
    }

    public class SignInWithApple : MonoBehaviour
    {
        public delegate void Callback(CallbackArgs args);

        public struct CallbackArgs
        {
            public int result;
            public UserInfo userInfo;
            public string error;
        }

        public void Login(Callback callback)
        {
            FrameUpdater.Add(() =>
            {
                callback(new CallbackArgs { result = 0, userInfo = new UserInfo(), error = "No Apple account is signed in." });
                return false;
            });
        }
    }
}
