/*
 * Builds the list of bet-rate configs, choosing the source table by room type. Free rooms read the
 * new-player rate table and all others the regular rate table, and a ToConfig overload maps each
 * entry into the shared FFF_Configs shape.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class FFFEnumDefine
    {
        public static List<FFF_Configs> GetConfigs()
        {
            List<FFF_Configs> configs = new List<FFF_Configs>();

            // A new list is built on every call, in the order GetAll returns entries; an entry of
            // another type becomes null through as, and ToConfig then throws on it.
            if (RoomHelper.CurrentRoomType == E_RoomType.Free)
            {
                IGameConfig[] gameConfigs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FFFNewPlayerYaFenRateConfig));
                for (int i = 0; i < gameConfigs.Length; i++)
                {
                    configs.Add(ToConfig(gameConfigs[i] as FFFNewPlayerYaFenRateConfig));
                }       
            }
            else
            {
                 IGameConfig[] gameConfigs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FFFYaFenRateConfig));
                for (int i = 0; i < gameConfigs.Length; i++)
                {
                    configs.Add(ToConfig(gameConfigs[i] as FFFYaFenRateConfig));
                }               
            }
            return configs;
        }

        /// <summary>
        /// The new-player table carries only an unlock level, so the VIP level and bind limit are
        /// set to 0.
        /// </summary>
        public static FFF_Configs ToConfig(FFFNewPlayerYaFenRateConfig config)
        {
            return new FFF_Configs
            {
                Id = config.Id,
                rate = config.rate,
                UnLockLv = config.Unlocklv,
                UnlockVipLv = 0,
                BindLimit = 0,
            };
        }
        
        /// <summary>
        /// The regular table carries VIP level and bind limit instead, so the unlock level is 0
        /// here.
        /// </summary>
        public static FFF_Configs ToConfig(FFFYaFenRateConfig config)
        {
            return new FFF_Configs
            {
                Id = config.Id,
                rate = config.rate,
                UnLockLv = 0,
                UnlockVipLv = config.UnlockVipLv,
                BindLimit = config.BindLimit,
            };
        }
    }

    public class FFF_Configs
    {
        public long Id { get; set; }
        
        public int rate;
        public int UnLockLv;
        public int UnlockVipLv;
        public int BindLimit;
    }
}
