/*
 * Pooled explosion effect. Awake caches the transform, the "boom" sprite animation, a coroutine
 * runner and the scene's SpecialBulletComponent. Play shows the effect at a local position,
 * restarts the animation and, after one second, hands the object back through
 * SpecialBulletComponent.Recycle. Init and Reset rewind the animation, park the object and hide
 * it.
 */
using DG.Tweening;
using ETModel;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace ETHotfix
{
    /// <summary>
    /// Forwards the GameObject given at creation to Awake, so the component must be created with a
    /// GameObject argument before Play can be used.
    /// </summary>
    [ObjectSystem]
    public class BroachBullet_BoomComponentAwakeSystem : AwakeSystem<BroachBullet_BoomComponent, GameObject>
    {
        public override void Awake(BroachBullet_BoomComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }
    [HideInHierarchy]
    public class BroachBullet_BoomComponent : Entity
    {
        private Transform trans;
        private UISpriteAnimation spriteAnimation;
        private SpecialBulletComponent BroachBulletComponent;
        private CoroutineManager coroutineManager;
        /// <summary>
        /// Seat passed to the most recent Play call.
        /// </summary>
        private EPlayerPosition pos;
        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            // Needs a child named "boom" carrying a UISpriteAnimation; Transform.Find returns null
            // when the child is absent, and the GetComponent call then throws.
            spriteAnimation = trans.Find("boom").GetComponent<UISpriteAnimation>();
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            BroachBulletComponent = Game.Scene.GetComponent<SpecialBulletComponent>();
        }
        public void Play(EPlayerPosition playerPosition, Vector3 position)
        {
            pos = playerPosition;
            GameObject.SetActive(true);
            trans.localPosition = position;
            spriteAnimation.ResetToBeginning();
            spriteAnimation.Play();
            // The one-second delay is fixed and does not depend on how long the animation runs.
            coroutineManager.StartCoroutine(DelayRecycle());
        }
        public void Init()
        {
            spriteAnimation.ResetToBeginning();
            // (6000, 6000, 6000) is the parking spot that the other broach effects also use before
            // they hide themselves.
            trans.localPosition = Vector3.one * 6000f;
            GameObject.SetActive(false);
        }
        public void Reset()
        {
            spriteAnimation.ResetToBeginning();
            trans.localPosition = Vector3.one * 6000f;
            GameObject.SetActive(false);
        }
        private IEnumerator DelayRecycle()
        {
            yield return new WaitForSeconds(1f);
            Recycle();
        }
        public void Recycle()
        {
            // Returns this instance to the shared SpecialBulletComponent, which receives every
            // broach effect type.
            BroachBulletComponent.Recycle(this);
        }
        private void BroachCannonOver()
        {
            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().GetComponent<UserCanonComponent>().BroachCannonOver();
        }
    }
}
