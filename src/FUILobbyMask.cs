/*
 * Creates the lobby mask view once in Awake and shows it at once; sortingOrder 2 draws it above
 * views with a lower order.
 */
using ETModel;

namespace ETHotfix
{

    [ObjectSystem]
    public class FUILobbyMaskComponentAwakeSystem : AwakeSystem<FUILobbyMaskComponent>
    {
        public override void Awake(FUILobbyMaskComponent self)
        {
            self.Awake();
        }
    }

    public class FUILobbyMaskComponent : Component
    {
        #region 变量
        private FUILobbyMask lobbyMask;
        #endregion
        public void Awake()
        {
            // 界面创建一次重复使用
            this.CreateView();
            this.Show();
        }

        #region 界面创建与销毁
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            lobbyMask = FUILobbyMask.CreateInstance();
            lobbyMask.Name = "LobbyMask";
            if (Define.IsPadAdaptation)
            {
                this.lobbyMask.MakeFullScreenAndCenter();
            }
            else
            {
                this.lobbyMask.MakeFullScreen();
            }
            lobbyMask.self.sortingOrder = 2;

            fuiComponent.Add(lobbyMask, true);
        }
        #endregion

        /// <summary>
        /// Shows mask3, plays transition t0 once after DelayShowTime seconds, then hides mask3 and
        /// resets DelayShowTime to 0. After that reset, later reads such as
        /// FUIItem_GameComponent.DelayShowHand add no popup delay.
        /// </summary>
        public void Show()
        {
            this.lobbyMask.mask3.visible = true;
            this.lobbyMask.t0.Play(1, Game.Scene.GetComponent<ActivePopupWindowComponent>().DelayShowTime, ()=> {
                this.lobbyMask.mask3.visible = false;
                Game.Scene.GetComponent<ActivePopupWindowComponent>().DelayShowTime = 0;
            });
        }

        private void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove("LobbyMask");
        }



        /// <summary>
        /// Removes the view by the name LobbyMask given in CreateView.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            this.RemoveView();
        }
    }
}
