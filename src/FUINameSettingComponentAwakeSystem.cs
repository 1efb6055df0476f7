/*
 * Registers an awake system that forwards the framework's awake call to
 * FUINameSettingComponent.Awake.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUINameSettingComponentAwakeSystem : AwakeSystem<FUINameSettingComponent>
    {
        public override void Awake(FUINameSettingComponent self)
        {
            self.Awake();
        }
    }
}
