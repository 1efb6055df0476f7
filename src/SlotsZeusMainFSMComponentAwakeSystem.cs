/*
 * Registers the awake hook that hands the main UI component to SlotsZeusMainFSMComponent.Awake
 * when that component is added.
 */
using ETModel;
using FairyGUI;
using System;
using UnityEngine;
using DG.Tweening;
using Object = UnityEngine.Object;
using UnityEngine.Events;

namespace ETHotfix
{
    [ObjectSystem]
    public class SlotsZeusMainFSMComponentAwakeSystem : AwakeSystem<SlotsZeusMainFSMComponent, FUIZeusMainComponent>
    {
        public override void Awake(SlotsZeusMainFSMComponent self, FUIZeusMainComponent a)
        {
            self.Awake(a);
        }
    }
}
