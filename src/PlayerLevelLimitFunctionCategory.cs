/*
 * Defines the PlayerLevelLimitFunction row, an UnLockLv level per Id, and its category for
 * AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class PlayerLevelLimitFunctionCategory : ACategory<PlayerLevelLimitFunction>
    {
    }

    public class PlayerLevelLimitFunction: IConfig
    {
        public long Id { get; set; }
		public int UnLockLv;
    }
}
