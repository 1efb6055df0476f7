/*
 * The _IOS variant of GoogleShopConfig has the same fields except that Price is a long, with its
 * own empty category tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class GoogleShopConfig_IOSCategory : ACategory<GoogleShopConfig_IOS>
    {
    }

    public class GoogleShopConfig_IOS: IConfig
    {
        public long Id { get; set; }
		public long GoldNum;
		public int VipExp;
		public string ExtraRatio;
		public long ExtraGoldNum;
		public long Price;
		public string Point;
		public int Extra;
    }
}
