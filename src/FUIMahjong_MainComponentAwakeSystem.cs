/*
 * Marked [ObjectSystem], this system forwards each FUIMahjong_MainComponent's awake event to that
 * component's own Awake method.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;
using UnityEngine;
using SyreRo.Common;
using UnityEngine.Networking;
using Facebook.Unity;
using IngameDebugConsole;

namespace ETHotfix
{
	[ObjectSystem]
    public class FUIMahjong_MainComponentAwakeSystem : AwakeSystem<FUIMahjong_MainComponent>
    {
        public override void Awake(FUIMahjong_MainComponent self)
        {
            self.Awake();
        }
    }

}
