/*
 * Defines the AdjustOrderConfig row, with Point and Currency strings and an int Amount, and its
 * empty category class tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class AdjustOrderConfigCategory : ACategory<AdjustOrderConfig>
    {
    }

    public class AdjustOrderConfig: IConfig
    {
        public long Id { get; set; }
		public string Point;
		public string Currency;
		public int Amount;
    }
}
