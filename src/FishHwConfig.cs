/*
 * A fish row under "Fish_Hw" with the same 17 fields as FishConfig, isCanLock included, declared
 * in a different order. Since fields are matched by name, the order does not change which value
 * lands where.
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Hw")]
	public class FishHwConfigCategory : GameCategory<FishHwConfig>
	{
		
	}
	public class FishHwConfig: IGameConfig
	{
		public long Id { get; set; }
		public int rate;
		public string[] dieSound;
		public int depth;
		public int fishArrayType;
		public string classType;
		public string anim_name;
		public int isCanLock;
		public int NeedFlip;
		public int fishType;
		public int coinType;
		public int coinNum;
		public int coinShowType;
		public int dieBoomEffect;
		public int shakeCameraType;
		public int compose;
		public int effectType;
		public string name;
	}
}
