/*
 * A row of Icon, FishId, ArrType and name, keyed by a long Id, in an empty category tagged
 * "Fish_BNCF".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_BNCF")]
	public class FishBnLockConfigCategory : GameCategory<FishBnLockConfig>
	{
		
	}
	public class FishBnLockConfig: IGameConfig
	{
		public long Id { get; set; }
		public string Icon;
		public int FishId;
		public int ArrType;
		public string name;
	}
}
