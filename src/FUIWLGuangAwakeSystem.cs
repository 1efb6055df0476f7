/*
 * Passes the GObject a new FUIWLGuang is awakened with to FUIWLGuang.Awake.
 */
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWLGuangAwakeSystem : AwakeSystem<FUIWLGuang, FairyGUI.GObject>
	{
		public override void Awake(FUIWLGuang self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
}
