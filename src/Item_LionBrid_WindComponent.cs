/*
 * A pooled wind-and-lightning projectile. Play places it at a start point, aims the lightning
 * child along the path and flies it at constant speed to the target while it grows, then recycles
 * it through InGameBossEffectPoolComponent on arrival. During the flight a coroutine keeps
 * spawning pooled explosion effects at the baoza child's position and current scale. This goes on
 * until Reset stops all coroutines and parks the object.
 */
using UnityEngine;
using ETModel;
using FairyGUI;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
namespace ETHotfix
{
    [ObjectSystem]
    public class Item_LionBrid_WindComponentAwakeSystem : AwakeSystem<Item_LionBrid_WindComponent, GameObject>
    {
        public override void Awake(Item_LionBrid_WindComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }

    [HideInHierarchy]
    public class Item_LionBrid_WindComponent : Component
    {
        public CoroutineManager CoroutineManager { get; private set; }

        private Transform trans;
        private tk2dSpriteAnimator wind_Animator;
        private tk2dSpriteAnimator lightning_Animator;
        private InGameBossEffectPoolComponent poolComponent;
        private Transform baoza;
        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;

            GameObject.AddComponent<ComponentView>().Component = this;

            CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            trans = GameObject.transform;
            wind_Animator = trans.Find("wind").GetComponent<tk2dSpriteAnimator>();
            lightning_Animator = trans.Find("lightning").GetComponent<tk2dSpriteAnimator>();
            baoza = trans.Find("baoza");
            poolComponent = Game.Scene.GetComponent<InGameBossEffectPoolComponent>();

            lightning_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 2;
            // The wind draws one order above the lightning.
            wind_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 3;
        }

        public void Play(Vector3 from, Vector3 to, Vector3 angle)
        {
            trans.gameObject.SetActive(true);
            trans.localScale = Vector3.one * 0.4f;
            trans.localPosition = from;
            trans.localEulerAngles = angle;
            SetAngle(from, to);
            wind_Animator.PlayFromFrame(0);
            lightning_Animator.PlayFromFrame(0);

            // SetSpeedBased makes 800 a speed in units per second, so flight time grows with
            // distance; a 1600-unit path takes 2 s.
            trans.DOLocalMove(to, 800f).SetSpeedBased().SetEase(Ease.Linear).onComplete
               = () => { Recycle(); };
            // Scale goes from 0.4 to 1.4 over 2 s whatever the flight time, so short flights end
            // smaller.
            trans.DOScale(1.4f, 2f).SetEase(Ease.Linear);
            CoroutineManager.StartCoroutine(StartCreateBoom());
        }

        private void SetAngle(Vector3 from, Vector3 to)
        {
            // Direction from the target back to the start, flattened to the screen plane.
            // Vector3.Angle against down is unsigned, so paths mirrored left and right get the
            // same rotation. A start directly above the target gives 180, one level beside it
            // gives 90, and the lightning is turned by minus that angle about z.
            Vector3 now_pos = from - to;
            now_pos.z = 0; now_pos = now_pos.normalized;
            float angle = Vector3.Angle(now_pos, Vector3.down);
            lightning_Animator.transform.localEulerAngles = (Vector3.back) * angle;
        }

        IEnumerator StartCreateBoom()
        {
            float m_delayTime;
            m_delayTime = UnityEngine.Random.Range(0, 1.2f);
            yield return new WaitForSeconds(m_delayTime);
            // The loop has no exit of its own; it runs until the coroutines are stopped, as Reset
            // does.
            for (; ;)
            {
                CreateBoom();
                m_delayTime = UnityEngine.Random.Range(0.15f, 0.4f);
                yield return new WaitForSeconds(m_delayTime);
            }
        }

        void CreateBoom()
        {
            // Passing the current scale makes the explosions grow with the projectile.
            Game.Scene.GetComponent<InGameBossEffectPoolComponent>().GetLionBrid_Boom().Play(baoza.transform.position,trans.localScale);
        }

        public void Recycle()
        {
            poolComponent.Recycle(this);
        }

        public void Reset()
        {
            this.CoroutineManager.StopAllCoroutines();
            this.trans.gameObject.SetActive(false);
            this.trans.localPosition = Vector3.one * 6000f;
            this.trans.localScale = Vector3.one;
        }
    }
}
