/*
 * Fills the career section of the other-player window. It uses a virtual tab list with one tab per
 * game and a virtual item list with that game's numbers. SetTabData stores records per game id and
 * selects the first game. A tab change reaches SetItemData through FUIItem_CareerTabComponent.
 * Item rows take their titles, widths and number formats from GameLifeInfoConfig for the current
 * game.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class OtherPlayerGameLifeComponentAwakeSystem : AwakeSystem<OtherPlayerGameLifeComponent>
    {
        public override void Awake(OtherPlayerGameLifeComponent self)
        {
            self.Awake();
        }
    }

    public class OtherPlayerGameLifeComponent : Component
    {
        private FUIOtherPlayer main;

        /// <summary>
        /// Name of the tab last selected. Clicks on that tab are ignored, so the same game is not
        /// reloaded.
        /// </summary>
        private string SelectedObject;

        private List<GameRecord> records;

        private Dictionary<int, List<long>> record_Dic;

        private int currentGameId = 0;

        public void Awake()
        {
            main = GetParent<FUIOtherPlayer>();

            main.CareerTabList.SetVirtual();
            main.CareerTabList.itemRenderer = RenderViewForTab;

            main.CareerItemList.SetVirtual();
            main.CareerItemList.itemRenderer = RenderViewForItem;

            main.CareerTabList.onClickItem.Add((context) =>
            {
                // For a newly clicked tab, dispatching onChanged on the clicked object runs that
                // tab component's handler, which calls SetItemData with its game id.
                if (SelectedObject != (context.data as GButton).name)
                {
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    (context.data as GObject).DispatchEvent("onChanged");
                    SelectedObject = (context.data as GButton).name;
                }
            });

            records = new List<GameRecord>();
            record_Dic = new Dictionary<int, List<long>>();
        }

        /// <summary>
        /// Needs at least one record, because it selects index 0. A repeated game id keeps the
        /// later record list, and entries from earlier calls stay in record_Dic.
        /// </summary>
        public void SetTabData(List<GameRecord> records)
        {
            this.records = records;
            for (int i = 0; i < records.Count; i++)
            {
                record_Dic[records[i].GameId] = records[i].Records;
            }
            main.CareerTabList.numItems = records.Count;
            main.CareerTabList.selectedIndex = 0;
            SelectedObject = main.CareerTabList.GetChildAt(0).name;
            SetItemData(records[0].GameId);
        }

        public void SetItemData(int gameId)
        {
            currentGameId = gameId;
            // gameId must be a key added by SetTabData. Setting numItems makes the virtual list
            // render rows for the new game.
            main.CareerItemList.numItems = record_Dic[gameId].Count;
        }

        private void RenderViewForTab(int index, GObject obj)
        {
            FUIItem_CareerTabComponent.GetFromPool(obj, this).SetData(records[index].GameId, false);
        }


        private void RenderViewForItem(int index, GObject obj)
        {
            // Row i takes entry i of the record list and entry i of the config's LifeList,
            // LiftWidthList and GoldFormat arrays. Each of those arrays therefore needs at least
            // as many entries as the game has records.
            FUIItem_CareerComponent.GetFromPool(obj, this).SetData(GetConfigName(currentGameId)[index], record_Dic[currentGameId][index],
                GetConfigWidth(currentGameId)[index],GetConfigGoldFormat(currentGameId)[index]);
        }

        private string[] GetConfigName(int gameId)
        {
            return (Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameLifeInfoConfig), gameId) as GameLifeInfoConfig)
                .LifeList;
        }

        private int[] GetConfigWidth(int gameId)
        {
            return (Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameLifeInfoConfig), gameId) as GameLifeInfoConfig)
                .LiftWidthList;
        }

        private int[] GetConfigGoldFormat(int gameId)
        {
            return (Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameLifeInfoConfig), gameId) as GameLifeInfoConfig)
                .GoldFormat;
        }
        
        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            // The item pools are static per item type, and they are emptied here after the
            // component itself.
            ItemPoolComponent<FUIItem_CareerTabComponent>.DisposePool();
            ItemPoolComponent<FUIItem_CareerComponent>.DisposePool();
        }
    }
}
