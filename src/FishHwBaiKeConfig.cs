/*
 * Has the same columns as the other BaiKe rows, plus a newPlayer_rate string placed first, in an
 * empty category tagged "Fish_Hw".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Hw")]
	public class FishHwBaiKeConfigCategory : GameCategory<FishHwBaiKeConfig>
	{
		
	}
	public class FishHwBaiKeConfig: IGameConfig
	{
		public long Id { get; set; }
		public string newPlayer_rate;
		public string nomal_rate;
		public string vip_rate;
		public string boss_rate;
		public string icon;
	}
}
