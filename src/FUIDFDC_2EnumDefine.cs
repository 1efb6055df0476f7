/*
 * Holds static symbol lookup tables and builds one bet config list for the current room.
 * GetConfigs reads the new-player table when the room type is Newbie and the normal table
 * otherwise. Each ToConfig overload maps its row into the shared DFDC_2Configs shape and zeroes
 * the fields its table lacks.
 */
using System.Collections.Generic;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    public class DFDC_2EnumDefine
    {
        //符号和倍数对应表
        public static Dictionary<int, int> Symbol_Dic = new Dictionary<int, int>()
        {
            { 1, 8 },
            { 2, 18 },
            { 3, 38 },
            { 4, 68 },
            { 5, 88 },
        };
        //选择不同符号对应选择灯号
        public static Dictionary<int, List<int>> SymbolLight_Dic = new Dictionary<int, List<int>>()
        {
            { 1, new List<int>() },
            { 2, new List<int>() { 3 } },
            { 3, new List<int>() { 2, 3 } },
            { 4, new List<int>() { 1,2,3 } },
            { 5, new List<int>() { 0, 1,2,3 } },
        };
        public static List<DFDC_2Configs> GetConfigs()
        {
            List<DFDC_2Configs> configs = new List<DFDC_2Configs>();
            if (RoomHelper.CurrentRoomType == E_Game_RoomType.Newbie)
            {
                var allConfigs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(DFDC_2NewPlayerYaFenRateConfig)) as IGameConfig[];
                // Rows are added in the order GetAll returns them.
                for (int i = 0; i < allConfigs.Length; i++)
                {
                    configs.Add(ToConfig(allConfigs[i] as DFDC_2NewPlayerYaFenRateConfig));
                }
            }
            else
            {
                var allConfigs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(DFDC_2YaFenRateConfig)) as IGameConfig[];
                for (int i = 0; i < allConfigs.Length; i++)
                {
                    configs.Add(ToConfig(allConfigs[i] as DFDC_2YaFenRateConfig));
                }
            }
            return configs;
        }
        public static DFDC_2Configs ToConfig(DFDC_2YaFenRateConfig config)
        {
            return new DFDC_2Configs()
            {
                Id = config.Id,
                symbol = config.symbol,
                rate = config.rate,
                UnLockLv = 0,
                UnlockVipLv = config.UnlockVipLv,
                yafen = config.yafen,
                BindLimit = config.BindLimit
            };
        }
        public static DFDC_2Configs ToConfig(DFDC_2NewPlayerYaFenRateConfig config)
        {
            return new DFDC_2Configs()
            {
                Id = config.Id,
                symbol = config.symbol,
                rate = config.rate,
                UnLockLv = config.UnlockLv,
                UnlockVipLv = 0,
                yafen = config.yafen,
                BindLimit = 0
            };
        }
    }
    /// <summary>
    /// Common config shape that callers read no matter which table a row came from.
    /// </summary>
    public class DFDC_2Configs
    {
        public long Id { get; set; }
        public int symbol;
        public int rate;
        public int UnLockLv;
        public int UnlockVipLv;
        public int BindLimit;
        public long yafen;
    }
}
