/*
 * Registers an awake handler that forwards the framework's Awake event for FUIFindPayCodeComponent
 * to the component's own Awake method.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 找回支付码界面
    /// </summary>
    [ObjectSystem]
    public class FUIFindPayCodeComponentAwakeSystem : AwakeSystem<FUIFindPayCodeComponent>
    {
        public override void Awake(FUIFindPayCodeComponent self)
        {
            self.Awake();
        }
    }
}
