/*
 * Forwards the framework's awake call for FUIWLMainComponent to its own Awake, which then runs on
 * creation.
 */
using ETModel;
using DG.Tweening;
using UnityEngine;
using FairyGUI;
using Spine;
using Event = FairyGUI.Event;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIWLMainComponentAwakeSystem : AwakeSystem<FUIWLMainComponent>
    {
        public override void Awake(FUIWLMainComponent self)
        {
            self.Awake();
        }
    }
}
