/*
 * Plain data holders for computed game results, not protocol messages: CardInfo pairs a card type
 * with a multiplier, and SlotsFFFResult carries what Calculate produces.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    #region 处理数据(非协议)
    
    public class CardInfo
    {
        public E_FFF_CardType type;
        public int multiply;
    }

    public class SlotsFFFResult
    {
        public Dictionary<int, List<List<int>>> resultDic;
        public List<int> allResult;
        public List<int> ShiZhi;
        public List<int> GoldFa;
        public List<int> Fa_Guang;
        public int FreeGameCount;
        public List<int> finalResult;
    }
    #endregion
}
