/*
 * Runs the level-up reward window: it shows the new level, plays an intro animation and then
 * reveals the rewards. Show resets state, fills the view and starts two timers. The spine timer
 * reveals the reward panel when the intro animation ends. The close timer allows clicks after 1.5
 * s and closes the window itself 3.5 s after that. OnHide, reached by a click or that timer,
 * applies the rewards to the user info, raises the "LvUp" event and cancels any pending timer.
 */
using System.Threading;
using ETModel;
using FairyGUI;
using Spine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUILvUpComponentAwakeSystem : AwakeSystem<FUILvUpComponent>
    {
        public override void Awake(FUILvUpComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUILvUpComponent : WindowComponent
    {
        private FUILvUp fuiLvUp;
        private M_Rewards rewardInfo;
        private CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Stays false for the first 1.5 s after Show, so an early tap on the block does not close
        /// the window.
        /// </summary>
        private bool IsCanClick;

        public void Awake()
        {
            CreateView();
            fuiLvUp.awardList.SetVirtual();
            fuiLvUp.block.onClick.Add(OnClickBlock);
        }

        void CreateView()
        {
            FUIComponent fui = Game.Scene.GetComponent<FUIComponent>();
            fuiLvUp = FUILvUp.CreateInstance();
            fuiLvUp.Name = nameof(UIType.LvUp);
            fuiLvUp.MakeFullScreenAndCenter();
            Window = fuiLvUp.AddComponent<FUIWindowComponent>();
            fui.Add(fuiLvUp, false);
        }

        public override void Show(object[] obj)
        {
            IsCanClick = false;
            rewardInfo = obj[0] as M_Rewards;
            fuiLvUp.award.visible = false;
            SetData();
            // Any previous close timer is cancelled before a new one starts, so a reopened window
            // is not closed by an earlier Show's timer.
            PlaySpine().Coroutine();
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            DelayCanClose(cancellationTokenSource.Token).Coroutine();
            MusicSoundComponent.Instance.PlaySound("sound_jiang_li", 1f);
            base.Show();
        }

        public void OnHide()
        {
            if (Window.IsShowing)
            {
                // Rewards are applied only while the window is still showing, so a second call
                // after it is hidden does not add them again. Gold adds DiffValue; level uses
                // FinalValue as the new value.
                for (int i = 0; i < rewardInfo.Rewards.Count; i++)
                {
                    switch (rewardInfo.Rewards[i].Type)
                    {
                        case EGoodType.EGold:
                            UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Gold, rewardInfo.Rewards[i].DiffValue, false);
                            break;
                        case EGoodType.ELvExp:
                            UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Lv, rewardInfo.Rewards[i].FinalValue, false);
                            break;
                    }
                }
            }
            Game.EventSystem.Run("LvUp");
            Hide();
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }

        void OnClickBlock()
        {
            if (Window.IsShowing && IsCanClick)
            {
                OnHide();
            }
        }

        /// <summary>
        /// Both waits share the token, so cancelling it in OnHide or Dispose stops the automatic
        /// close.
        /// </summary>
        private async ETVoid DelayCanClose(CancellationToken token)
        {
            
            await TimerComponent.Instance.WaitAsync(1500, token);
            IsCanClick = true;
            // 1500 + 3500 ms means the window closes itself 5 s after Show unless it was closed
            // earlier.
            await TimerComponent.Instance.WaitAsync(3500, token);
            if (Window.IsShowing)
            {
                OnHide();
            }
        }

        private async ETVoid PlaySpine()//播放升级spine特效
        {
            fuiLvUp.spine_ani.spineAnimation.Initialize(true);
            TrackEntry trackEntry = fuiLvUp.spine_ani.spineAnimation.AnimationState.SetAnimation(0, "animation3", false);
            // Animation times are in seconds, so a span from 0 to 1.2 becomes a wait of 1200 ms.
            long delayTime = (long)((trackEntry.AnimationEnd - trackEntry.AnimationStart) * 1000f);//自动计算播放动画的时间决定何时显示奖励 
            await TimerComponent.Instance.WaitAsync(delayTime);
            fuiLvUp.award.visible = true;
            fuiLvUp.spine_ani.spineAnimation.AnimationState.SetAnimation(0, "animation4", true);//旋转
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        void SetData()
        {
            fuiLvUp.nextLvText.text = rewardInfo.Reason.Value2.ToString();
            // m counts rewards with a positive DiffValue; only these are listed.
            int m = 0;
            for (int i = 0; i < rewardInfo.Rewards.Count; i++)
            {
                if (rewardInfo.Rewards[i].DiffValue > 0)
                {
                    m++;
                }
            }
            // The single-gold view is used only when exactly one reward is positive and the first
            // reward is gold. For example, rewards [gold 500] show "500" formatted by GoldHelper;
            // any other mix fills the list with m rows.
            if (m == 1 && rewardInfo.Rewards[0].Type == EGoodType.EGold)
            {
                fuiLvUp.AwardType.selectedIndex = 0;
                fuiLvUp.goldNum.text = GoldHelper.ToCommasNumber(rewardInfo.Rewards[0].DiffValue);
                return;
            }
            
            fuiLvUp.AwardType.selectedIndex = 1;
            fuiLvUp.awardList.itemRenderer = ItemRenderer;
            fuiLvUp.awardList.numItems = m;
        }
        
        void ItemRenderer(int index, GObject gObject)
        {
            // Walks only positive-DiffValue rewards; ++n is evaluated just for those because of
            // short-circuiting. For example, diffs [0, 300, 50] map list index 0 to reward 1 and
            // index 1 to reward 2.
            int n = -1;
            for (int i = 0; i < rewardInfo.Rewards.Count; i++)
            {
                if (rewardInfo.Rewards[i].DiffValue > 0 && ++n == index)
                {
                    FUIItem_GoodsAwardComponent.GetFromPool(gObject,this).SetData(rewardInfo.Rewards[i]);
                    return;
                }
            }
        }
        
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            rewardInfo = null;
            // Cancelling here stops the close timer from calling OnHide on a disposed window.
            cancellationTokenSource?.Cancel();
        }
    }
}
