/*
 * Defines the MonthlyCardConfig row of gold, daily gold, relief count, MiniGold and VipExp, and
 * its empty category tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class MonthlyCardConfigCategory : ACategory<MonthlyCardConfig>
    {
    }

    public class MonthlyCardConfig: IConfig
    {
        public long Id { get; set; }
		public long Gold;
		public long Gold_Daily;
		public int ReliefTimes;
		public long MiniGold;
		public long VipExp;
    }
}
