/*
 * Builds the lobby screen once, wires its buttons to open other views, and keeps one
 * FUIItem_GameComponent per list child in gameItems, keyed by that child. RefreshGameList orders
 * and shows the game tiles from the server list. The jackpot, novice and red dot refresh methods
 * then fan out to those items or set button controllers. The game list's scroll position is saved
 * in LobbyHelper and mirrored onto the background, so Init and Reload restore it. Dispose removes
 * the view by its name and disposes every item.
 */
using ETModel;
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUILobbyComponentAwakeSystem : AwakeSystem<FUILobbyComponent>
    {
        public override void Awake(FUILobbyComponent self)
        {
            self.Awake();
        }
    }

    public class FUILobbyComponent : Component
    {
        #region 变量
        private FUILobby fuiLobby;
        private FUILobbyTopComponent fuiLobbyTopComponent;
        /// <summary>
        /// Each list child gets one component, which is reused across list refreshes rather than
        /// made again.
        /// </summary>
        private Dictionary<GObject, FUIItem_GameComponent> gameItems;
        /// <summary>
        /// FairyGUI horizontal scroll position of the game list, as a fraction from 0 to 1.
        /// </summary>
        public float CurrentPreX
        {
            get {
                return fuiLobby.GameList.scrollPane.percX;
            }
        }
        #endregion
        public void Awake()
        {
            // 界面创建一次重复使用
            this.CreateView();

            this.gameItems = new Dictionary<GObject, FUIItem_GameComponent>();
            fuiLobby.RankButton.self.onClick.Add(this.OnClickRankButton);
            fuiLobby.Btn_GiveGift.self.onClick.Add(this.OnClickGiveGiftButton);
            fuiLobby.NoticeButton.self.onClick.Add(this.OnClickNoticeButton);
            fuiLobby.MailButton.self.onClick.Add(this.OnClickMailButton);
            fuiLobby.FriendButton.self.onClick.Add(this.OnClickFriendButton);
            fuiLobby.VIPButton.self.onClick.Add(this.OnClickVIPButton);
            fuiLobby.Btn_GoldCenter.self.onClick.Add(this.OnClickWealButton);
            fuiLobby.ActivityButton.self.onClick.Add(this.OnClickActivityButton);

            // 处理鱼特效
            fuiLobbyTopComponent = Game.Scene.GetComponent<FUILobbyTopComponent>();

            // An existing top component found on Game.Scene is removed first, and the new one is
            // added to the GameScene component.
            if (fuiLobbyTopComponent != null)
            {
                Game.Scene.RemoveComponent<FUILobbyTopComponent>();
            }
            fuiLobbyTopComponent = Game.Scene.GetComponent<GameScene>().AddComponent<FUILobbyTopComponent>();

            // 监听滑动游戏列表事件
            this.fuiLobby.GameList.scrollPane.onScroll.Add(() =>
            {
                // Saving percX lets Init restore the same position later. The background pane is
                // set to the same fraction without animation, so it scrolls with the list.
                LobbyHelper.LastListPreX = this.fuiLobby.GameList.scrollPane.percX;
                this.fuiLobby.bg.scrollPane.SetPercX(this.fuiLobby.GameList.scrollPane.percX, false);
            });
            this.Init();

            // 隔离刘海屏幕范围
            FairyGUI.Margin margin = new FairyGUI.Margin()
            {
                left = (int)(20 + UnityEngine.Screen.safeArea.x),
                right = 0,
                top = 0,
                bottom = 15
            };
            // The left margin covers the safe-area inset plus 20 px, so a safeArea.x of 44 gives
            // 64.
            this.fuiLobby.GameList.margin = margin;
        }

        /// <summary>
        /// Shared by Awake and Reload. It refills the list, refreshes buttons and jackpots, asks
        /// the server for jackpot data, then restores the saved scroll fraction to the list and
        /// background. RefreshJpInfo comes after RefreshGameList because it walks the items that
        /// the list refresh creates.
        /// </summary>
        private void Init()
        {

            this.RefreshGameList(LobbyHelper.GameList);
            this.RefreshWealRedDot();
            this.RefreshGiveGiftButton();
            this.RefreshJpInfo();

            // 请求进入后查询一次奖池数据
            SessionComponent.Instance.Session.Send(new C2MH_JackPot());

            this.fuiLobby.GameList.scrollPane.SetPercX(LobbyHelper.LastListPreX, false);
            this.fuiLobby.bg.scrollPane.SetPercX(this.fuiLobby.GameList.scrollPane.percX, false);
        }

        /// <summary>
        /// Reuses the existing view; only data, scroll position and the top component are
        /// refreshed.
        /// </summary>
        public void Reload()
        {
            this.Init();
            this.fuiLobbyTopComponent.Reload();
        }

        #region 界面创建与销毁
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            fuiLobby = FUILobby.CreateInstance();
            fuiLobby.Name = "Lobby";
            // Pad adaptation fixes the game list at 1334 by 750 and centers the full-screen view;
            // otherwise the view just fills the screen.
            if (Define.IsPadAdaptation)
            {
                fuiLobby.GameList.SetSize(1334, 750);
                fuiLobby.MakeFullScreenAndCenter();
            }
            else
            {
                fuiLobby.MakeFullScreen();
            }

            fuiComponent.Add(fuiLobby, true);
        }
        
        /// <summary>
        /// For each server entry in order, finds the child whose name is the EServerGameId name of
        /// its GameId, moves it to index i, creates its item component the first time, and fills
        /// it. Children scanned before a match are made visible, and the second pass hides any
        /// child left unmatched. Example: children B, C, A with list A, B gives A, B, C, and C is
        /// hidden. An empty list hides every child.
        /// </summary>
        public void RefreshGameList(IList<M_Game_State> list)
        {
            System.Collections.Generic.HashSet<string> gameNames = new System.Collections.Generic.HashSet<string>();
            for (int i = 0; i < list.Count; i++)
            {
                for (int c = 0; c < this.fuiLobby.GameList.numChildren; c++)
                {
                    GObject gObject = this.fuiLobby.GameList.GetChildAt(c);
                    gObject.visible = true;
                    if (gObject.name == ((EServerGameId)list[i].GameId).ToString())
                    {
                        gameNames.Add(gObject.name);
                        this.fuiLobby.GameList.SetChildIndex(gObject, i);
                        if (!this.gameItems.ContainsKey(gObject))
                        {
                            this.gameItems[gObject] = FUIItem_GameComponent.GetFromPool(gObject, this.fuiLobby);
                        }
                        this.gameItems[gObject].InitData(gObject.name, list[i].Num, list[i].State, list[i].IsHaveActivity, list[i].GameId);
                        break;
                    }
                }
            }

            // 除去列表中没有右及时的  游戏
            for (int i = 0; i < this.fuiLobby.GameList.GetChildren().Length; i++)
            {
                GObject child = this.fuiLobby.GameList.GetChildAt(i);
                if (!gameNames.Contains(child.name))
                {
                    child.visible = false;
                }
            }
        }
        #endregion

        #region RefreshNoviceState 刷新新手状态
        public void RefreshNoviceState()
        {
            foreach (var item in gameItems)
            {
                item.Value.RefreshNoviceState();
            }
        }
        #endregion

        #region RefreshJpInfo JP信息更新通知
        /// <summary>
        /// Only the item named Slots_DFDC_2 gets the simulated jackpot, and each call starts a new
        /// tween on it.
        /// </summary>
        public void RefreshJpInfo()
        {
            foreach (var item in this.gameItems)
            {
                if (item.Value.gameName == "Slots_DFDC_2")
                {
                    item.Value.StartSimulateJackPot();
                }
            }
        }
        #endregion

        #region RefreshJp 奖池信息更新
        /// <summary>
        /// SetFirstValue starts each item's live jackpot loop only on its first call.
        /// </summary>
        public void RefreshJp()
        {
            foreach (var item in this.gameItems)
            {
                item.Value.SetFirstValue();
            }
        }
        #endregion

        #region 界面销毁
        private void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove("Lobby");
        }
        #endregion
        private void OnClickFriendButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Friend");
        }

        #region OnClickWealButton 打开福利弹窗
        /// <summary>
        /// Picks the welfare tab in priority order: sign-in when not yet signed in, then the online
        /// award, then collect key, and sign-in again when none applies. The same three checks
        /// drive RefreshWealRedDot.
        /// </summary>
        public void OnClickWealButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            bool isCollectKeyRedDot = ActivityInfoComponent.Instance.IsCollecyKeyRedDot();
            bool isOnLine = UserInfoComponent.Instance.OnlineRemainTimes > 0 && UserInfoComponent.Instance.GetWhetherCanGetOnlineAward();
            bool isSign = !UserInfoComponent.Instance.UserInfo.IsSignIn;

            if (isSign)
                Game.Scene.GetComponent<FUIWealComponent>().ShowView(EWeal_View.SignIn);
            else
            {
                if (isOnLine)
                    Game.Scene.GetComponent<FUIWealComponent>().ShowView(EWeal_View.OnLine);
                else if(isCollectKeyRedDot)
                    Game.Scene.GetComponent<FUIWealComponent>().ShowView(EWeal_View.CollectKey);
                else
                    Game.Scene.GetComponent<FUIWealComponent>().ShowView(EWeal_View.SignIn);
            }
        }
        #endregion

        #region WealButtonClickEvent 福利按钮点击事件
        // 福利-点击 赠送礼物
        private void OnClickGiveGiftButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_GiveGift");
        }
        // 福利-点击 打开信息界面
        private void OnClickNoticeButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Info");
        }
        // 福利-点击 打开邮箱界面
        public void OnClickMailButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Mail");
        }
        // 福利-点击 打开活动界面
        public void OnClickActivityButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIActivityComponent>().ShowView(EActivityView.GoldenWealth);
        }
        // 福利-点击 打开VIP界面
        public void OnClickVIPButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_VIP");
        }

        // 福利-点击 打开排行界面
        public void OnClickRankButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Rank");
        }
        #endregion

        #region RefressFriendRedDot 刷新好友红点
        public void RefreshFriendRedDot(bool isShow)
        {
            fuiLobby.FriendButton.redDotControl.selectedIndex = isShow ? 1 : 0;
        }
        #endregion

        #region RefreshWealRedDot 刷新福利按钮红点
        /// <summary>
        /// The dot shows when any one of the three conditions used by OnClickWealButton holds.
        /// </summary>
        public void RefreshWealRedDot()
        {
            bool isShowWealRedDot = ActivityInfoComponent.Instance.IsCollecyKeyRedDot();
            // 判断活动福利
            bool isShowActivityRedDot = UserInfoComponent.Instance.OnlineRemainTimes > 0 && UserInfoComponent.Instance.GetWhetherCanGetOnlineAward();

            // 判断签到
            bool isShowSign = !UserInfoComponent.Instance.UserInfo.IsSignIn;
            if (isShowWealRedDot || isShowActivityRedDot || isShowSign)
            {
                fuiLobby.Btn_GoldCenter.redDotControl.selectedIndex = 1;
            }
            else
            {
                fuiLobby.Btn_GoldCenter.redDotControl.selectedIndex = 0;
            }
        }
        #endregion

        #region 刷新送礼按钮状态
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the button shows when the user flag is set, or
        /// when the gift list exists and is non-empty. Showing it also saves a per-player flag in
        /// player prefs.
        /// </summary>
        public void RefreshGiveGiftButton()
        {
            // Web端送礼按钮  0 显示  1隐藏
            if (WebConfigComponent.Instance.WebConfig.GiveGift == 0)
            {
                // 0|1: 已领取|未领取 
                if (UserInfoComponent.Instance.GetIsShowGiveGift() || GiveGiftHelper.GetGiftList != null && GiveGiftHelper.GetGiftList.Count > 0)
                {
                    Game.Scene.GetComponent<PlayerPrefsComponent>().Save("IsHaveShowGiveGift" + UserInfoComponent.Instance.UserInfo.NPlayerId, true);
                    fuiLobby.GiveGiftControl.selectedIndex = 1;
                }
                else
                {
                    fuiLobby.GiveGiftControl.selectedIndex = 0;
                }
            }
            else
            {
                fuiLobby.GiveGiftControl.selectedIndex = 0;
            }

        }
        #endregion

        #region RefressGiveGiftRedDot 刷新赠送礼物红点
        /// <summary>
        /// The button state is refreshed before the dot, so both follow the latest data.
        /// </summary>
        public void RefreshGiveGiftRedDot(bool isShow)
        {
            RefreshGiveGiftButton();
            fuiLobby.Btn_GiveGift.redDotControl.selectedIndex = isShow ? 1 : 0;
        }
        #endregion

        #region RefreshMailRedDot 刷新邮件红点
        public void RefreshMailRedDot(bool isShow)
        {
            fuiLobby.MailButton.redDotControl.selectedIndex = isShow ? 1 : 0;
        }
        #endregion

        #region RefreshDailyAwardTiptate 刷新领取奖励提示
        /// <summary>
        /// Rank reads the tip list directly into the rank dot. GoldenWealth goes through
        /// RefreshActivityRedDot, which also handles a null list. Any other type changes nothing.
        /// </summary>
        public void RefreshDailyAwardTiptate(EDailyAward_Type type)
        {
            switch (type)
            {
                case EDailyAward_Type.Rank:
                    if (DailyAwardTipHelper.DailyAwardTip_List.Contains((int) type))
                    {
                        fuiLobby.RankButton.redDotControl.selectedIndex = 1;
                    }
                    else
                    {
                        fuiLobby.RankButton.redDotControl.selectedIndex = 0;
                    }
                   
                break;

                case EDailyAward_Type.GoldenWealth:
                    RefreshActivityRedDot();
                break;
            }
        }
        #endregion

        #region RefresActivityRedDot 刷新活动红点
        public void RefreshActivityRedDot()
        {
            if (DailyAwardTipHelper.DailyAwardTip_List != null && DailyAwardTipHelper.DailyAwardTip_List.Contains((int)EDailyAward_Type.GoldenWealth))
            {
                fuiLobby.ActivityButton.redDotControl.selectedIndex = 1;
            }
            else
            {
                fuiLobby.ActivityButton.redDotControl.selectedIndex = 0;
            }
        }
        #endregion

        #region RefresVIPRedDot 刷新VIP红点
        /// <summary>
        /// The dot shows while at least one VIP gift bag can be claimed.
        /// </summary>
        public void RefreshVIPRedDot()
        {
            fuiLobby.VIPButton.redDotControl.selectedIndex = VIPHelper.CanGetVipGiftBagList.Count > 0 ? 1 : 0;
        }
        #endregion

        /// <summary>
        /// RemoveView relies on the name "Lobby" set in CreateView. Items are disposed after the
        /// view is removed, and then the dictionary is cleared.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            this.RemoveView();

            foreach (var item in this.gameItems.Values)
            {
                item.Dispose();
            }
            this.gameItems.Clear();
        }
    }
}
