/*
 * Holds one int array, Points, for each Id, in an empty category tagged "Fish_Common".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Common")]
	public class FishDragonLineConfigCategory : GameCategory<FishDragonLineConfig>
	{
		
	}
	public class FishDragonLineConfig: IGameConfig
	{
		public long Id { get; set; }
		public int[] Points;
	}
}
