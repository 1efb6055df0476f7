/*
 * The _IOS variant has the same fields as DisCountGiftBagConfig except that Price is a long, with
 * its own empty category class tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class DisCountGiftBagConfig_IOSCategory : ACategory<DisCountGiftBagConfig_IOS>
    {
    }

    public class DisCountGiftBagConfig_IOS: IConfig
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
