/*
 * Forwards the GObject given when an FUIItem_CollectChat is created to its instance Awake method.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
    public class FUIItem_CollectChatAwakeSystem : AwakeSystem<FUIItem_CollectChat, FairyGUI.GObject> 
    {
        public override void Awake(FUIItem_CollectChat self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
