/*
 * Defines the DisCountGiftBagConfig row of gold amounts, a box gold range and list, an int Price,
 * vipExp and two Point strings, plus its category for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class DisCountGiftBagConfigCategory : ACategory<DisCountGiftBagConfig>
    {
    }

    public class DisCountGiftBagConfig: IConfig
    {
        public long Id { get; set; }
		public long BaseGoldNum;
		public long BoxGoldMin;
		public long BoxGoldMax;
		public long[] BoxGoldList;
		public int Price;
		public long vipExp;
		public string Point_1;
		public string Point_2;
    }
}
