/*
 * A row of Icon, FishId, ArrType and name, keyed by a long Id, in an empty category tagged
 * "Fish_LW".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_LW")]
	public class FishLwLockConfigCategory : GameCategory<FishLwLockConfig>
	{
		
	}
	public class FishLwLockConfig: IGameConfig
	{
		public long Id { get; set; }
		public string Icon;
		public int FishId;
		public int ArrType;
		public string name;
	}
}
