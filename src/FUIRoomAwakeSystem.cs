/*
 * Calls FUIRoom's own Awake with the FairyGUI object passed in at creation.
 */
using UnityEngine;
using FairyGUI;
using DG.Tweening;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIRoomAwakeSystem : AwakeSystem<FUIRoom, FairyGUI.GObject>
	{

		public override void Awake(FUIRoom self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
}
