/*
 * Routes the GObject given at FUIVIP creation to FUIVIP.Awake.
 */
using UnityEngine;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIVIPAwakeSystem : AwakeSystem<FUIVIP, GObject>
	{
		public override void Awake(FUIVIP self, GObject go)
		{
			self.Awake(go);
		}
	}
}
