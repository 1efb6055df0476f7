/*
 * Forwards the GObject given when a FUIActivity_Rank is created to its Awake method.
 */
using UnityEngine;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIActivity_RankAwakeSystem : AwakeSystem<FUIActivity_Rank, GObject>
	{
		public override void Awake(FUIActivity_Rank self, GObject go)
		{
			self.Awake(go);
		}
	}
}
