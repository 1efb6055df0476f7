/*
 * Pooled frame-animation blast used by the lion-bird explosion grid. Play sets its local position
 * and restarts the clip, and the clip's completion returns the item to
 * InGameBossEffectPoolComponent; Reset parks it far away at normal scale.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class Item_LionBrid_BaoZaComponentAwakeSystem : AwakeSystem<Item_LionBrid_BaoZaComponent, GameObject>
    {
        public override void Awake(Item_LionBrid_BaoZaComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }

    [HideInHierarchy]
    public class Item_LionBrid_BaoZaComponent : Component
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

            // Assigned rather than added, so this single handler recycles the item once per
            // finished clip.
            boom_Animator.AnimationCompleted = (obj, clip) => OnBoomFinished();

            // Drawn three steps above the boss UI layer, over the boom variant at +1.
            boom_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 3;
        }

        public void Play(Vector3 pos)
        {
            // Sets a local position, while Item_LionBrid_BoomComponent sets a world position.
            trans.localPosition = pos;

            boom_Animator.PlayFromFrame(0);
        }



        public void OnBoomFinished()
        {
            Recycle();
        }

        public void Reset()
        {
            trans.localPosition = Vector3.one * 6000f;
            trans.localScale = Vector3.one;
        }


        public void Recycle()
        {
            poolComponent.Recycle(this);
        }

    }
}
