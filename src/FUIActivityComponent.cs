/*
 * Main activity window holding the tab, golden wealth and rank sub-components. Awake builds the
 * FairyGUI view first, then attaches the sub-components to it, so CreateView must run before they
 * are added. Views are switched by setting ViewControl's index from EActivityView, and each switch
 * also updates the free gold button's visibility. Server data and claim callbacks come in through
 * the public methods and are forwarded to the matching sub-component.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIActivityComponentAwakeSystem : AwakeSystem<FUIActivityComponent>
    {
        public override void Awake(FUIActivityComponent self)
        {
            self.Awake();
        }
    }

    public class FUIActivityComponent : BaseWindow
    {
        #region FGUI 专属
        private FUIActivity main;
        public Acitivity_TabComponent TabComponent;
        public Activity_RankComponent RankComponent;        
        public GoldenWealthComponent GoldenWealthComponent;
        #endregion FGUI 专属

        public void Awake()
        {
            CreateView();
            // The tab component receives this window so its buttons can call SetSelectView and
            // reach RankComponent.
            TabComponent = main.AddComponent<Acitivity_TabComponent, FUIActivity_Tab, FUIActivityComponent>(main.Activity_Tab, this);
            GoldenWealthComponent = main.AddComponent<GoldenWealthComponent, FUIGoldenWealth>(main.GoldenWealth_Component);
            RankComponent = main.AddComponent<Activity_RankComponent, FUIActivity_Rank>(main.Rank_Component);
            main.Btn_FreeGold.self.onClick.Add(OnClickFreeGold);
            // The free gold amount label is set once, here in Awake.
            main.Btn_FreeGold.GoldNum.text=GoldHelper.ToCommasNumber(LobbyHelper.FreeGoldCount);
        }

        /// <summary>
        /// 显示界面
        /// </summary>
        /// <param name="view">显示第几个界面</param>
        public void ShowView(EActivityView view)
        {
            // The view is selected before Init and Show, so the window opens on the requested
            // page.
            SetSelectView(view);
            Init();
            Show();
        }


        /// <summary>
        /// 设置选择界面
        /// </summary>
        /// <param name="view"></param>
        public void SetSelectView(EActivityView view)
        {
            // The cast assumes each EActivityView value equals the index of its controller page.
            main.ViewControl.selectedIndex = (int)view;

            SetDailyAwardTipState(view);
        }

        public void Init()
        {
            TabComponent.Init();
            // The argument true is passed on each Init, so on every ShowView and on JumpRankView
            // when the window was hidden.
            GoldenWealthComponent.Init(true);
        }


        #region 黄金财富

        public void SetGoldenWealthData(MH2C_GoldenWealth_Info info)
        {
            GoldenWealthComponent.SetData(info);
        }

        #endregion 黄金财富

        #region 活动界面刷新

        /// <summary>
        /// 活动界面 页面刷新
        /// </summary>
        /// <param name="view"></param>
        public void RefreshView(EActivityView view)
        {
            // Only the page that is currently shown is reset, and it always returns to
            // GoldenWealth. A refresh for a page that is not shown does nothing.
            if (main.ViewControl.selectedIndex==(int)view)
            {//界面相同
                SetSelectView(EActivityView.GoldenWealth);
            }
        }

        public void SetDailyAwardTipState(EActivityView view)
        {
            // The free gold button shows only on the GoldenWealth page while the tip list contains
            // the golden wealth award. A null list hides it.
            if (view == EActivityView.GoldenWealth)
            {
                if (DailyAwardTipHelper.DailyAwardTip_List != null && DailyAwardTipHelper.DailyAwardTip_List.Contains((int)EDailyAward_Type.GoldenWealth))
                {
                    main.Btn_FreeGold.Visible = true;
                }
                else
                {
                    main.Btn_FreeGold.Visible = false;
                }
            }
            else
            {
                main.Btn_FreeGold.Visible = false;
            }
        }

        #endregion 活动界面刷新

        #region 领取奖励回调接口

        /// <summary>
        /// 领取黄金财富回调函数
        /// </summary>
        public void DailyAwardGetCallBack()
        {
            // The current controller index is cast back to EActivityView, so the button state
            // follows the page that is actually shown.
            SetDailyAwardTipState((EActivityView)main.ViewControl.selectedIndex);
            TabComponent.SetGoldenWealthState();
        }

        #endregion 领取奖励回调接口

        #region 排行榜

        /// <summary>
        /// 跳转到对应排行榜
        /// </summary>
        /// <param name="type">排行类型</param>
        public void JumpRankView(int type)
        {
            // Init and Show run only when the window is closed, so an open window keeps its state
            // and only changes page.
            if (!Window.IsShowing)
            {
                Init();
                Show();
            }
            SetSelectView(EActivityView.Rank);
            // The rank page is selected before JumpView picks the requested rank type inside it.
            RankComponent.JumpView(type);
        }

        /// <summary>
        /// 接受排行榜（活动列表）列表
        /// </summary>
        /// <param name="list"></param>
        public void SetData_ActivityList(List<RankActivityType> list)
        {
            RankComponent.SetData_ActivityList(list);
        }

        /// <summary>
        /// 接受排行榜（信息）列表
        /// </summary>
        /// <param name="list"></param>
        public void SetData_ActivityRank(MH2C_Rank_Info info, RankActivityType type)
        {
            RankComponent.SetData_ActivityRank(info, type);
        }

        /// <summary>
        ///请求活动排行榜
        /// </summary>
        /// <param name="type"></param>
        /// <param name="isquest"></param>
        public void RequestActivityRank(RankActivityType type, bool isquest)
        {
            RankComponent.RequestActivityRank(type, isquest);
        }
        #endregion 排行榜

        ///  <summary>
        /// 领取每日领取黄金
        ///  </summary>
        private void OnClickFreeGold()
        {
            //播放声音
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The request is started with Coroutine and not awaited, so the click handler returns
            // at once.
            DailyAwardTipHelper.RequestGetAwardAsync(EDailyAward_Type.GoldenWealth).Coroutine();
        }



        private void CreateView()
        {
            FUIComponent fuiCom = Game.Scene.GetComponent<FUIComponent>();
            // 初始化界面
            main = FUIActivity.CreateInstance();
            main.Name = "Activity";
            main.MakeFullScreenAndCenter();
            // Window is set here; JumpRankView later reads Window.IsShowing from it.
            Window = main.AddComponent<FUIWindowComponent>();

            IsAnim = true;
            // The view is added to the FairyGUI component with false as the second argument.
            fuiCom.Add(main, false);
        }



        #region 父类关闭按钮事件

        public override void SetBaseWindow()
        {
            SetBaseWindow(main.BaseWindow);
        }

        public override void OnCloseButtonClick()
        {
            //播放声音
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Level();
        }

        #endregion 父类关闭按钮事件

        public void Level()
        {
            // The golden wealth component's StopJp runs before the lobby red dot is refreshed and
            // the window is hidden.
            GoldenWealthComponent.StopJp();
            // The null-conditional call skips the red dot refresh when no lobby component exists.
            Game.Scene.GetComponent<FUILobbyComponent>()?.RefreshActivityRedDot();
            Hide();
        }

        public override void Dispose()
        {
            // Guards against disposing twice.
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        
        }
    }
}
