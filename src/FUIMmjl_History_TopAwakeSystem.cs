/*
 * Registers an ET awake system that forwards the creation GObject of FUIMmjl_History_Top to its
 * Awake method.
 */
using FairyGUI;
using UnityEngine.Playables;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMmjl_History_TopAwakeSystem : AwakeSystem<FUIMmjl_History_Top, GObject> {
		public override void Awake(FUIMmjl_History_Top self, GObject go) { 
			self.Awake(go);
		 }
	}
}
