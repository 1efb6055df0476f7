/*
 * Registers an awake system so that awakening a FUIPAMAN_MainComponent calls its own Awake method.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPAMAN_MainComponentAwakeSystem : AwakeSystem<FUIPAMAN_MainComponent>
    {
        public override void Awake(FUIPAMAN_MainComponent self)
        {
            self.Awake();
        }
    }
}
