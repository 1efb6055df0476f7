/*
 * Loads every MahjongYaFenRateConfig entry from GameConfigComponent and copies each into a
 * Mahjong_Configs object, keeping the order GetAll returns. A new list is built on each call, so
 * changing it leaves the config data untouched.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class Mahjong_Define
    {
        public static List<Mahjong_Configs> GetConfigs()
        {
            List<Mahjong_Configs> configs = new List<Mahjong_Configs>();
            IGameConfig[] Config_YaFenRates = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(MahjongYaFenRateConfig));
            for (int i = 0; i < Config_YaFenRates.Length; i++)
            {
                configs.Add(ToConfig(Config_YaFenRates[i] as MahjongYaFenRateConfig));
            }
            return configs;
        }

        /// <summary>
        /// Copies Id, rate, UnlockVipLv and BindLimit field by field.
        /// </summary>
        public static Mahjong_Configs ToConfig(MahjongYaFenRateConfig config)
        {
            return new Mahjong_Configs()
            {
                Id = config.Id,
                rate = config.rate,
                UnlockVipLv = config.UnlockVipLv,
                BindLimit = config.BindLimit
            };
        }
    }

    /// <summary>
    /// Plain data holder with one row per bet-rate config: the rate, the unlock VIP level and the
    /// bind limit.
    /// </summary>
    public class Mahjong_Configs
    {
        public long Id { get; set; }

        public int rate;
        public int UnlockVipLv;
        public int BindLimit;

        public Mahjong_Configs()
        {
            
        }
    }
}
