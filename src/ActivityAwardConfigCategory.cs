/*
 * Defines the ActivityAwardConfig row, an Id plus an award value, and an empty ACategory subclass
 * over it tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class ActivityAwardConfigCategory : ACategory<ActivityAwardConfig>
    {
    }

    public class ActivityAwardConfig: IConfig
    {
        public long Id { get; set; }
		public long award;
    }
}
