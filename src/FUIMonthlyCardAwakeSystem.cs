/*
 * Lets ComponentFactory.Create pass the creating GObject into FUIMonthlyCard's Awake method.
 */
using System.Numerics;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMonthlyCardAwakeSystem : AwakeSystem<FUIMonthlyCard, GObject>
	{
		public override void Awake(FUIMonthlyCard self, GObject go)
		{
			self.Awake(go);
		}
	}
}
