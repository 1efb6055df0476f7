/*
 * Holds the current network Session as a component: assigning a session parents it here and sends
 * its error codes to ErrorCodeHelper, SetErrorCallback adds disconnect handling, and Dispose tears
 * the session down.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class SessionComponentAwakeSystem : AwakeSystem<SessionComponent>
    {
        public override void Awake(SessionComponent self)
        {
            self.Awake();
        }
    }
    public class SessionComponent : Component
    {
        public static SessionComponent Instance;
        private Session session;

        public Session Session
        {
            get
            {
                return this.session;
            }
            // Assigning null just stores null and skips both the parent and the callback setup.
            set
            {
                this.session = value;
                if (this.session != null)
                {
                    this.session.Parent = this;
                    this.session.ErrorCodeCallBack = (int errorCode, string message) =>
                      {
                          ErrorCodeHelper.ShowTipOrDialog(errorCode, message);
                      };
                }
            }
        }
        public void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Must run after a Session is assigned, since it reads the inner session; each call adds
        /// one more handler with +=.
        /// </summary>
        public void SetErrorCallback()
        {
            this.session.session.ErrorCallback += (c, e) =>
            {
                Log.Error("断开服务器连接:" + e.ToString());
                this.Session.Dispose();

                // In the Login or Init scene the handler hides the waiting indicator and shows the
                // NetWrong dialog; in any other scene it starts ReconnectionComponent instead.
                if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == SceneType.Login || Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene==SceneType.Init)
                {
                    Game.EventSystem.Run(EventIdType.HideWaiting);
                    Game.Scene.GetComponent<FUIErrorCodeDialogComponent>().ShowView(DialogLanguageId.NetWrong);
                }
                else
                {
                    Game.Scene.GetComponent<ReconnectionComponent>().Excute();
                }
            };
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();

            // Disposes the held session before clearing it, and clears the static Instance so
            // later lookups see null.
            if (this.Session != null)
                this.Session.Dispose();
            this.Session = null;
            Instance = null;
        }
    }
}
