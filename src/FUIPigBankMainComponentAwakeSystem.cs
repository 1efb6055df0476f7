/*
 * Registers an Awake system so that awakening FUIPigBankMainComponent runs the component's own
 * Awake method.
 */
using Spine.Unity;
using Spine;
using DG.Tweening;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPigBankMainComponentAwakeSystem : AwakeSystem<FUIPigBankMainComponent>
    {
        public override void Awake(FUIPigBankMainComponent self)
        {
            self.Awake();
        }
    }
}
