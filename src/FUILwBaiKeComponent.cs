/*
 * Builds a full-screen help window for this game. On awake it creates the package object and
 * registers it with FUIComponent. It then fills each list row from FishLwBaiKeConfig, using the
 * vip, boss or normal rate column according to the current room type. The stake-limit labels come
 * from limit row 110. CreateView has to come first in Awake, because Init writes into the view it
 * creates.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    #region 捕鱼白科组件
    [ObjectSystem]
    public class FUILwBaiKeComponentAwakeSystem : AwakeSystem<FUILwBaiKeComponent>
    {
        public override void Awake(FUILwBaiKeComponent self)
        {
            self.Awake();
        }
    }
    public class FUILwBaiKeComponent : Window_Help
    {
        private FUILwBaiKe fuiBaike;

        public void Awake()
        {
            CreateView();
            Init();
        }
     

        public override void SetBaseWindow()

        {
            // Gives the package's BaseWindow part to the base help-window setup.
            SetBaseWindow(fuiBaike.BaseWindow);
        }
        private void Init()
        {
            // Config entries line up with list rows by index. There must be at least as many
            // entries as the list's children.
            var configs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishLwBaiKeConfig));
            if (RoomHelper.CurrentRoomType == ERoomType.Vip)
            {
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishLwBaiKeConfig).vip_rate;
                    // The package prefix plus the config's icon name forms the FairyGUI resource
                    // URL for each row.
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_lw@LwBaiKe/" + (configs[i] as FishLwBaiKeConfig).icon;
                }
            }
            else if (RoomHelper.CurrentRoomType == ERoomType.Rich)
            {
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishLwBaiKeConfig).boss_rate;
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_lw@LwBaiKe/" + (configs[i] as FishLwBaiKeConfig).icon;
                }
            }
            else
            {
                // Rooms that are neither Vip nor Rich, for example normal or new-player rooms, use
                // nomal_rate.
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishLwBaiKeConfig).nomal_rate;
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_lw@LwBaiKe/" + (configs[i] as FishLwBaiKeConfig).icon;
                }
            }
          
            // Only limit row 110 is used. Its six vip_ values go through
            // GoldHelper.ToAbbreviationNumber into the YaFen labels with the same names.
            var config = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 110);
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
            fuiBaike = FUILwBaiKe.CreateInstance();
            fuiBaike.Name = "LwBaiKe";
            fuiBaike.MakeFullScreenAndCenter();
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
