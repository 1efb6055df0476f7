/*
 * Forwards the framework's awake event for CoinShowComponent to its Awake method when the
 * component is created.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class CoinShowComponentAwakeSystem : AwakeSystem<CoinShowComponent>
    {
        public override void Awake(CoinShowComponent self)
        {
            self.Awake();
        }
    }
}
