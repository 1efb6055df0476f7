/*
 * Routes the ECS awake of FUIFFF_SlotsScrollColumn, with its GObject, to that component's Awake.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFFF_SlotsScrollColumnAwakeSystem : AwakeSystem<FUIFFF_SlotsScrollColumn, GObject>
	{
		public override void Awake(FUIFFF_SlotsScrollColumn self, GObject go)
		{
			self.Awake(go);
		}
	}
}
