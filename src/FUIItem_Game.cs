/*
 * Drives one game tile in the lobby list. InitData fills the online count, activity badge, lock
 * state and, for the golden toad fish game, a looping spine animation. A click on the tile enters
 * the game room, and a click on its activity button opens a rank view. Jackpot text is animated by
 * two tween loops: SetJackPort follows live values from JpInfoComponent, and StartSimulateJackPot
 * climbs between two fixed values. The three token sources stop the spine loop and these tweens,
 * and Dispose cancels them all before disposing the wrapped FUI item.
 */
using ETModel;
using DG.Tweening;
using System.Threading;
using FairyGUI;
using System;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_GameComponentAwakeSystem : AwakeSystem<FUIItem_GameComponent>
    {
        public override void Awake(FUIItem_GameComponent self)
        {
            self.Awake();
        }
    }

    public class FUIItem_GameComponent : ItemPoolComponent<FUIItem_GameComponent>
    {
        #region 变量
        private FUIItem_Game fuiItem_Game;
        private GameEntityComponent gameEntityComponent;
        /// <summary>
        /// Lets SetFirstValue start the live jackpot loop only once; Dispose sets it back to true
        /// so a reused item can start it again.
        /// </summary>
        private bool isFirstInitDFDCJP = true;
        public string gameName;
        public int GameId;
        /// <summary>
        /// Cancels the SetJackPort loop; _1 cancels the simulated jackpot tween and _2 the spine
        /// loop.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private CancellationTokenSource cancellationTokenSource_1;
        private CancellationTokenSource cancellationTokenSource_2;
        #endregion
        /// <summary>
        /// Wraps the list child in a pooled FUIItem_Game parented to the lobby, then takes this
        /// component from the pool on top of it; Awake reads that FUI item back through GetParent.
        /// </summary>
        public static FUIItem_GameComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_Game fUIItem_Game = FUIItem_Game.GetFromPool(gObject);
            fUIItem_Game.Parent = parent;
            return ItemPoolComponent<FUIItem_GameComponent>.GetFromPool(fUIItem_Game);
        }

        #region 特效显示类型
        private enum EParticleShow
        {
            hide = 0,
            show = 1
        }
        #endregion

        #region 初始化FUI_Game, 监听点击按钮
        public void Awake()
        {
            fuiItem_Game = GetParent<FUIItem_Game>();
            this.gameEntityComponent = Game.Scene.GetComponent<GameEntityComponent>();
            fuiItem_Game.spine_GLoader.onClick.Add(this.EnterRoom);
            fuiItem_Game.ActivityGame.onClick.Add(this.OnClickActivityButton);
        }
        #endregion

        #region InitData 初始化数据
        /// <summary>
        /// A negative num hides the player count and forces the activity badge off whatever
        /// isHaveActivity says. The lock and spine refreshes run last because they read the
        /// gameName and GameId set at the top.
        /// </summary>
        public void InitData(string name, int num, int state, bool isHaveActivity, int gameId)
        {
            this.gameName = name;
            this.GameId = gameId;
            fuiItem_Game.GameTip.selectedIndex = state;
            if(num < 0)
            {  
                fuiItem_Game.OnLinePlayer.visible = false;
                fuiItem_Game.ActivityControl.selectedIndex = 0;
            }
            else
            {
                fuiItem_Game.OnLinePlayer.visible = true;
                fuiItem_Game.playeCountText.text = num.ToString();
                fuiItem_Game.ActivityControl.selectedIndex = isHaveActivity ? 1 : 0;
            }
            this.RefreshUnLockState();

            this.RefreshSpine();
        }

        /// <summary>
        /// Starts the loop only while no token source exists, so calling InitData again for the
        /// same game does not start a second loop. For any other game the running loop is cancelled
        /// and the source cleared, so a later switch back can restart it.
        /// </summary>
        public void RefreshSpine()
        {
            if (GameId == (int)EServerGameId.Fish_GoldenToad)
            {
                if (this.cancellationTokenSource_2 == null)
                {
                    this.cancellationTokenSource_2 = new CancellationTokenSource();
                    fuiItem_Game.spine_GLoader.spineAnimation.Initialize(true);
                    this.PlaySpine(cancellationTokenSource_2.Token).Coroutine();
                }
            }
            else
            {
                this.cancellationTokenSource_2?.Cancel();
                this.cancellationTokenSource_2 = null;
            }
        }

        /// <summary>
        /// Plays animation2, animation1 three times, then animation2, each once, and waits its
        /// duration converted from seconds to milliseconds (a 1.5 s clip waits 1500 ms). The GameId
        /// check ends the loop after a cycle if the item now shows another game.
        /// </summary>
        private async ETVoid PlaySpine(CancellationToken cancellationToken)
        {
            while (GameId == (int)EServerGameId.Fish_GoldenToad)
            {
                var trackEntry = fuiItem_Game.spine_GLoader.spineAnimation.AnimationState.SetAnimation(0, "animation2", false);
                await TimerComponent.Instance.WaitAsync((long)(trackEntry.Animation.Duration * 1000), cancellationToken);
                trackEntry = fuiItem_Game.spine_GLoader.spineAnimation.AnimationState.SetAnimation(0, "animation1", false);
                await TimerComponent.Instance.WaitAsync((long)(trackEntry.Animation.Duration * 1000), cancellationToken);
                trackEntry = fuiItem_Game.spine_GLoader.spineAnimation.AnimationState.SetAnimation(0, "animation1", false);
                await TimerComponent.Instance.WaitAsync((long)(trackEntry.Animation.Duration * 1000), cancellationToken);
                trackEntry = fuiItem_Game.spine_GLoader.spineAnimation.AnimationState.SetAnimation(0, "animation1", false);
                await TimerComponent.Instance.WaitAsync((long)(trackEntry.Animation.Duration * 1000), cancellationToken);
                trackEntry = fuiItem_Game.spine_GLoader.spineAnimation.AnimationState.SetAnimation(0, "animation2", false);
                await TimerComponent.Instance.WaitAsync((long)(trackEntry.Animation.Duration * 1000), cancellationToken);
            }
        }
        #endregion

        #region RefreshUnLockState 刷新游戏解锁状态
        /// <summary>
        /// Index 1 locks the tile for a new player on a game outside the new-player set, and every
        /// other case shows it unlocked; EnterRoom repeats this test before entering.
        /// </summary>
        private void RefreshUnLockState()
        {
            // 处理 玩家 新手 情况
            if (UserInfoComponent.Instance.GetIsNewPlayer() && !LobbyHelper.GetIsNewPlayerGame(this.gameName))
            {
                fuiItem_Game.LockStateControl.selectedIndex = 1;
            }
            else
            {
                fuiItem_Game.LockStateControl.selectedIndex = 0;
            }
        }
        #endregion

        #region 刷新新手状态
        public void RefreshNoviceState()
        {
            DelayShowHand().Coroutine();
        }
        /// <summary>
        /// Waits 700 ms plus the popup delay in seconds, so a DelayShowTime of 1.5 gives 2200 ms.
        /// Index 1 is for names containing "Fish_" and 2 for the rest, but only when the saved
        /// first-login flag for this player id is true and the game is a new-player game; otherwise
        /// 0.
        /// </summary>
        private async ETVoid DelayShowHand()
        {
            await TimerComponent.Instance.WaitAsync(700 + (long)(Game.Scene.GetComponent<ActivePopupWindowComponent>().DelayShowTime * 1000));
            if (Game.Scene.GetComponent<PlayerPrefsComponent>().Load("FirstLiginNovice" + UserInfoComponent.Instance.UserInfo.NPlayerId, false) && LobbyHelper.GetIsNewPlayerGame(this.gameName))
            {
                fuiItem_Game.GameTypeControl.selectedIndex = this.gameName.Contains("Fish_") ? 1 : 2;
            }
            else
            {
                fuiItem_Game.GameTypeControl.selectedIndex = 0;
            }
        }

        /// <summary>
        /// Uses the same 1-for-fish, 2-otherwise rule; the null-conditional call skips the jump
        /// when FUIActivityComponent is absent.
        /// </summary>
        private void OnClickActivityButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIActivityComponent>()?.JumpRankView(this.gameName.Contains("Fish_") ? 1 : 2);

        }
        #endregion

        #region 进入游戏房间
        /// <summary>
        /// A click is dropped when the named mutex lock can't be entered, so a second entry can't
        /// start while it is held.
        /// </summary>
        private void EnterRoom()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("EnterGameEntity", 500))
                return;

            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (UserInfoComponent.Instance.GetIsNewPlayer() && !LobbyHelper.GetIsNewPlayerGame(this.gameName))
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.Lv14UnLockGame);
                return;
            }
            else
            {

                // The room config below comes from the EServerMapId member named gameName plus
                // "_Room_1" (Fish_GoldenToad gives Fish_GoldenToad_Room_1); Enum.Parse throws if
                // no member matches.
                gameEntityComponent.CurrentGameEntity = this.gameName;

                // 进入房间初始化RoomConfig 用于获取游戏id 用到的地方: RoomTips  GetAlertRoom
                Game.Scene.GetComponent<RoomTableComponent>().RoomConfig = RoomHelper.GetConfig((int)System.Enum.Parse(typeof(EServerMapId), this.gameName + "_Room_1"));
                // 客户端请求进入游戏房间
                RoomHelper.EnterRoomAsync().Coroutine();
            }
        }
        #endregion
        #region SetFirstValue

        /// <summary>
        /// The flag is cleared even when the jackpot is 0, and in that case no loop starts and
        /// later calls do nothing. Any earlier SetJackPort loop is cancelled before the new token
        /// source is made.
        /// </summary>
        public void SetFirstValue()
        {
            // 处理 DFDC_2 奖池
            if (isFirstInitDFDCJP)
            {
                isFirstInitDFDCJP = false;
                if (JpInfoComponent.Instance.GetGameJp(this.GameId) != 0)
                {
                    fuiItem_Game.grandText.text = GoldHelper.ToCommasNumber(JpInfoComponent.Instance.GetGameJp(this.GameId));
                    this.cancellationTokenSource?.Cancel();
                    this.cancellationTokenSource = new CancellationTokenSource();
                    this.SetJackPort(cancellationTokenSource.Token).Coroutine();
                }
            }
        }
        #endregion
        #region StartSimulateJackPot
        /// <summary>
        /// Tweens grandText linearly from the first constant to the second over 60000 seconds
        /// (DOTween durations are in seconds), about 16,667 per second. The cancel callback
        /// captures the tweener variable, so it sees the tweener assigned after Register.
        /// </summary>
        public void StartSimulateJackPot()
        {
            this.cancellationTokenSource_1 = new CancellationTokenSource();
            Tweener tweener = null;
            cancellationTokenSource_1.Token.Register(() =>
            {
                if (tweener != null) 
                    tweener.Kill();
            });
            tweener = DOTween.To(()=> 35052075380.00, value =>
            {
                if (!fuiItem_Game.IsDisposed)
                {
                    GoldHelper.SetGold(fuiItem_Game.grandText, (long)value);
                }
            }, 36052075380.00, 60000).SetEase(Ease.Linear);
        }

        /// <summary>
        /// Every 60 seconds it reads the live jackpot and tweens toward it over 60 seconds, always
        /// rising by at least diffValue. If live is not above the shown value, the start is pulled
        /// back to live minus diffValue; if it is above by less than diffValue, the target is
        /// raised. Example for fish: shown 100,000,000, live 102,000,000, gap 2,000,000 &lt;
        /// 5,000,000, so it tweens to 105,000,000.
        /// </summary>
        private async ETVoid SetJackPort(CancellationToken cancellationToken)
        {
            long diffValue = this.gameName.Contains("Fish") ? 5000000 : 1000000;
            double cachCount_Grand = JpInfoComponent.Instance.GetGameJp(this.GameId);
            if (!fuiItem_Game.IsDisposed)
            {
                fuiItem_Game.grandText.text = GoldHelper.ToCommasNumber(cachCount_Grand);
            }

            double newValue = cachCount_Grand;
            bool bTrue = true;
            Tweener tweener = null;
            // Cancelling clears the loop flag and kills the current tween; the loop exits after
            // its 60-second wait ends, because that wait takes no token.
            cancellationToken.Register(() =>
            {
                bTrue = false;
                if (tweener != null)
                    tweener.Kill();
            });
            while (bTrue)
            {
                newValue = JpInfoComponent.Instance.GetGameJp(this.GameId);
                if (newValue <= cachCount_Grand)
                {
                    cachCount_Grand = newValue - diffValue;
                }
                else
                {
                    if (newValue - cachCount_Grand < diffValue)
                    {
                        newValue = cachCount_Grand + diffValue;
                    }
                }
                // The setter writes back into cachCount_Grand, so the next pass starts from the
                // value actually reached. Fish games show it in jackpot_Text and other games in
                // grandText.
                tweener = DOTween.To(()=> cachCount_Grand, value => {
                    cachCount_Grand = value;
                    if (!fuiItem_Game.IsDisposed)
                    {
                        if (gameName.Contains("Fish"))
                        {
                            GoldHelper.SetGold(fuiItem_Game.jackpot_Text, (long)value);
                        }
                        else
                        {
                            GoldHelper.SetGold(fuiItem_Game.grandText, (long)value);
                        }
                    }
                }, newValue, 60).SetEase(Ease.Linear);
                await ETModel.TimerComponent.Instance.WaitAsync(60000);
            }
        }
        #endregion
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            this.cancellationTokenSource?.Cancel();
            this.cancellationTokenSource = null;
            this.cancellationTokenSource_1?.Cancel();
            this.cancellationTokenSource_1 = null;
            this.cancellationTokenSource_2?.Cancel();
            this.cancellationTokenSource_2 = null;
            isFirstInitDFDCJP = true;
            this.fuiItem_Game.Dispose();
        }
    }
}
