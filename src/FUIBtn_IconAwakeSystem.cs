/*
 * Forwards the awake argument of FUIBtn_Icon to its own Awake method.
 */
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
	public class FUIBtn_IconAwakeSystem : AwakeSystem<FUIBtn_Icon, GObject> 
	{
		public override void Awake(FUIBtn_Icon self, GObject go)
		{
			self.Awake(go);
		}
	}
}
