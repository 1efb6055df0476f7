using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// RankGameList rows, each holding a single GameName string.
    /// </summary>
    [Config((int)AppType.ClientH)]
    public class RankGameListConfigCategory : ACategory<RankGameListConfig>
    {
    }

    public class RankGameListConfig: IConfig
    {
        public long Id { get; set; }
		public string GameName;
    }
}
