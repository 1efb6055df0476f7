using System;
using ETModel;
using FairyGUI;
using DG.Tweening;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Gold_MultipleAwakeSystem : AwakeSystem<FUICard_Gold_Multiple,GObject>
	{
		public override void Awake(FUICard_Gold_Multiple self,GObject go)
		{
			self.Awake(go);
		}
	}
}
#if UNITY_EDITOR
namespace ETHotfix
{
    namespace H96416
    {
		public static class ThisHotfixRef
		{
		    public static global::System.Type[] HotfixRefTypes = new global::System.Type[]
		    {
			};
		}
    }
}
#endif
