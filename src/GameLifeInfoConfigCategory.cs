/*
 * Defines the GameLifeInfoConfig row, a game name with LifeList, LiftWidthList and GoldFormat
 * arrays, and its empty category tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class GameLifeInfoConfigCategory : ACategory<GameLifeInfoConfig>
    {
    }

    public class GameLifeInfoConfig: IConfig
    {
        public long Id { get; set; }
		public string GameName;
		public string[] LifeList;
		public int[] LiftWidthList;
		public int[] GoldFormat;
    }
}
