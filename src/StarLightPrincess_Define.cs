/*
 * Builds the list of bet options by converting every bet-rate config entry, in the order the
 * config component returns them.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class StarLightPrincess_Define
    {
        public static List<StarLightPrincess_Configs> GetConfigs()
        {
            List<StarLightPrincess_Configs> list = new List<StarLightPrincess_Configs>();
            // A new list and new option objects are built on every call, so callers can change
            // them without touching the config entries.
            IGameConfig[] temp1 = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(StarLightPrincessYaFenRateConfig));
            for (int i = 0; i < temp1.Length; i++)
            {
                list.Add(ToConfig(temp1[i] as StarLightPrincessYaFenRateConfig));
            }

            return list;
        }

        public static StarLightPrincess_Configs ToConfig(StarLightPrincessYaFenRateConfig config)
        {
            // UnLockLv is always 0 here rather than taken from the config; the other fields are
            // copied across.
            StarLightPrincess_Configs temp1 = new StarLightPrincess_Configs()
            {
                Id = config.Id,
                rate = config.rate,
                UnlockVipLv = config.UnlockVipLv,
                UnLockLv = 0,
                BindLimit = config.BindLimit
            };
            return temp1;
        }

    }
}
