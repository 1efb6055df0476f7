/*
 * Converts every SweetBonanzaYaFenRateConfig from the game config component into a
 * SweetBonanza_Configs entry, in the order GetAll returns them. Id, rate, UnlockVipLv and
 * BindLimit are copied, and UnLockLv is always 0.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class SweetBonanza_Define
    {
        public static List<SweetBonanza_Configs> GetConfigs()
        {
            List<SweetBonanza_Configs> CarTypes = new List<SweetBonanza_Configs>();
            IGameConfig[] configs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(
                typeof(SweetBonanzaYaFenRateConfig));
            for (int i = 0; i < configs.Length; i++)
            {
                // The `as` cast yields null for a config of another type, and ToConfig would then
                // fail reading its fields.
                CarTypes.Add(ToConfig(configs[i] as SweetBonanzaYaFenRateConfig));
            }
            return CarTypes;
        }

        public static SweetBonanza_Configs ToConfig(SweetBonanzaYaFenRateConfig config)
        {
            return new SweetBonanza_Configs()
            {
                Id = config.Id,
                rate = config.rate,
                UnlockVipLv = config.UnlockVipLv,
                UnLockLv = 0,
                BindLimit = config.BindLimit,
            };
        }
    }
    public class SweetBonanza_Configs
    {
        public long Id { get; set; }
        
        public int rate;

        public int UnlockVipLv;

        public int UnLockLv;

        public int BindLimit;
    }
}
