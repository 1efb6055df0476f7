/*
 * Holds the cannonBarrel and cannonBarrelLock strings per Id, in the FishCannonInfoCategory tagged
 * "Fish_Common".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Common")]
	public class FishCannonInfoCategory : GameCategory<FishCannonInfo>
	{
		
	}
	public class FishCannonInfo: IGameConfig
	{
		public long Id { get; set; }
		public string cannonBarrel;
		public string cannonBarrelLock;
	}
}
