/*
 * Registers the framework's Awake and Update systems for ZhenTianGuFish_SssComponent, routing them
 * to its _Awake and Update the same way as for ZhenTianGuFishComponent.
 */
using DG.Tweening;
using ETModel;
using Google.Protobuf.Collections;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class ZhentianguFish_SssComponentAwakeSystem : AwakeSystem<ZhenTianGuFish_SssComponent>
    {
        public override void Awake(ZhenTianGuFish_SssComponent self)
        {
            self._Awake();
        }
    }
    [ObjectSystem]
    public class ZhentianguFish_SssComponentUpdateSystem : UpdateSystem<ZhenTianGuFish_SssComponent>
    {
        public override void Update(ZhenTianGuFish_SssComponent self)
        {
            self.Update();
        }
    }
}
