/*
 * Hooks FUIItem_Bonus into the ET awake step by forwarding the GObject it was created with to its
 * Awake.
 */
using ETModel;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_BonusAwakeSystem : AwakeSystem<FUIItem_Bonus, GObject>
	{
		public override void Awake(FUIItem_Bonus self, GObject go)
		{
			self.Awake(go);
		}
	}
}
