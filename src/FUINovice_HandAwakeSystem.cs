/*
 * Routes the awake of a FUINovice_Hand, with its FairyGUI object, to that component's own Awake
 * method.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUINovice_HandAwakeSystem: AwakeSystem<FUINovice_Hand, FairyGUI.GObject>
	{
		public override void Awake(FUINovice_Hand self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
}
