/*
 * Routes the framework's awake event for FUIGoldenWealth, with its GObject, into its Awake method.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGoldenWealthAwakeSystem : AwakeSystem<FUIGoldenWealth,FairyGUI.GObject>
	{
		public override void Awake(FUIGoldenWealth self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
}
