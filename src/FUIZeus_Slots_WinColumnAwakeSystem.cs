/*
 * Lets ComponentFactory creation of FUIZeus_Slots_WinColumn pass its GObject to that type's Awake.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeus_Slots_WinColumnAwakeSystem : AwakeSystem<FUIZeus_Slots_WinColumn, GObject>
	{
		public override void Awake(FUIZeus_Slots_WinColumn self, GObject go)
		{
			self.Awake(go);
		}
	}
}
