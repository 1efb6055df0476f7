/*
 * Forwards the GameObject given at creation to Bullet_BroachComponent.Awake.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [ObjectSystem]
    public class Bullet_BroachComponentAwakeSystem : AwakeSystem<Bullet_BroachComponent, GameObject>
    {
        public override void Awake(Bullet_BroachComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }
}
