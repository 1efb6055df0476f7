/*
 * Defines the GoogleShopConfig row of gold, VIP experience, extra ratio and extra gold, an int
 * Price, a Point string and an int Extra, plus its category for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class GoogleShopConfigCategory : ACategory<GoogleShopConfig>
    {
    }

    public class GoogleShopConfig: IConfig
    {
        public long Id { get; set; }
		public long GoldNum;
		public int VipExp;
		public string ExtraRatio;
		public long ExtraGoldNum;
		public int Price;
		public string Point;
		public int Extra;
    }
}
