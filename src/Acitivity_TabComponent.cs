/*
 * Connects the activity window's tab buttons to the main activity view. The awake system passes
 * the tab view and the owning FUIActivityComponent into Awake, which stores both and registers the
 * click handlers. The rank button initializes the rank component before switching views, and the
 * golden wealth button only switches views. SetGoldenWealthState sets the golden wealth red dot
 * from the shared daily award tip list.
 */
using System;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class Acitivity_TabComponentAwakeSystem : AwakeSystem<Acitivity_TabComponent,FUIActivity_Tab,FUIActivityComponent>
    {
        public override void Awake(Acitivity_TabComponent self, FUIActivity_Tab a, FUIActivityComponent b)
        {
            self.Awake(a, b);
        }
    }


    public class Acitivity_TabComponent : Component
    {
        private FUIActivity_Tab Activity_Tab;
        private FUIActivityComponent mainView;

        public void Awake(FUIActivity_Tab tab, FUIActivityComponent main)
        {
            Activity_Tab = tab;
            mainView = main;
            // The handlers are added once, in Awake, so every later click goes to this instance's
            // stored mainView.
            Activity_Tab.Btn_GoldenWealth.self.onClick.Add(OnClickGoldenWealthButton);
            Activity_Tab.Btn_Rank.self.onClick.Add(OnClickRankButton);
        }

        public void Init()
        {          
            SetGoldenWealthState();
        }


        /// <summary>
        /// 点击排行Button回调函数
        /// </summary>
        public void OnClickRankButton()
        {
            //播放声音
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The rank data is initialized before SetSelectView, so the rank page is already
            // filled when its view becomes active.
            mainView.RankComponent.Init();
            mainView.SetSelectView(EActivityView.Rank); 
        }

        /// <summary>
        /// 设置黄金财富状态
        /// </summary>
        public void SetGoldenWealthState()
        {
            // When the tip list has not been set yet, the red dot keeps whatever index it already
            // had.
            if (DailyAwardTipHelper.DailyAwardTip_List == null) return;
            // The red dot index is 1 when the list contains the golden wealth type and 0 when it
            // does not.
            if (DailyAwardTipHelper.DailyAwardTip_List.Contains((int)EDailyAward_Type.GoldenWealth))
            {//未领取
                Activity_Tab.Btn_GoldenWealth.RedDotControl.selectedIndex = 1;
            }
            else
            {//已领取
                Activity_Tab.Btn_GoldenWealth.RedDotControl.selectedIndex = 0;
            }

        }

        /// <summary>
        /// 点击黄金财富button回调函数
        /// </summary>
        public void OnClickGoldenWealthButton()
        {
            //播放声音
            MusicSoundComponent.Instance.PlayButtonClickSound();
            mainView.SetSelectView(EActivityView.GoldenWealth);
          
        }
    }
}
