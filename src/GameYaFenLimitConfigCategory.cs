/*
 * Defines the GameYaFenLimitConfig row, six long values vip_1 to vip_6, and its empty category
 * class tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class GameYaFenLimitConfigCategory : ACategory<GameYaFenLimitConfig>
    {
    }

    public class GameYaFenLimitConfig: IConfig
    {
        public long Id { get; set; }
		public long vip_1;
		public long vip_2;
		public long vip_3;
		public long vip_4;
		public long vip_5;
		public long vip_6;
    }
}
