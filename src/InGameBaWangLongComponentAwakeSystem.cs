/*
 * Registers the hook that runs InGameBaWangLongComponent.Awake when the component is added.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix {
    [ObjectSystem]
    public class InGameBaWangLongComponentAwakeSystem : AwakeSystem<InGameBaWangLongComponent> {
        public override void Awake(InGameBaWangLongComponent self) {
            self.Awake();
        }
    }
}
