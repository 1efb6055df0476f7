/*
 * Holds one countArray string for each Id; its category is tagged "Fish_Common", not
 * "Fish_Jurassic".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Common")]
	public class FishJurassicGhostShipConfigCategory : GameCategory<FishJurassicGhostShipConfig>
	{
		
	}
	public class FishJurassicGhostShipConfig: IGameConfig
	{
		public long Id { get; set; }
		public string countArray;
	}
}
