/*
 * Defines the ActivityTypeConfig row, with rank type, button name and control index, and its empty
 * ACategory subclass tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class ActivityTypeConfigCategory : ACategory<ActivityTypeConfig>
    {
    }

    public class ActivityTypeConfig: IConfig
    {
        public long Id { get; set; }
		public int rankType;
		public string buttonName;
		public int controlIndex;
    }
}
