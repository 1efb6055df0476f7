/*
 * Registers an awake system so that `SSSFishComponent.Awake` runs when that component is added.
 */
using Assets.Script.Common;
using DG.Tweening;
using ETModel;
using UnityEngine;
using UnityEngine.PlayerLoop;
using Component = ETModel.Component;

namespace ETHotfix
{
    [ObjectSystem]
    public class SSSFishComponentAwakeSystem: AwakeSystem<SSSFishComponent>
    {
        public override void Awake(SSSFishComponent self)
        {
            self.Awake();
        }
    }
}
