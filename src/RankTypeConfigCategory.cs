using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// RankType rows. Every column except buttonName is an int.
    /// </summary>
    [Config((int)AppType.ClientH)]
    public class RankTypeConfigCategory : ACategory<RankTypeConfig>
    {
    }

    public class RankTypeConfig: IConfig
    {
        public long Id { get; set; }
		public int controlId;
		public string buttonName;
		public int acitiveRank;
		public int otherWeek;
    }
}
