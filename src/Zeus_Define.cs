/*
 * Builds the Zeus bet config list from the table that matches the current room type:
 * ZeusYaFenRateConfig in normal rooms and ZeusNewPlayerYaFenRateConfig otherwise. Rows from both
 * tables are converted into the common Zeus_Configs shape, so Slots_ZeusHelper can index them the
 * same way.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class Zeus_Define
    {
        public static List<Zeus_Configs> GetConfigs()
        {
            // A new list is built on each call, keeping the order in which GetAll returns the
            // rows.
            List<Zeus_Configs> Configs = new List<Zeus_Configs>();
            if (RoomHelper.CurrentRoomType == ERoomType.Normal)
            {
                IGameConfig[] configs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(ZeusYaFenRateConfig));
                for (int i = 0; i < configs.Length; i++)
                {
                    Configs.Add(ToConfig(configs[i] as ZeusYaFenRateConfig));
                }
            }
            else
            {
                IGameConfig[] configs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(ZeusNewPlayerYaFenRateConfig));
                for (int i = 0; i < configs.Length; i++)
                {
                    Configs.Add(ToConfig(configs[i] as ZeusNewPlayerYaFenRateConfig));
                }

            }
            return Configs;
        }

        /// <summary>
        /// Normal-room rows have no level gate. UnLockLv is therefore 0, and FindMaxIndex never
        /// stops early on them.
        /// </summary>
        public static Zeus_Configs ToConfig(ZeusYaFenRateConfig config)
        {
            return new Zeus_Configs()
            {
                Id = config.Id,
                rate = config.rate,
                UnlockVipLv = config.UnlockVipLv,
                UnLockLv = 0,
                BindLimit = config.BindLimit
            };
        }

        /// <summary>
        /// New-player rows carry a level gate but no VIP or binding limit, so both of those are set
        /// to 0.
        /// </summary>
        public static Zeus_Configs ToConfig(ZeusNewPlayerYaFenRateConfig config)
        {
            return new Zeus_Configs()
            {
                Id = config.Id,
                rate = config.rate,
                UnLockLv = config.UnlockLv,
                UnlockVipLv = 0,
                BindLimit = 0
            };
        }
    }
}
