/*
 * A path row under "Fish_Hw"; unlike the Bn, Jurassic and Lw path tables, it also carries an int
 * length.
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Hw")]
	public class FishHwPathConfigCategory : GameCategory<FishHwPathConfig>
	{
		
	}
	public class FishHwPathConfig: IGameConfig
	{
		public long Id { get; set; }
		public string path;
		public int speed;
		public float duration;
		public int length;
		public int directionType;
	}
}
