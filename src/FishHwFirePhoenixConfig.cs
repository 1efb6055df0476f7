/*
 * Holds one countArray string for each Id, in an empty category tagged "Fish_Hw".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Hw")]
	public class FishHwFirePhoenixConfigCategory : GameCategory<FishHwFirePhoenixConfig>
	{
		
	}
	public class FishHwFirePhoenixConfig: IGameConfig
	{
		public long Id { get; set; }
		public string countArray;
	}
}
