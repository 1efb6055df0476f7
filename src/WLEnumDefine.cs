/*
 * Builds the WL bet-rate list from one of two config tables, chosen by room type: trial rooms use
 * the new-player table, other rooms the normal table. Each row is mapped to WL_Configs in GetAll
 * order. New-player rows only carry a level unlock, while normal rows carry VIP and bind limits.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class WLEnumDefine
    {
        public static List<WL_Configs> GetConfigs()
        {
            List<WL_Configs> list = new List<WL_Configs>();

            //下注比例 默认为0
            if (RoomHelper.CurrentRoomType == RoomType.TrialRoom)
            {
                var wLConfigs =  Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(WLNewPlayerYaFenRateConfig));
                for (int i = 0; i < wLConfigs.Length; i++)
                {
                    // The cast is to the table's own type, so every row maps through the matching
                    // ToConfig.
                    list.Add(ToConfig(wLConfigs[i] as WLNewPlayerYaFenRateConfig));
                }
            }
            else
            {
                var wLConfigs =  Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(WLYaFenRateConfig));
                for (int i = 0; i < wLConfigs.Length; i++)
                {
                    list.Add(ToConfig(wLConfigs[i] as WLYaFenRateConfig));
                }
            }

            return list;
        }

        /// <summary>
        /// New-player rows set no VIP or bind requirement; both fields are left at zero.
        /// </summary>
        public static WL_Configs ToConfig(WLNewPlayerYaFenRateConfig config)
        {
            WL_Configs wLConfigs = new WL_Configs()
            {
                Id = config.Id,
                rate = config.rate,
                UnLockLv = config.Unlocklv,
                UnlockVipLv = 0,
                BindLimit = 0
            };
            return wLConfigs;
        }


        /// <summary>
        /// Normal rows set no level requirement; UnLockLv stays zero.
        /// </summary>
        public static WL_Configs ToConfig(WLYaFenRateConfig config)
        {
            WL_Configs wLConfigs = new WL_Configs()
            {
                Id = config.Id,
                rate = config.rate,
                UnLockLv = 0,
                UnlockVipLv = config.UnlockVipLv,
                BindLimit = config.BindLimit
            };
            return wLConfigs;
        }
    }


    public class WL_Configs
    {
        public long Id { get; set; }

        public int rate;

        public int UnLockLv;

        public int UnlockVipLv;

        public int BindLimit;
    }
}
