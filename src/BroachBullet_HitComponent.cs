/*
 * Short impact flash placed at a bullet's local position and angle. Play restarts the "hit"
 * animation and recycles the object after a fixed delay of 0.366666675 seconds through
 * SpecialBulletComponent. Reset also stops this object's coroutines, so a pending delayed recycle
 * is cancelled. Init only rewinds, parks and hides the object.
 */
using ETModel;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace ETHotfix
{
    [ObjectSystem]
    public class BroachBullet_HitComponentAwakeSystem : AwakeSystem<BroachBullet_HitComponent, GameObject>
    {
        public override void Awake(BroachBullet_HitComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }
    public class BroachBullet_HitComponent : Component
    {
        private Transform trans;
        private UISpriteAnimation spriteAnimation;
        private CoroutineManager coroutineManager;
        private SpecialBulletComponent BroachBulletComponent;
        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            trans = GameObject.transform;
            GameObject.AddComponent<ComponentView>().Component = this;
            // Requires a child named "hit" that has a UISpriteAnimation.
            spriteAnimation = trans.Find("hit").GetComponent<UISpriteAnimation>();
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            BroachBulletComponent = Game.Scene.GetComponent<SpecialBulletComponent>();
        }
        public void Play(Vector3 position, Vector3 angle)
        {
            GameObject.SetActive(true);
            trans.localPosition = position;
            // The angle is applied as local Euler angles, the same space the trigger reads from
            // the bullet.
            trans.localEulerAngles = angle;
            spriteAnimation.ResetToBeginning();
            spriteAnimation.Play();
            coroutineManager.StartCoroutine(DelayRecycle());
        }
        private IEnumerator DelayRecycle()
        {
            yield return new WaitForSeconds(0.366666675f);
            Recycle();
        }
        public void Recycle()
        {
            BroachBulletComponent.Recycle(this);
        }
        public void Reset()
        {
            trans.localPosition = Vector3.one * 6000f;
            // If Reset runs before the delay ends, stopping the coroutines keeps the earlier
            // Play's recycle from firing again on a later reuse.
            coroutineManager.StopAllCoroutines();
            spriteAnimation.ResetToBeginning();
            GameObject.SetActive(false);
        }
        public void Init()
        {
            trans.localPosition = Vector3.one * 6000f;
            spriteAnimation.ResetToBeginning();
            GameObject.SetActive(false);
        }
    }
}
