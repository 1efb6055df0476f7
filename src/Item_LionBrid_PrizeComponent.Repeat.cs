/*
 * Pooled prize label that pops in, shows +amount for two seconds, then returns to the ObjectPool
 * for its score type. The Awake system passes the prefab instance and an EScoreType, which picks
 * the pool from InGamePrizeEffectPoolComponent.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class Item_LionBrid_PrizeComponentAwakeSystem : AwakeSystem<Item_LionBrid_PrizeComponent, GameObject, EScoreType>
    {
        public override void Awake(Item_LionBrid_PrizeComponent self, GameObject a, EScoreType b)
        {
            self.Awake(a,b);
        }
    }

    [HideInHierarchy]
    public class Item_LionBrid_PrizeComponent : Component
    {
        private Transform trans;

        private UILabelTools PrizeTextTools;

        private ObjectPool<Item_LionBrid_PrizeComponent> belongTo;

        public void Awake(GameObject gameObject, EScoreType type)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;

            PrizeTextTools = trans.Find("label").GetComponent<UILabelTools>();
            PrizeTextTools.SetMeshRenderSortingOrder(FishSortOrder.BossUI + 2);

            // The pool is fixed at creation, so an instance always recycles into the pool for its
            // type.
            belongTo = Game.Scene.GetComponent<InGamePrizeEffectPoolComponent>().GetPrizeEffectPool(type);
        }

        public void Play(long Prize)
        {
            // Integer Random.Range gives an x from -180 to 179, at y 0.
            trans.localPosition = new Vector3(UnityEngine.Random.Range(-180, 180), 0, 0);

            // Scales from Reset's zero to 1 in 0.1 s, holds for 2 s and then recycles, so the
            // label is on screen for about 2.1 s.
            Sequence SCALE_UP_SEQ = DOTween.Sequence();
            SCALE_UP_SEQ.Append(trans.DOScale(1f, 0.1f));
            SCALE_UP_SEQ.AppendInterval(2f).OnComplete(()=> Recycle());

            PrizeTextTools.SetText("+" + (long)Prize);
        }

        public void Reset()
        {
            trans.localPosition = Vector3.one * 6000f;
            trans.localScale = Vector3.zero;
        }

        public void Recycle()
        {
            // Hidden before being returned to its pool.
            GameObject.SetActive(false);

            belongTo.Recycle(this);
        }

    }
}
