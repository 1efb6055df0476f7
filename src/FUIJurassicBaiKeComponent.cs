/*
 * Builds a full-screen help window for this game when the component awakes. CreateView creates the
 * package object, attaches a FUIWindowComponent and registers it with FUIComponent. Init then
 * writes per-row rate text and icons from FishJurassicBaiKeConfig, choosing the Vip, Rich or
 * normal column from the current room type. It also fills six stake-limit labels from limit row
 * 130. Init depends on the view created just before it in Awake.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    #region 捕鱼白科组件
    [ObjectSystem]
    public class FUIJurassicBaiKeComponentAwakeSystem : AwakeSystem<FUIJurassicBaiKeComponent>
    {
        public override void Awake(FUIJurassicBaiKeComponent self)
        {
            self.Awake();
        }
    }
    public class FUIJurassicBaiKeComponent : Window_Help
    {
        private FUIJurassicBaiKe fuiBaike;

        public void Awake()
        {
            CreateView();
            Init();
        }
     

        public override void SetBaseWindow()

        {
            // Supplies the package's BaseWindow part to the base help-window setup.
            SetBaseWindow(fuiBaike.BaseWindow);
        }
        private void Init()
        {
            // List rows and config entries are paired by index. The config set must have at least
            // one entry per list child.
            var configs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishJurassicBaiKeConfig));
            if (RoomHelper.CurrentRoomType == ERoomType.Vip)
            {
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishJurassicBaiKeConfig).vip_rate;
                    // The icon field holds only a name. The FairyGUI URL comes from prefixing it
                    // with this game's package and component.
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_jurassic@JurassicBaiKe/" + (configs[i] as FishJurassicBaiKeConfig).icon;
                }
            }
            else if (RoomHelper.CurrentRoomType == ERoomType.Rich)
            {
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishJurassicBaiKeConfig).boss_rate;
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_jurassic@JurassicBaiKe/" + (configs[i] as FishJurassicBaiKeConfig).icon;
                }
            }
            else
            {
                // Any room type other than Vip or Rich, including new-player rooms, shows the
                // normal rate column.
                for (int i = 0; i < fuiBaike.help.list.numChildren; i++)
                {
                    fuiBaike.help.list.GetChildAt(i).text = (configs[i] as FishJurassicBaiKeConfig).nomal_rate;
                    fuiBaike.help.list.GetChildAt(i).icon = "ui://fish_jurassic@JurassicBaiKe/" + (configs[i] as FishJurassicBaiKeConfig).icon;
                }
            }
          
            // Limit row 130 belongs to this window. Its vip_1 to vip_6 values are abbreviated by
            // GoldHelper into the labels with the same names.
            var config = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 130);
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
            fuiBaike = FUIJurassicBaiKe.CreateInstance();
            fuiBaike.Name = "JurassicBaiKe";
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
