/*
 * Pooled Spine explosion effect. The Awake system hands it a prefab instance, and Play drops it
 * near a point with random jitter and scale and starts a one-shot animation. When the animation
 * completes, the item returns to InGameBossEffectPoolComponent, and Reset parks it far off screen
 * between uses.
 */
using ETModel;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class Item_BaWangLong_BoomComponentAwakeSystem : AwakeSystem<Item_BaWangLong_BoomComponent, GameObject>
    {
        public override void Awake(Item_BaWangLong_BoomComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }

    [HideInHierarchy]
    public class Item_BaWangLong_BoomComponent : Component
    {
        private Transform trans;

        private SkeletonAnimation spine_anim;

        private InGameBossEffectPoolComponent poolComponent;

        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;

            spine_anim = trans.Find("spine_anim").GetComponent<SkeletonAnimation>();

            poolComponent = Game.Scene.GetComponent<InGameBossEffectPoolComponent>();

            // Drawn one step above the boss UI layer.
            spine_anim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 1;
        }

        public void Play(Vector3 pos)
        {
            // Jitter is up to 10 units each way, so a point of (100, 50) lands anywhere in 90 to
            // 110 by 40 to 60; z is forced to 0.
            float x = UnityEngine.Random.Range(pos.x - 10, pos.x + 10);
            float y = UnityEngine.Random.Range(pos.y - 10, pos.y + 10);

            // The skeleton is reinitialized before each run so the new animation starts fresh.
            spine_anim.Initialize(true);

            trans.localPosition = new Vector3(x, y, 0);

            float scale = UnityEngine.Random.Range(0.2f, 0.8f);
            trans.localScale = Vector3.one * scale;

            spine_anim.AnimationState.SetAnimation(0, "animation1", false);

            // Track 0 plays once without looping, and its Complete event sends the item back to
            // the pool.
            spine_anim.AnimationState.Complete += OnSpineEnd;
        }

        private void OnSpineEnd(Spine.TrackEntry trackEntry)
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
