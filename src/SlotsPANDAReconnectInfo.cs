using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// A PANDA free game to take up again after a reconnect (SlotsPANDAHelper, FUIPANDAMainComponent.Reload).
    /// </summary>
    public class SlotsPANDAReconnectInfo
    {
        public long Bet { get; set; }
        public IList<int> Result { get; set; } = new List<int>();
        public long Gold { get; set; }
        public bool IsHavePlayTurnTable { get; set; }
        public bool IsHaveSelectTianCheng { get; set; }
        public int CurrentTotalCount { get; set; }
        public int UsedCount { get; set; }
    }
}
