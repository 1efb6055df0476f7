/*
 * Registers an awake system that calls Awake on the fire-dragon fish component when it is created.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FireDragonFishComponentAwakeSystem : AwakeSystem<FireDragonFishComponent>
    {
        public override void Awake(FireDragonFishComponent self)
        {
            self.Awake();
        }
    }

    //火龙
    public partial class FireDragonFishComponent : Component
    {
    }
}
