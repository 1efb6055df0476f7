/*
 * Passes the GObject given at creation to the Awake method of FUISweetBonanza_Bg.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISweetBonanza_BgAwakeSystem : AwakeSystem<FUISweetBonanza_Bg, GObject>
	{
		public override void Awake(FUISweetBonanza_Bg self, GObject go)
		{
			self.Awake(go);
		}
	}
}
