/*
 * The _EN variant has the same fields as DisCountGiftBagConfig except that Price is a long, with
 * its own empty category tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class DisCountGiftBagConfig_ENCategory : ACategory<DisCountGiftBagConfig_EN>
    {
    }

    public class DisCountGiftBagConfig_EN: IConfig
    {
        public long Id { get; set; }
		public long BaseGoldNum;
		public long BoxGoldMin;
		public long BoxGoldMax;
		public long[] BoxGoldList;
		public long Price;
		public long vipExp;
		public string Point_1;
		public string Point_2;
    }
}
