/*
 * An awake system that, when a FUIGatot_FreeGameWinComponent is created, forwards the framework's
 * awake call to its Awake method.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_FreeGameWinComponentAwakeSystem : AwakeSystem<FUIGatot_FreeGameWinComponent>
    {
        public override void Awake(FUIGatot_FreeGameWinComponent self)
        {
            self.Awake();
        }
    }
}
