/*
 * Defines the VipConfig row of exp, gold limits, relief gold, online award, VipGold, ServiceCharge
 * and IconKuang values, and its category tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class VipConfigCategory : ACategory<VipConfig>
    {
    }

    public class VipConfig: IConfig
    {
        public long Id { get; set; }
		public long exp;
		public long giveGoldLimit;
		public int reliefGold;
		public long keepGoldLimit;
		public long reliefGoldLimit;
		public long OnlineAward;
		public long VipGold;
		public int ServiceCharge;
		public int IconKuang;
    }
}
