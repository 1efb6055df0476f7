/*
 * Registers the awake hook that passes a FUIItem_Career's GObject on to its Awake method.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIItem_CareerAwakeSystem: AwakeSystem<FUIItem_Career, FairyGUI.GObject>
	{
		public override void Awake(FUIItem_Career self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
}
