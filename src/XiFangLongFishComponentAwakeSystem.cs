/*
 * Forwards the framework's awake callback to XiFangLongFishComponent's own Awake method.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;


namespace ETHotfix
{
    [ObjectSystem]
    public class XiFangLongFishComponentAwakeSystem : AwakeSystem<XiFangLongFishComponent>
    {
        public override void Awake(XiFangLongFishComponent self)
        {
            self.Awake();
        }
    }
}
