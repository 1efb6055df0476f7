/*
 * Forwards the GObject from the awake event of FUIItem_Private_LeftChat to that component's Awake
 * method.
 */
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
    public class FUIItem_Private_LeftChatAwakeSystem: AwakeSystem<FUIItem_Private_LeftChat, GObject> 
    {
        public override void Awake(FUIItem_Private_LeftChat self, GObject gObject)
        {
            self.Awake(gObject);
        }
    }
}
