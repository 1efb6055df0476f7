/*
 * A path row under "Fish_Jurassic": a path string, an int speed, a float duration and an int
 * directionType for each Id.
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Jurassic")]
	public class FishJurassicPathConfigCategory : GameCategory<FishJurassicPathConfig>
	{
		
	}
	public class FishJurassicPathConfig: IGameConfig
	{
		public long Id { get; set; }
		public string path;
		public int speed;
		public float duration;
		public int directionType;
	}
}
