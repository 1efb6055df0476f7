/*
 * Shows a lightning sprite at its parent's origin, rotated by a given angle, and returns itself to
 * the boss-effect pool when the animation completes; Stop and Reset hide it.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Forwards the framework's awake call, with the pooled GameObject, to the component's Awake.
    /// </summary>
    [ObjectSystem]
    public class Item_Hammer_LightningComponentAwakeSystem : AwakeSystem<Item_Hammer_LightningComponent, GameObject>
    {
        public override void Awake(Item_Hammer_LightningComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }


    [HideInHierarchy]
    public class Item_Hammer_LightningComponent : Component
    {
        private Transform trans;
        private tk2dSpriteAnimator spriteAnimator;
        private InGameHw_BossEffectPoolComponent poolComponent;

        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;

            poolComponent = Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>();
            spriteAnimator = trans.GetComponent<tk2dSpriteAnimator>();
            
            // Drawn two sorting orders above the LightningHammer layer.
            spriteAnimator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.LightningHammer+2;
            spriteAnimator.AnimationCompleted = (obj, clip) => { Recycle(); };
        }

        public void Stop()
        {
            GameObject.SetActive(false);
        }

        public void Play(float angle)
        {
            // Reactivation is needed because both Stop and Reset deactivate the object.
            GameObject.SetActive(true);
            spriteAnimator.transform.localPosition = Vector3.zero;
            // Rotation is applied only around the z axis, in degrees.
            spriteAnimator.transform.localEulerAngles = Vector3.forward * angle;
            spriteAnimator.PlayFromFrame(0);
        }

        public void Recycle()
        {
            poolComponent.Recycle(this);
        }

        public void Reset()
        {
            // Parking at 6000 local units and deactivating keeps the pooled instance out of view
            // until the next Play.
            trans.localPosition = Vector3.one * 6000;
            trans.localScale = Vector3.one;
            GameObject.SetActive(false);
        }
    }
}
