/*
 * Static helpers supply a fixed list of five base scores and turn each DFDCYaFenRateConfig entry
 * held by GameConfigComponent into a DFDC_Configs object. ToConfig copies Id, rate, UnlockVipLv
 * and BindLimit field by field.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class DFDC_DateCenter
    {
        /// <summary>
        /// Every call builds a new list, so a caller can change the returned values without
        /// affecting later calls.
        /// </summary>
        public static List<int> GetBaseScore()
        {
            List<int> Datas = new List<int>();
            Datas.Add(8);
            Datas.Add(18);
            Datas.Add(38);
            Datas.Add(68);
            Datas.Add(88);
            return Datas;
        }

        public static List<DFDC_Configs> GetConfigs()
        {
            List<DFDC_Configs> configs = new List<DFDC_Configs>();

            // The as cast yields null for an entry of any other type, and ToConfig reads its
            // argument's fields directly, so every entry returned here must be a
            // DFDCYaFenRateConfig.
            IGameConfig[] configlist = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(DFDCYaFenRateConfig));

            for (int i = 0; i < configlist.Length; i++)
            {
                configs.Add(ToConfig(configlist[i] as DFDCYaFenRateConfig));
            }

            return configs;
        }

        public static DFDC_Configs ToConfig(DFDCYaFenRateConfig config)
        {
            DFDC_Configs dfDcConfigs = new DFDC_Configs
            {
                Id = config.Id,
                rate = config.rate,

                UnlockVipLv = config.UnlockVipLv,
                BindLimit = config.BindLimit
            };
            return dfDcConfigs;
        }
    }

    /// <summary>
    /// Plain holder of the copied values; only Id is a property, the other three are public fields.
    /// </summary>
    public class DFDC_Configs
    {
        public long Id { get; set; }
        public int rate;
        public int UnlockVipLv;
        public int BindLimit;
    }
}
