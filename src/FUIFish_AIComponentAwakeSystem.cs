/*
 * Registers the awake hook for FUIFish_AIComponent, so the event system calls its Awake when the
 * component is created.
 */
using DG.Tweening;
using UnityEngine;
using FairyGUI;
using Spine.Unity;
using AniEvent = Spine.AnimationState.TrackEntryEventDelegate;
using Spine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFish_AIComponentAwakeSystem : AwakeSystem<FUIFish_AIComponent>
    {
        public override void Awake(FUIFish_AIComponent self)
        {
            self.Awake();
        }
    }
}
