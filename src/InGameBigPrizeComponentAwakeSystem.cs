/*
 * Forwards the framework's awake call for InGameBigPrizeComponent to its Awake method.
 */
using UnityEngine;
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class InGameBigPrizeComponentAwakeSystem : AwakeSystem<InGameBigPrizeComponent>
    {
        public override void Awake(InGameBigPrizeComponent self)
        {
            self.Awake();
        }
    }
}
