/*
 * Forwards the framework's awake call for FUICard_Mahjong_1 to that component's Awake, passing its
 * GObject.
 */
using FairyGUI;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_1AwakeSystem : AwakeSystem<FUICard_Mahjong_1, GObject>
	{
		public override void Awake(FUICard_Mahjong_1 self, GObject go)
		{
		    self.Awake(go);
		}
	}
}
