/*
 * Level helpers built on the PlayerLevelConfig table, where each row's Id is a level and exp is
 * the experience needed for it. Level lookups scan the rows from last to first and return the
 * first row whose exp does not exceed the given experience. The default is level 1. Progress is
 * the share of the way from the current level's exp to the next level's exp. PlayerLvUp either
 * applies rewards silently for new players outside rooms, or queues the level-up window.
 */
namespace ETHotfix
{
    public static class LvUpHelper
    {
        public static void PlayerLvUp(params object[] obj)
        {
            // The level check reads current experience before these rewards are applied.
            if (GetPlayerLv() <= GetLimitLv(EPlayerLevelLimitFunction.NewPlayer) && (int) RoomHelper.CurrentRoomType == 0)
            {
                M_Rewards rewardsInfo = obj[0] as M_Rewards;
                for (int i = 0; i < rewardsInfo.Rewards.Count; i++)
                {
                    switch (rewardsInfo.Rewards[i].Type)
                    {
                        case EGoodType.EGold:
                            // Same rule as the window's OnHide: gold adds DiffValue, level uses
                            // FinalValue.
                            UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Gold, rewardsInfo.Rewards[i].DiffValue, false);
                            break;
                        case EGoodType.ELvExp:
                            UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Lv, rewardsInfo.Rewards[i].FinalValue, false);
                            break;
                    }
                }
                Game.EventSystem.Run("NoviceGuide_LvUp");
            }
            else
            {
                // Otherwise the reward data goes to the level-up window, which applies the rewards
                // when it closes.
                Game.Scene.GetComponent<FUILvUpComponent>().ShowInQueue(obj);
            }
        }
        /// <summary>
        /// 获取玩家等级
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public static int GetPlayerLv(double exp)
        {
            var lvData = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(PlayerLevelConfig));
            int lv = 1;
            //从后面经验依次对比，一样大则则获得等级 
            for (int i = lvData.Length - 1; i >= 0; i--)
            {
                if((lvData[i] as PlayerLevelConfig).exp <= exp)
                {
                    lv = (int)lvData[i].Id;
                    break;
                }
            }
            return lv;
        }

        /// <summary>
        /// 获取功能解锁等级
        /// </summary>
        public static int GetLimitLv(EPlayerLevelLimitFunction type)
        {
            return (Game.Scene.GetComponent<ConfigComponent>().Get(typeof(PlayerLevelLimitFunction), (int) type) as
                PlayerLevelLimitFunction).UnLockLv;
        }

        public static PlayerLevelConfig GetLvConfig(int lv)
        {
            return Game.Scene.GetComponent<ConfigComponent>().Get(typeof(PlayerLevelConfig), lv) as PlayerLevelConfig;
        }

        public static int GetPlayerLv()
        {
            var lvData = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(PlayerLevelConfig));
            int lv = 1;
            //从后面经验依次对比，一样大则则获得等级 
            for (int i = lvData.Length - 1; i >= 0; i--)
            {
                if ((lvData[i] as PlayerLevelConfig).exp <= UserInfoComponent.Instance.UserInfo.Exp)
                {
                    lv = (int)lvData[i].Id;
                    break;
                }
            }

            return lv;
        }
        public static int GetMaxLv()
        {
            var lvData = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(PlayerLevelConfig));
            // Takes the Id of the last row, so the table order decides the maximum level.
            return (int) lvData[lvData.Length - 1].Id;
        }

        public static double GetLvProgress()
        {
            var curData = GetLvConfig(GetPlayerLv()).exp;
            int temp = GetNextLvExp() - curData;
            // Computed in integers and converted afterwards; for example current 100, next 250 and
            // exp 180 give 80 * 100 / 150 = 53.
            return ((int) UserInfoComponent.Instance.UserInfo.Exp - curData) * 100 / temp;//分离计算
        }

        public static double GetLvProgress(double exp)
        {
            var curData = GetLvConfig(GetPlayerLv(exp)).exp;
            int temp = GetNextLvExp(exp) - curData;
            // Computed in doubles, so the same numbers give 53.33.
            return (exp - curData) * 100d / temp;
        }
        public static int GetNextLvExp(double exp)
        {
            return GetLvConfig(GetPlayerLv(exp) + 1).exp;
        }

        public static int GetNextLvExp()
        {
            return GetLvConfig(GetPlayerLv() + 1).exp;
        }
    }
}
