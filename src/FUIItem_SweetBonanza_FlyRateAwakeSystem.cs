/*
 * Forwards the factory's awake call and its GObject to the Awake method of
 * FUIItem_SweetBonanza_FlyRate.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_SweetBonanza_FlyRateAwakeSystem : AwakeSystem<FUIItem_SweetBonanza_FlyRate, GObject>
	{
		public override void Awake(FUIItem_SweetBonanza_FlyRate self, GObject go)
		{
			self.Awake(go);
		}
	}
	
}
