/*
 * Forwards an awake carrying a GObject to FUIGiveGift_Award.Awake(go).
 */
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGiveGift_AwardAwakeSystem : AwakeSystem<FUIGiveGift_Award, GObject> 
	{
		public override void Awake(FUIGiveGift_Award self, GObject go)
		{
			self.Awake(go);
		}
	}
	
}
