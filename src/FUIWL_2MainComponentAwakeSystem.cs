/*
 * Registers an awake system that forwards FUIWL_2MainComponent's awake to its Awake method.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIWL_2MainComponentAwakeSystem : AwakeSystem<FUIWL_2MainComponent>
    {
        public override void Awake(FUIWL_2MainComponent self)
        {
            self.Awake();
        }
    }
}
