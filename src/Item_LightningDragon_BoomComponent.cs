/*
 * Plays an explosion sprite at a given local position with a fixed 1.8 scale, above the boss UI
 * layer, and returns itself to the boss-effect pool when the animation completes.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Forwards the framework's awake call, with the pooled GameObject, to the component's Awake.
    /// </summary>
    [ObjectSystem]
    public class Item_LightningDragon_BoomComponentAwakeSystem : AwakeSystem<Item_LightningDragon_BoomComponent, GameObject>
    {
        public override void Awake(Item_LightningDragon_BoomComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }


    [HideInHierarchy]
    public class Item_LightningDragon_BoomComponent : Component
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

            spriteAnimator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI+6;
            // Pool return is driven by the clip finishing, not by a timer.
            spriteAnimator.AnimationCompleted = (obj, clip) => { Recycle(); };
        }

        public void Play(Vector3 pos)
        {
            GameObject.SetActive(true);
            // The animator sits on this same object, so this is the scale Reset puts back to 1.
            spriteAnimator.transform.localScale = Vector3.one*1.8f;
            spriteAnimator.transform.localPosition = pos;
            spriteAnimator.PlayFromFrame(0);
        }

        public void Recycle()
        {
            poolComponent.Recycle(this);
        }

        public void Reset()
        {
            // Parked at 6000 and hidden until the next Play reactivates it.
            trans.localPosition = Vector3.one * 6000;
            trans.localScale = Vector3.one;
            GameObject.SetActive(false);
        }
    }
}
