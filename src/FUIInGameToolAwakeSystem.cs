/*
 * Routes the framework's awake call for FUIInGameTool, with its GObject, to that component's own
 * Awake.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIInGameToolAwakeSystem : AwakeSystem<FUIInGameTool, GObject>
	{
		public override void Awake(FUIInGameTool self, GObject go)
		{
			self.Awake(go);
		}
	}
}
