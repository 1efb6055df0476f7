/*
 * Routes the factory's awake call with a GObject to FUIPANDATurnTable's own Awake.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPANDATurnTableAwakeSystem : AwakeSystem<FUIPANDATurnTable, GObject>
	{
		public override void Awake(FUIPANDATurnTable self, GObject go)
		{
			self.Awake(go);
		}
    }


}
