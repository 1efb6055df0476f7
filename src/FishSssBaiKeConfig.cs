/*
 * Holds the rate and icon strings for each Id, in an empty category tagged "Fish_SSS".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_SSS")]
	public class FishSssBaiKeConfigCategory : GameCategory<FishSssBaiKeConfig>
	{
		
	}
	public class FishSssBaiKeConfig: IGameConfig
	{
		public long Id { get; set; }
		public string rate;
		public string icon;
	}
}
