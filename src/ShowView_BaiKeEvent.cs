/*
 * Defines a full-screen help window that, unlike the other help windows, has one rate column and
 * no room-type branch. The window fills each list row from FishSssBaiKeConfig and reads stake
 * limits from row 30. An awake system forwards the framework's awake call to it. The
 * ShowView_BaiKe event shows the instance attached to the scene.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    #region 龙王白科组件
    public class FUISssBaiKeComponent : Window_Help
    {
        private FUISssBaiKe fuiBaike;

        public void Awake()
        {
            CreateView();
            Init();
        }

        private void Init()
        {
            var configs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishSssBaiKeConfig));
            // Rows take config entries by index, so the config set must have one entry per list
            // child.
            for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
            {
                fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishSssBaiKeConfig).rate;
                // Each row's icon is the package prefix joined with the config's icon name.
                fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_sss@SssBaiKe/" + (configs[i] as FishSssBaiKeConfig).icon;
            }
           // Limit row 30 supplies the six values shown in the YaFen labels, each abbreviated by
           // GoldHelper.
           var config= (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 30);
            fuiBaike.help.YaFen.vip_1.text = GoldHelper.ToAbbreviationNumber(config.vip_1);
            fuiBaike.help.YaFen.vip_2.text = GoldHelper.ToAbbreviationNumber(config.vip_2);
            fuiBaike.help.YaFen.vip_3.text = GoldHelper.ToAbbreviationNumber(config.vip_3);
            fuiBaike.help.YaFen.vip_4.text = GoldHelper.ToAbbreviationNumber(config.vip_4);
            fuiBaike.help.YaFen.vip_5.text = GoldHelper.ToAbbreviationNumber(config.vip_5);
            fuiBaike.help.YaFen.vip_6.text = GoldHelper.ToAbbreviationNumber(config.vip_6);
        }


        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiBaike = FUISssBaiKe.CreateInstance();
            fuiBaike.Name = "SssBaiKe";
            fuiBaike.MakeFullScreenAndCenter();
            // The window component must be attached before Window_Help can show or hide this view.
            Window = fuiBaike.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiBaike);
        }

        public override void SetBaseWindow()

        { 
            SetBaseWindow(fuiBaike.BaseWindow);
        }
        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
        }
    }
    #endregion

    #region 捕鱼白科组件
    /// <summary>
    /// Despite its general name, this system only awakes FUISssBaiKeComponent.
    /// </summary>
    [ObjectSystem]
    public class FUIBaiKeComponentAwakeSystem : AwakeSystem<FUISssBaiKeComponent>
    {
        public override void Awake(FUISssBaiKeComponent self)
        {
            self.Awake();
        }
    }
    #endregion

    #region 白科事件
    [Event("ShowView_BaiKe")]
    public class ShowView_BaiKeEvent : AEvent
    {
        public override void Run()
        {
            
            // The component must already be attached to Game.Scene, because GetComponent's result
            // is used without a null check.
            Game.Scene.GetComponent<FUISssBaiKeComponent>().Show();
        }
    }
    #endregion
}
