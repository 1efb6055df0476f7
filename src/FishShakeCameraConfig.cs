/*
 * Holds the int arrays OffsetX and OffsetY for each Id, in an empty category tagged "Fish_Common".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Common")]
	public class FishShakeCameraConfigCategory : GameCategory<FishShakeCameraConfig>
	{
		
	}
	public class FishShakeCameraConfig: IGameConfig
	{
		public long Id { get; set; }
		public int[] OffsetX;
		public int[] OffsetY;
	}
}
