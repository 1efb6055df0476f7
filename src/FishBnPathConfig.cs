/*
 * A path row under "Fish_BNCF": a path string with an int speed, a float duration and an int
 * directionType.
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_BNCF")]
	public class FishBnPathConfigCategory : GameCategory<FishBnPathConfig>
	{
		
	}
	public class FishBnPathConfig: IGameConfig
	{
		public long Id { get; set; }
		public string path;
		public int speed;
		public float duration;
		public int directionType;
	}
}
