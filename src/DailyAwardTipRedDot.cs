/*
 * Drives the daily award tips. The tip type list is taken once from the cached login query, and
 * each refresh raises one RefreshDailyAwardTip event for each type in it.
 */
using ETModel;

namespace ETHotfix
{
    [RedDot(RedDotType.DailyAwardTip)]
    public class DailyAwardTipRedDot: RedDotBase
    {
        public override void RequestRedDot()
        {

            // A non-null list means it is already loaded, so later requests replay the events from
            // the cached list.
            if (DailyAwardTipHelper.DailyAwardTip_List!=null)
            {
                Refresh();
                return;
            }
            
            RequestRedDotAsync().Coroutine();
        }

        private void Refresh()
        {
            foreach (EDailyAward_Type type in DailyAwardTipHelper.DailyAwardTip_List)
            {
                Game.EventSystem.Run(EventIdType.RefreshDailyAwardTip, type);
            }
        }

        private async ETVoid RequestRedDotAsync()
        {
            DailyAwardTipHelper.DailyAwardTip_List = UserInfoComponent.Instance.LoginQuery.DailyRewardTipInfo;
            Refresh();
        }
        
    }
}
