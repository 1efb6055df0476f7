/*
 * Forwards the GObject from ComponentFactory.Create to FUIGatot_ScrollColumn.Awake, binding each
 * column.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGatot_ScrollColumnAwakeSystem : AwakeSystem<FUIGatot_ScrollColumn, GObject>
	{
		public override void Awake(FUIGatot_ScrollColumn self, GObject go)
		{
			self.Awake(go);
		}
	}
}
