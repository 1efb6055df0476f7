/*
 * Plays a one-shot explosion sprite at a given world position, shakes the camera with one of two
 * patterns, and after one second hands itself back to SpecialBulletComponent for reuse. Awake must
 * run first to cache the transform, the "boom" child's sprite animation and a CoroutineManager.
 * Play then activates and starts the effect, and Reset hides it again and stops the pending
 * recycle so a pooled instance can be replayed from the start.
 */
using ETModel;
using UnityEngine;
using System.Collections;

namespace ETHotfix
{
    public class BombCrab_BoomComponent : Entity
    {
        
        private Transform trans;
        private EPlayerPosition pos;
        private UISpriteAnimation uISpriteAnimation;
        private CoroutineManager coroutineManager;
        private SpecialBulletComponent SpecialBulletComponent;
        
        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            
            trans = GameObject.transform;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            SpecialBulletComponent = Game.Scene.GetComponent<SpecialBulletComponent>();
            
            uISpriteAnimation = trans.Find("boom").GetComponent<UISpriteAnimation>();
        }
        
        public void Play(EPlayerPosition position, Vector3 from)
        {
            pos = position;
            
            GameObject.SetActive(true);
            trans.position = from;
            
            uISpriteAnimation.ResetToBeginning();
            uISpriteAnimation.Play();
            PlayHit();
            
            // The timer runs on this object's own CoroutineManager, so the StopAllCoroutines call
            // in Reset cancels it if the effect is reset before the second is up.
            coroutineManager.StartCoroutine(DeleyRecycle());
        }

        private IEnumerator DeleyRecycle()
        {
            yield return new WaitForSeconds(1f);
            Recycle();
        }

        private void PlayHit()
        {
            // Integer Random.Range excludes its upper bound, so this picks 0 or 1 with equal odds;
            // both shake patterns run for 0.8.
            switch (Random.Range(0, 2))
            {
                case 0:
                    Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.BombCrab_Bullet_Random_1, 0.8f);
                    break;
                case 1:
                    Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.BombCrab_Bullet_Random_2, 0.8f);
                    break;
                default: Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.BombCrab_Bullet_Random_1, 0.8f);
                    break;
            }
        }
        
        private void Recycle()
        {
            SpecialBulletComponent.Recycle(this);
        }
        
        public void Reset()
        {
            GameObject.SetActive(false);
            uISpriteAnimation.ResetToBeginning();
            coroutineManager.StopAllCoroutines();
        }

        public void Init()
        {
            GameObject.SetActive(false);
        }
    }
}
