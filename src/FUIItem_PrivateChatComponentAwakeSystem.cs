using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_PrivateChatComponentAwakeSystem : AwakeSystem<FUIItem_PrivateChatComponent>
    {
        public override void Awake(FUIItem_PrivateChatComponent self)
        {
            self.Awake();
        }
    }
}
