/*
 * Reads every PigBankYaFenRateConfig from the game config component and copies its Id, rate, VIP
 * unlock level and bind limit into plain PigBank_Configs objects, in the order GetAll returns
 * them.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class PigBankEnumDefine
    {
        public static List<PigBank_Configs> GetConfigs()
        {
            List<PigBank_Configs> configs = new List<PigBank_Configs>();
            var value = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof (PigBankYaFenRateConfig));
            for (int i = 0; i < value.Length; i++)
            {
                // The cast throws if GetAll yields an object of any other type.
                configs.Add(ToConfig((PigBankYaFenRateConfig) value[i]));
            }

            return configs;
        }

        public static PigBank_Configs ToConfig(PigBankYaFenRateConfig config)
        {
            return new PigBank_Configs()
            {
                Id = config.Id,
                rate = config.rate,
                UnlockVipLv = config.UnlockVipLv,
                BindLimit = config.BindLimit,
            };
        }
    }

    /// <summary>
    /// A plain data holder: the int fields are copied values, so editing one does not change the
    /// source config.
    /// </summary>
    public class PigBank_Configs
    {
        public long Id { get; set; }
        public int rate;
        public int UnlockVipLv;
        public int BindLimit;
    }
}
