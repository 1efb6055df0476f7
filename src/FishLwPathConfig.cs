/*
 * A path row under "Fish_LW": a path string with an int speed, a float duration and an int
 * directionType.
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_LW")]
	public class FishLwPathConfigCategory : GameCategory<FishLwPathConfig>
	{
		
	}
	public class FishLwPathConfig: IGameConfig
	{
		public long Id { get; set; }
		public string path;
		public int speed;
		public float duration;
		public int directionType;
	}
}
