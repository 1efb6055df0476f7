/*
 * Builds a full-screen help window for this game and fills it from FishHwBaiKeConfig when the
 * component awakes. CreateView creates and registers the package object. Init then sets each list
 * row's rate text and icon, choosing among four rate columns by room type. It also fills six
 * stake-limit labels from limit row 140. Awake must run CreateView first, because Init writes into
 * the view it creates.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    #region 捕鱼白科组件
    [ObjectSystem]
    public class FUIHwBaiKeComponentAwakeSystem : AwakeSystem<FUIHwBaiKeComponent>
    {
        public override void Awake(FUIHwBaiKeComponent self)
        {
            self.Awake();
        }
    }
    public class FUIHwBaiKeComponent : Window_Help
    {
        private FUIHwBaiKe fuiBaike;

        public void Awake()
        {
            CreateView();
            Init();
        }
     

        public override void SetBaseWindow()

        {
            // Passes the package's BaseWindow part to the Window_Help setup.
            SetBaseWindow(fuiBaike.BaseWindow);
        }
        private void Init()
        {
            // Entries are matched to list rows by index, so the config set needs at least as many
            // entries as the list has children.
            var configs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishHwBaiKeConfig));
            // Rich, Vip, Normal and NewPlayer each get their own column. Unlike the other help
            // windows, there is no catch-all branch here.
            if (RoomHelper.CurrentRoomType == ERoomType.Rich)
            {
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishHwBaiKeConfig).boss_rate;
                    // Icon URLs join the package prefix with the config's icon name. Each branch
                    // rebuilds the icon in the same way.
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_hw@HwBaiKe/" + (configs[i] as FishHwBaiKeConfig).icon;
                }
            }else if(RoomHelper.CurrentRoomType == ERoomType.Vip)
            {
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishHwBaiKeConfig).vip_rate;
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_hw@HwBaiKe/" + (configs[i] as FishHwBaiKeConfig).icon;
                }
            }
            else if (RoomHelper.CurrentRoomType == ERoomType.Normal)
            {
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishHwBaiKeConfig).nomal_rate;
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_hw@HwBaiKe/" + (configs[i] as FishHwBaiKeConfig).icon;
                }
            }
            else if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
            {
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    // The NewPlayer room reads newPlayer_rate, a column the other help windows do
                    // not use.
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishHwBaiKeConfig).newPlayer_rate;
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_hw@HwBaiKe/" + (configs[i] as FishHwBaiKeConfig).icon;
                }
            }
            // This step runs for every room type. If the room matched none of the four branches,
            // the rows keep the text and icons the package gave them.
            var config = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 140);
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
            fuiBaike = FUIHwBaiKe.CreateInstance();
            fuiBaike.Name = "HwBaiKe";
            fuiBaike.MakeFullScreenAndCenter();
            // The window component is attached before the view is handed to FUIComponent.
            // Window_Help presumably relies on Window being set.
            Window = fuiBaike.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiBaike);
        }
        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
        }
    }
    #endregion
}
