/*
 * Reads every GatotYaFenRateConfig entry from the game config component and turns each one into a
 * Gatot_Configs object, in the order GetAll returns them.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class Gatot_Define
    {
        public static List<Gatot_Configs> GetConfigs()
        {
            List<Gatot_Configs> configs = new List<Gatot_Configs>();
            IGameConfig[] configs1 = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(GatotYaFenRateConfig));

            for(int i = 0; i < configs1.Length; i++)
            {
                // Each entry is cast with as, so ToConfig gets null for any entry of another type.
                configs.Add(ToConfig(configs1[i] as GatotYaFenRateConfig));
            }
            return configs;
        }

        public static Gatot_Configs ToConfig(GatotYaFenRateConfig config)
        {
            // Id, rate, UnlockVipLv and BindLimit are copied over, and UnLockLv is always set to
            // 0.
            return new Gatot_Configs() {
                Id =  config.Id,
                rate = config.rate,
                UnlockVipLv = config.UnlockVipLv,
                UnLockLv = 0,
                BindLimit = config.BindLimit,
            };
        }
    }

    public class Gatot_Configs
    {
        public long Id { get; set; }
        public int rate;
        public int UnlockVipLv;
        public int UnLockLv;
        public int BindLimit;
    }
}
