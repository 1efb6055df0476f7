/*
 * Collision handler for a broach bullet. Awake takes the parent Bullet_BroachComponent and routes
 * its TriggerBehaviour callbacks to OnTriggerEnter. A hit counts only while the bullet is
 * effective and the collider is on the "Fish" layer. The fish found through ComponentView must
 * also be effective, have FishBase.Id below 14 and accept common bullet hits. Each counted hit
 * plays a pooled hit effect at the bullet's pose and reports the fish instance id through
 * TriggerFishCallBack.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [ObjectSystem]
    public class BroachCannonTriggerComponentAwakeSystem : AwakeSystem<BroachBulletTriggerComponent>
    {
        public override void Awake(BroachBulletTriggerComponent self)
        {
            self.Awake();
        }
    }
    public class BroachBulletTriggerComponent : Component
    {
        private Bullet_BroachComponent bullet;
        /// <summary>
        /// Looked up once when the type is first used and shared by every trigger.
        /// </summary>
        public static readonly int fish_layer_int = LayerMask.NameToLayer("Fish");
        public void Awake()
        {
            bullet = GetParent<Bullet_BroachComponent>();
            // Assigning action replaces any earlier handler on the bullet's TriggerBehaviour.
            bullet.GameObject.transform.GetComponent<TriggerBehaviour>().action = OnTriggerEnter;
        }
        private void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.layer == fish_layer_int && bullet.IsEffective)
            {
                // GetComponentInParent searches the collider's object and its ancestors. The as
                // cast yields null for components that are not a Fish, and the next check filters
                // that out.
                Fish fish = other.GetComponentInParent<ComponentView>().Component as Fish;
                if (fish != null && fish.IsEffective && fish.FishInfo.FishBase.Id < 14 && fish.IsCanCommonBulletHit())
                {
                    Game.Scene.GetComponent<SpecialBulletComponent>().GetHit().Play(bullet.LocalPosition, bullet.LocalEulerAngles);
                    bullet.TriggerFishCallBack(fish.FishInfo.FishInstanceID);
                }
            }
        }
    }
}
