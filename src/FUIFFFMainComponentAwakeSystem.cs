/*
 * Forwards the Awake event of each FUIFFFMainComponent to that component's own Awake method.
 */
using System;
using UnityEngine;
using ETModel;
using FairyGUI;
using DG.Tweening;
using Random = UnityEngine.Random;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFFFMainComponentAwakeSystem : AwakeSystem<FUIFFFMainComponent>
    {
        public override void Awake(FUIFFFMainComponent self)
        {
            self.Awake();
        }
    }
}
