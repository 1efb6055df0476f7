/*
 * Relays the scroll item component's Awake system call to its own Awake.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2ScrollItemComponentAwakeSystem : AwakeSystem<FUIWL_2ScrollItemComponent>
	{
		public override void Awake(FUIWL_2ScrollItemComponent self)
		{
			self.Awake();
		}
	}
}
