/*
 * Collects fish for the parent DianCiCannonComponent's collider. It hooks that collider's stay
 * callback and, while the cannon's isTriggerFish flag is set, passes each qualifying fish's
 * instance id to the cannon's AddFish.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class DianCiBulletTriggerComponentAwakeSystem : AwakeSystem<DianCiBulletTriggerComponent>
    {
        public override void Awake(DianCiBulletTriggerComponent self)
        {
            self.Awake();
        }
    }

    public class DianCiBulletTriggerComponent : Component
    {
        private DianCiCannonComponent dianci_bullet;

        /// <summary>
        /// The layer index is resolved once from the layer name and compared against the layer of
        /// each collider that touches.
        /// </summary>
        public static readonly int fish_layer_int = LayerMask.NameToLayer("Fish");

        public void Awake()
        {
            dianci_bullet = this.GetParent<DianCiCannonComponent>();

            //监听碰撞
            dianci_bullet.collider.GetComponent<TriggerBehaviour>().action_Stay = OnTriggerStay;
        }

        private void OnTriggerStay(Collider other)
        {
            if (other.gameObject.layer == fish_layer_int)
            {
                // The cannon sets this flag only between FireCannon and the end of its short
                // collection window, so fish touched while the cannon idles are ignored.
                if (dianci_bullet.isTriggerFish)
                {
                    ComponentView componentView = other.GetComponentInParent<ComponentView>();
                    if (componentView.Component is Fish fish)
                    {
                        // Only live fish with a base Id below 19 that common bullets may hit are
                        // collected, and AddFish itself drops duplicate ids.
                        if (fish.IsEffective && fish.FishInfo.FishBase.Id < 19 && fish.IsCanCommonBulletHit())
                        {
                            dianci_bullet.AddFish(fish.FishInfo.FishInstanceID);
                        }
                    }
                }
            }
        }
    }
}
