/*
 * Registers the awake hook for FUIItem_GiveGift_Answer, forwarding the FairyGUI object that
 * ComponentFactory passes in to the component's own Awake.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_GiveGift_AnswerAwakeSystem : AwakeSystem<FUIItem_GiveGift_Answer, GObject>
	{
		public override void Awake(FUIItem_GiveGift_Answer self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
}
