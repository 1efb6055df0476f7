/*
 * Fills the week's-top-record sub-panel and refreshes rank states when a broadcast event arrives.
 * Awake takes the existing view and borrows a pooled player item for its player slot. SetData sets
 * the state controller to 1 when there is no record. Otherwise it sets it to 0 and fills the
 * player, the relative time, the cannon image, the won gold and the share text. Dispose disposes
 * the borrowed player item.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class GoldenWealth_WeekMostComponentAwakeSystem : AwakeSystem<GoldenWealth_WeekMostComponent, FUIGoldenWealth_WeekMost>
    {
        public override void Awake(GoldenWealth_WeekMostComponent self, FUIGoldenWealth_WeekMost a)
        {
            self.Awake(a);
        }
    }
    public class GoldenWealth_WeekMostComponent: Component
    {
        private FUIGoldenWealth_WeekMost WeekMost;
        private FUICommonPlayerItemComponent playerItem;

        public void Awake(FUIGoldenWealth_WeekMost weekMost)
        {
            WeekMost = weekMost;

            playerItem = FUICommonPlayerItemComponent.GetFromPool(WeekMost.PlayerItem.self,this);
        }
        
        /// <summary>
        /// When isNull is true, info is never read.
        /// </summary>
        public void SetData(M_GoldenWealth_Item info,bool isNull)
        {
            if (isNull)
            {
                WeekMost.state.selectedIndex = 1;
                return;
            }

            WeekMost.state.selectedIndex = 0;
            playerItem.SetCommonPlayerInfo_Rank(info.Player);
            WeekMost.Time.text = GoldenWealthHelper.GetTime(info.TimeStamp);
            WeekMost.cannon.url = GoldenWealthHelper.GetCannonType(info.JPType);
            GoldHelper.SetGold(WeekMost.Gold,info.WinScore);
            WeekMost.ratio.text = GoldenWealthHelper.GetRatio(info.GoldenWealthCount);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            playerItem.Dispose();
            playerItem = null;
        }

    }
    /// <summary>
    /// Acts only in game-entity scenes and patches only the regular, non-activity rank list; a
    /// missing main component is skipped.
    /// </summary>
    [Event("RefreshAnonymPlayerRankState")]
    public class RefreshAnonymPlayerRankState_GoldenWealthEvent : AEvent<M_Role_Base_Info>
    {
        public override void Run(M_Role_Base_Info info)
        {
            if (Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene)
            {
                Game.Scene.GetComponent<FUIGoldenWealthMainComponent>()?.GoldenWealthComponent.RefreshRankList(info,false);
            }
        }
    }
}
