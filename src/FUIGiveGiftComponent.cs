/*
 * Builds the full-screen gift window, attaches child components to its four sub-panels and routes
 * the tab buttons to them. Show resets the sending panel and starts a history request. Closing
 * refreshes the red-dot state and empties the sending list. The receiving tab renders gifts
 * already cached in GiveGiftHelper, or asks the server when nothing is cached yet. The record tab
 * always asks the server.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// 赠送金币界面
    /// </summary>
    [ObjectSystem]
    public class FUIGiveGiftComponentAwakeSystem : AwakeSystem<FUIGiveGiftComponent>
    {
        public override void Awake(FUIGiveGiftComponent self)
        {
            self.Awake();
        }
    }

    public class FUIGiveGiftComponent : BaseWindow
    {
        /// <summary>
        /// Root view created in CreateView. Every child component and button is reached through it,
        /// so it must exist before the AddComponent calls in Awake.
        /// </summary>
        private FUIGiveGift fuiGiveGift;
        public GiveGiftComponent GiveGiftComponent { get; private set; }
        public GiveGiftRecordComponent GiveGiftRecordComponent { get; private set; }
        public GetGiftComponent  GetGiftComponent { get; private set; }
        public PayCodeComponent PayCodeComponent { get; private set; }

        public void Awake()
        {
            // Must run first, because the child components below attach to sub-panels of the view
            // it creates.
            CreateView();
            this.GiveGiftComponent= this.fuiGiveGift.AddComponent<GiveGiftComponent, FUIGiveGift_Center>(fuiGiveGift.GiveGift);
            this.GetGiftComponent = this.fuiGiveGift.AddComponent<GetGiftComponent, FUIGetGift_Center>(fuiGiveGift.GetGift);
            this.GiveGiftRecordComponent = this.fuiGiveGift.AddComponent<GiveGiftRecordComponent, FUIRecord_Center>(fuiGiveGift.Record);
            this.PayCodeComponent = this.fuiGiveGift.AddComponent<PayCodeComponent, FUIPayCode>(fuiGiveGift.PayCode);
            // This tab button only plays the click sound and loads no data.
            fuiGiveGift.Btn_GiveGift.self.onClick.Add(() => { MusicSoundComponent.Instance.PlayButtonClickSound(); });
            fuiGiveGift.Btn_GetGift.self.onClick.Add(OnClickGetGiveButton);
            fuiGiveGift.Btn_Record.self.onClick.Add(OnClickRecordButton);
            fuiGiveGift.Btn_PayCode.self.onClick.Add(OnClickPayCodeButton);
        }

        /// <summary>
        /// 创建界面
        /// </summary>
        private void CreateView()
        {
            var fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiGiveGift = FUIGiveGift.CreateInstance();
            fuiGiveGift.Name = "GiveGift";
            fuiGiveGift.MakeFullScreenAndCenter();
            this.Window = fuiGiveGift.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiGiveGift, false);
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public override void OnCloseButtonClick()
        {
            // Asks the red-dot service to recheck the GiveGift key, then empties the player list
            // so the next opening starts blank.
            Game.Scene.GetComponent<RedDotComponent>().RequestRedDot("GiveGift");
            this.GiveGiftComponent.Clear();
            base.OnCloseButtonClick();
        }

        /// <summary>
        /// 设置领取礼物界面红点
        /// </summary>
        public void SetGetGiftRedDot(bool isHaveRedDot)
        {
            // true selects controller index 1 (Show) and false selects index 0 (Hide).
            fuiGiveGift.Btn_GetGift.RedDotControl.selectedIndex = isHaveRedDot?(int)EGetGiftRedDotControl.Show:(int)EGetGiftRedDotControl.Hide;
        }

        public override void Show()
        {
            // Clears the search box and recomputes sendable gold. The history request is not
            // awaited, so the window appears without waiting for the server.
            this.GiveGiftComponent.Init();
            fuiGiveGift.State.selectedIndex = 0;
            GiveGiftHelper.RequestHistoryAsync().Coroutine();
            fuiGiveGift.GiveGift.No_Player.Visible = false;
            base.Show();
        }

        public override int GetWindowId()
        {
            return (int)EWindowID.EWindowID_GiveGift;
        }

        /// <summary>
        /// 该当前金币更新界面
        /// </summary>
        public void RefreshPlayerGold()
        {
            // Skips the recompute while hidden, since Show recomputes through Init anyway.
            // RefreshTimesAndGoldLimit below has no such check.
            if (this.Window.IsShowing)
            {
                this.GiveGiftComponent.RefreshInfo();
            }
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshTimesAndGoldLimit()
        {
            this.GiveGiftComponent.RefreshInfo();
        }

        #region 页面按钮点击
        /// <summary>
        /// 切换到领取礼物界面
        /// </summary>
        private void OnClickGetGiveButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Non-null means received gifts are cached: the panel renders from them and the red
            // dot shows if there is at least one entry. Null means nothing is cached yet, so a
            // Get-type record request is sent instead.
            if (GiveGiftHelper.GetGiftList != null)
            {
                this.GetGiftComponent.RefreshGetGiftView();
                SetGetGiftRedDot(GiveGiftHelper.GetGiftList.Count > 0 ? true : false);
            }
            else
            {
                GiveGiftHelper.RequestRecordAsync((int)ERecordGetType.Get).Coroutine();
            }
        }

        /// <summary>
        /// 切换到领取记录界面
        /// </summary>
        private void OnClickRecordButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            GiveGiftHelper.RequestRecordAsync((int)ERecordGetType.Give).Coroutine();
        }

        /// <summary>
        /// 切换支付码界面
        /// </summary>
        public void OnClickPayCodeButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Re-reads the password state from user info each time the tab is opened.
            this.PayCodeComponent.Init();
        }
        #endregion

        public override void SetBaseWindow()
        {
            this.SetBaseWindow(fuiGiveGift.BaseWindow);
        }

        /// <summary>
        /// Tab分页按钮 0. 隐藏小红点 1.显示小红点
        /// </summary>
        private enum EGetGiftRedDotControl
        {
            Hide = 0,
            Show = 1,
        }
    }
}
