/*
 * Builds a full-screen help window for this game and fills it from configuration when the
 * component awakes. CreateView creates the FairyGUI package object and registers it with the
 * scene's FUIComponent. Init then writes one rate string and one icon per list row, picking the
 * rate column by the current room type. It also shows six stake-limit values from limit row 20.
 * Init reads the view that CreateView builds, so the order of the two calls in Awake matters.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    #region 龙王统领白科组件
    [ObjectSystem]
    public class FUIBncfBaiKeComponentAwakeSystem : AwakeSystem<FUIBncfBaiKeComponent>
    {
        public override void Awake(FUIBncfBaiKeComponent self)
        {
            self.Awake();
        }
    }
    public class FUIBncfBaiKeComponent : Window_Help
    {
        private FUIBncfBaiKe fuiBaike;

        public void Awake()
        {
            CreateView();
            Init();
        }

        private void Init()
        {
            // Rows are matched to config entries by position, so the set must hold at least as
            // many FishBnBaiKeConfig entries as the list has children.
            var configs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishBnBaiKeConfig));
            if (RoomHelper.CurrentRoomType == ERoomType.Vip)
            {
                // The row count comes from the UI list, not from the config set, so extra config
                // entries are ignored.
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishBnBaiKeConfig).vip_rate;
                    // The icon is a FairyGUI package URL: the fixed package prefix plus the icon
                    // name stored in the config entry.
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_bncf@BncfBaiKe/" + (configs[i] as FishBnBaiKeConfig).icon;
                }
            }
            else if(RoomHelper.CurrentRoomType == ERoomType.Rich)
            {
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishBnBaiKeConfig).boss_rate;
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_bncf@BncfBaiKe/" + (configs[i] as FishBnBaiKeConfig).icon;
                }
            }
            else
            {
                // Every room type other than Vip and Rich falls through to the normal rate column.
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishBnBaiKeConfig).nomal_rate;
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_bncf@BncfBaiKe/" + (configs[i] as FishBnBaiKeConfig).icon;
                }
            }
            // Only limit row 20 is read here. Each of its six vip_ values is formatted by
            // GoldHelper.ToAbbreviationNumber into the YaFen label with the same name.
            var config = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 20);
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
            fuiBaike = FUIBncfBaiKe.CreateInstance();
            fuiBaike.Name = "BncfBaiKe";
            fuiBaike.MakeFullScreenAndCenter();
            Window = fuiBaike.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiBaike);
        }

        public override void SetBaseWindow()

        {
            // Hands the package's BaseWindow part to the Window_Help setup.
            SetBaseWindow(fuiBaike.BaseWindow);
        }
        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
        }
    }
    #endregion
}
