/*
 * Holds two point strings, Points_1 and Points_2, for each Id, under "Fish_Common".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Common")]
	public class FishDynamicLockPointsConfigCategory : GameCategory<FishDynamicLockPointsConfig>
	{
		
	}
	public class FishDynamicLockPointsConfig: IGameConfig
	{
		public long Id { get; set; }
		public string Points_1;
		public string Points_2;
	}
}
