/*
 * Pooled lightning-link effect. Awake caches the sprite, fade and coroutine helpers and hides the
 * object. Play stretches and rotates the sprite from a start point to a target. DelayRecycle fades
 * it after 2.3 s and hands it back to InGameHw_BossEffectPoolComponent 0.2 s later. Reset hides it
 * and parks it at 6000 on each local axis with unit scale, so a reused instance starts from a
 * known state.
 */
using System.Collections;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    //链状特效
    [ObjectSystem]
    public class Item_LightningLinkComponentAwakeSystem : AwakeSystem<Item_LightningLinkComponent,GameObject>
    {
        public override void Awake(Item_LightningLinkComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }
    [HideInHierarchy]
    public class Item_LightningLinkComponent : Component
    {
        Transform trans;
        tk2dSpriteAlpha tk2DSpriteAlpha;//提供统一动画播放方法
        /// <summary>
        /// Sprite length in parent-local units at scale 1; the x scale is the measured distance
        /// divided by this.
        /// </summary>
        float baseLength = 660f;
        InGameHw_BossEffectPoolComponent poolComponent;
        CoroutineManager coroutineManager;
        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            tk2DSpriteAlpha = trans.GetComponent<tk2dSpriteAlpha>();
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            poolComponent = Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>();
            trans.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.LightningFish_Link;
            GameObject.SetActive(false);
        }

        //target是我们的目标（云龙怪物中心），startPos是链状特效出现的位置（我们的炮台位置）
        public void Play(Vector3 startPos, Vector3 targetPos)
        {  
            GameObject.SetActive(true);
            targetPos.z = 0;
            startPos.z = 0;
            trans.position = startPos;
            //求出方向
            Vector3 Direction = targetPos - startPos;
            Direction.z = 0;
            Direction = Direction.normalized;
            //求出距离缩放  
            float Scale = GetLength(targetPos, startPos) / baseLength;
            trans.localScale = new Vector3(Scale, 1, 0);
            // Vector3.Angle returns an unsigned 0 to 180 degrees, so the sign of Direction.y picks
            // rotation about forward or back. Example: direction (0,-1) gives 90 degrees about
            // back, which is -90 about z.
            trans.eulerAngles = (Direction.y > 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.right, Direction);
            coroutineManager.StartCoroutine(DelayRecycle());
        }
        float GetLength(Vector3 target, Vector3 startPos)
        {
            // Measuring in the parent's local space makes the length comparable with baseLength
            // whatever the parent's scale; this needs trans to have a parent.
            float length = (trans.parent.InverseTransformPoint(target) - trans.parent.InverseTransformPoint(startPos)).magnitude;
            return length;
        }
        IEnumerator DelayRecycle()
        {
            // Total life is 2.5 s: 2.3 s fully visible, then 0.2 s of fade before returning to the
            // pool.
            yield return new WaitForSeconds(2.3f);
            tk2DSpriteAlpha.Play();
            yield return new WaitForSeconds(0.2f);
            tk2DSpriteAlpha.Reset();
            Recycle();
        }
        public void Reset()
        {
            GameObject.SetActive(false);
            trans.localPosition = Vector3.one * 6000f;
            trans.localScale = Vector3.one;
        }
        //回收
        public void Recycle()
        {
            poolComponent.Recycle(this);
        }
    }
}
