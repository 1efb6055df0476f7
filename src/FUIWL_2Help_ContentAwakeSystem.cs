/*
 * Forwards the GObject that an FUIWL_2Help_Content is created with to that component's own Awake.
 */
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2Help_ContentAwakeSystem : AwakeSystem<FUIWL_2Help_Content,GObject> 
	{
		public override void Awake(FUIWL_2Help_Content self, GObject go)
		{
			self.Awake(go);
		}
	}
}
