/*
 * Pairs coinNum with rate for each Id, in an empty category tagged "Fish_Common".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Common")]
	public class FishCoinConfigCategory : GameCategory<FishCoinConfig>
	{
		
	}
	public class FishCoinConfig: IGameConfig
	{
		public long Id { get; set; }
		public int coinNum;
		public int rate;
	}
}
