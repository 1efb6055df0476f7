/*
 * Registers an Awake system, so each new FUIPANDAHelpComponent runs its own Awake method.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPANDAHelpComponentAwakeSystem : AwakeSystem<FUIPANDAHelpComponent>
    {
        public override void Awake(FUIPANDAHelpComponent self)
        {
            self.Awake();
        }
    }
}
