/*
 * Has the same fields as FishCannonRateInfo, with its own empty category, also tagged
 * "Fish_Common".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Common")]
	public class FishCannonVipRateInfoCategory : GameCategory<FishCannonVipRateInfo>
	{
		
	}
	public class FishCannonVipRateInfo: IGameConfig
	{
		public long Id { get; set; }
		public int cannonScore;
		public int cannonId;
		public int cannonId_lw;
		public int UnlockVipLv;
		public int BindLimit;
	}
}
