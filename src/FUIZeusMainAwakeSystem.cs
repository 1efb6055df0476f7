/*
 * Routes ComponentFactory's awake for FUIZeusMain, with its GObject, to FUIZeusMain.Awake.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeusMainAwakeSystem : AwakeSystem<FUIZeusMain, GObject>
	{
		public override void Awake(FUIZeusMain self, GObject go)
		{
			self.Awake(go);
		}
	}
}
