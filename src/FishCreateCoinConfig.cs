/*
 * A row with an int Time and the OffsetX and OffsetY string arrays, under "Fish_Common".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Common")]
	public class FishCreateCoinConfigCategory : GameCategory<FishCreateCoinConfig>
	{
		
	}
	public class FishCreateCoinConfig: IGameConfig
	{
		public long Id { get; set; }
		public int Time;
		public string[] OffsetX;
		public string[] OffsetY;
	}
}
