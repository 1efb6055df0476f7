/*
 * Defines the SevenSignInConfig row, one AwardContent string per Id, and its category for
 * AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class SevenSignInConfigCategory : ACategory<SevenSignInConfig>
    {
    }

    public class SevenSignInConfig: IConfig
    {
        public long Id { get; set; }
		public string AwardContent;
    }
}
