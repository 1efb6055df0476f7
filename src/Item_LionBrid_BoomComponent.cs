/*
 * Pooled frame-animation boom. Play sets scale and world position and restarts the clip, and the
 * clip's completion returns the item to InGameBossEffectPoolComponent; Reset parks it far away.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class Item_LionBrid_BoomComponentAwakeSystem : AwakeSystem<Item_LionBrid_BoomComponent, GameObject>
    {
        public override void Awake(Item_LionBrid_BoomComponent self, GameObject obj)
        {
            self.Awake(obj);
        }
    }

    [HideInHierarchy]
    public class Item_LionBrid_BoomComponent : Component
    {
        private Transform trans;

        private tk2dSpriteAnimator boom_Animator;

        private InGameBossEffectPoolComponent poolComponent;


        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;

            boom_Animator = trans.Find("boom").GetComponent<tk2dSpriteAnimator>();

            poolComponent = Game.Scene.GetComponent<InGameBossEffectPoolComponent>();

            // Single assigned handler, so each completed clip recycles the item once.
            boom_Animator.AnimationCompleted = (obj, clip) => OnBoomFinished();

            // One step above the boss UI layer, below the BaoZa blast.
            boom_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 1;
        }

        public void Play(Vector3 pos, Vector3 scale)
        {
            trans.localScale = scale;
            // Uses a world position, while Reset parks by local position; callers pass world
            // coordinates.
            trans.position = pos;
            boom_Animator.PlayFromFrame(0);
        }

        public void OnBoomFinished()
        {
            Recycle();
        }

        public void Recycle()
        {
            poolComponent.Recycle(this);
        }

        public void Reset()
        {
            trans.localPosition = Vector3.one * 6000f;
            trans.localScale = Vector3.one;
        }
    }
}
