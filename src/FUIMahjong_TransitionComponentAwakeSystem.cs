/*
 * Registers the awake hook that calls FUIMahjong_TransitionComponent.Awake, with no arguments,
 * when the component is added.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
   
    [ObjectSystem]
    public class FUIMahjong_TransitionComponentAwakeSystem : AwakeSystem<FUIMahjong_TransitionComponent> 
    {
        public override void Awake(FUIMahjong_TransitionComponent self)
        {
            self.Awake();
        }
    }
}
