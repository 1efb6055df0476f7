/*
 * Holds one lazily created session to the server address, chosen between two configs by
 * Define.IsEditorMode, and exposes it through the static Instance set on Awake and cleared on
 * Dispose. A network error logs the error, runs ErrorCallback, fires the HideWaiting event and
 * disposes the session, so the next GetSession call connects again.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ObjectSystemAttribute]
	public class RealmSessionComponentAwakeSystem: AwakeSystem<RealmSessionComponent>
	{
		public override void Awake(RealmSessionComponent self)
		{
			self.Awake();
		}
	}

    public class RealmSessionComponent : Component
	{
		public static RealmSessionComponent Instance;

		public Action ErrorCallback{ get; set; }

		private Session session;

		public void Awake()
		{
			Instance = this;
		}

        /// <summary>
        /// 创建连接远程服务器的Session对象
        /// </summary>
        public Session GetSession()
		{
			if (session == null)
			{
				string address = Define.IsEditorMode ? GlobalConfigComponent.Instance.GlobalProto.Address : WebConfigComponent.Instance.WebConfig.Address;

				ETModel.Session networkSession = ETModel.Game.Scene.GetComponent<ETModel.NetOuterComponent>().Create(address);
                session = ComponentFactory.Create<Session, ETModel.Session>(networkSession);

                networkSession.ErrorCallback += (c, e) =>
                {
                    Log.Error("releam异常:" + e);
                    ErrorCallback?.Invoke();
                    Game.EventSystem.Run("HideWaiting");
                    this.DisposeSession();
                };
                session.Parent = this;

				// Error codes carried in responses go to ErrorCodeHelper, separately from the
				// transport errors handled above.
				session.ErrorCodeCallBack = (errorCode, message)=> { ErrorCodeHelper.ShowTipOrDialog(errorCode, message); };
			}

			// This is cleared on every call, so a caller must assign ErrorCallback after
			// GetSession returns for it to run on the next network error.
			ErrorCallback = null;

			return session;
		}

		public void DisposeSession()
		{
			if (this.session != null)
			{
				this.session.Dispose();
			}
			this.session = null;
            //重置回调函数
            ErrorCallback = null;
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			this.DisposeSession();

			Instance = null;
		}
	}
}
