/*
 * Sends a speed-line object horizontally from x -1000 to x 2200 at a lane height with a small
 * random offset, and returns it to the boss-effect pool on arrival.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Forwards the framework's awake call, with the pooled GameObject, to the component's Awake.
    /// </summary>
    [ObjectSystem]
    public class Item_SpeedLineComponentAwakeSystem : AwakeSystem<Item_SpeedLineComponent, GameObject>
    {
        public override void Awake(Item_SpeedLineComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }


    [HideInHierarchy]
    public class Item_SpeedLineComponent : Component
    {
        private Transform trans;
        private InGameHw_BossEffectPoolComponent poolComponent;

        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;
            poolComponent = Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>();
        }

        public void Play(float Y, float speed)
        {
            GameObject.SetActive(true);
            // The integer Random.Range gives an offset from -8 to 7.
            Y += Random.Range(-8, 8);
            trans.localPosition = new Vector3(-1000, Y, 0);
            // Because of SetSpeedBased, speed is in units per second; for example, 1600 covers the
            // 3200 units in 2 s.
            trans.DOLocalMoveX(2200, speed).SetSpeedBased().OnComplete(() => { Recycle(); });
        }

        public void Recycle()
        {
            poolComponent.Recycle(this);
        }

        public void Reset()
        {
            // Reset parks and hides the line; Play reactivates it.
            trans.localPosition = Vector3.one * -6000;
            GameObject.SetActive(false);
        }
    }
}
