/*
 * Defines the PlayerLevelConfig row, an int exp per Id, and its category for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class PlayerLevelConfigCategory : ACategory<PlayerLevelConfig>
    {
    }

    public class PlayerLevelConfig: IConfig
    {
        public long Id { get; set; }
		public int exp;
    }
}
