/*
 * Forwards the awake of an FUIFFF_Help_Content component, with its GObject, to that component's
 * own Awake.
 */
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFFF_Help_ContentAwakeSystem : AwakeSystem<FUIFFF_Help_Content, GObject>
	{
		public override void Awake(FUIFFF_Help_Content self, GObject go)
		{
			self.Awake(go);
		}
	}
}
