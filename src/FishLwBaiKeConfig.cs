/*
 * Holds the nomal_rate, vip_rate, boss_rate and icon strings per long Id, in an empty category
 * tagged "Fish_LW".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_LW")]
	public class FishLwBaiKeConfigCategory : GameCategory<FishLwBaiKeConfig>
	{
		
	}
	public class FishLwBaiKeConfig: IGameConfig
	{
		public long Id { get; set; }
		public string nomal_rate;
		public string vip_rate;
		public string boss_rate;
		public string icon;
	}
}
