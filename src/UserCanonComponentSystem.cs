/*
 * Hooks UserCanonComponent into the entity system: Awake forwards to its Awake method, and each
 * Change reapplies cannon settings through SetCannonInfo.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class UserCanonComponentAwakeSystem : AwakeSystem<UserCanonComponent>
    {
        public override void Awake(UserCanonComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class UserCanonComponentChangeSystem : ChangeSystem<UserCanonComponent>
    {
        public override void Change(UserCanonComponent self)
        {
            self.SetCannonInfo();
        }
    }
}
