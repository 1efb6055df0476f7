/*
 * Forwards the framework's awake event to FUIGatotMainComponent's own Awake method.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGatotMainComponentAwakeSystem : AwakeSystem<FUIGatotMainComponent>
	{
		public override void Awake(FUIGatotMainComponent self)
		{
			self.Awake();
		}
	}
}
