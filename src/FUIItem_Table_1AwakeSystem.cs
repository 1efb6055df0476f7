/*
 * Registers an awake system that hands the GObject to FUIItem_Table_1's Awake.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Table_1AwakeSystem : AwakeSystem<FUIItem_Table_1, GObject>
	{
		public override void Awake(FUIItem_Table_1 self, GObject go)
		{
			self.Awake(go);
		}
	}
}
