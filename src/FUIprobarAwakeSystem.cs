/*
 * Forwards the framework's awake event and its GObject argument to FUIprobar's own Awake method.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIprobarAwakeSystem : AwakeSystem<FUIprobar, GObject>
	{
		public override void Awake(FUIprobar self, GObject go)
		{
			self.Awake(go);
		}
	}
}
