/*
 * Defines the GiftBagConfig row of before and now gold amounts, a Ratio string, int current and
 * earlier prices and a Point string, plus its category for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class GiftBagConfigCategory : ACategory<GiftBagConfig>
    {
    }

    public class GiftBagConfig: IConfig
    {
        public long Id { get; set; }
		public long BeforeGoldNum;
		public long NowGoldNum;
		public string Ratio;
		public int Price;
		public int Price_Before;
		public string Point;
    }
}
