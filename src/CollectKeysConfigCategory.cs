/*
 * Defines the CollectKeysConfig row, an Id and a Gold amount, and its empty category class tagged
 * for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class CollectKeysConfigCategory : ACategory<CollectKeysConfig>
    {
    }

    public class CollectKeysConfig: IConfig
    {
        public long Id { get; set; }
		public long Gold;
    }
}
