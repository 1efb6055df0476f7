/*
 * The _IOS variant of GiftBagConfig has the same fields but a long Price and Price_Before, plus
 * its own empty category tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class GiftBagConfig_IOSCategory : ACategory<GiftBagConfig_IOS>
    {
    }

    public class GiftBagConfig_IOS: IConfig
    {
        public long Id { get; set; }
		public long BeforeGoldNum;
		public long NowGoldNum;
		public string Ratio;
		public long Price;
		public long Price_Before;
		public string Point;
    }
}
