/*
 * Pooled ghost-ship sprite that crosses from right to left. Play picks a random size, places the
 * ship at x 1700 on a slightly jittered row and tweens it linearly to x -1500. The tween's
 * completion returns it to InGameBossEffectPoolComponent, and larger ships take longer to cross.
 */
using DG.Tweening;
using ETModel;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class Item_GhostShipComponentAwakeSystem : AwakeSystem<Item_GhostShipComponent, GameObject>
    {
        public override void Awake(Item_GhostShipComponent self, GameObject obj)
        {
            self.Awake(obj);
        }
    }

    [HideInHierarchy]
    public class Item_GhostShipComponent : Component
    {
        private Transform trans;

        private tk2dSpriteAnimator ship_Animator;

        private InGameBossEffectPoolComponent poolComponent;

        /// <summary>
        /// Maps a size in percent to crossing time in tenths of a second.
        /// </summary>
        private Dictionary<int, int> Ship_Dic;

        private List<int> Ship_List;

        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;

            ship_Animator = trans.Find("ship").GetComponent<tk2dSpriteAnimator>();

            poolComponent = Game.Scene.GetComponent<InGameBossEffectPoolComponent>();

            // Size 84 gives scale 0.84 and 3.0 s; 145 gives scale 1.45 and 3.6 s. Every list entry
            // must be a key of Ship_Dic.
            Ship_List = new List<int>() { 84, 109, 132, 145 };
            Ship_Dic = new Dictionary<int, int>()
            {
                { 84,30},
                {109,32},
                {132,34 },
                {145,36 }
            };

            ship_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 3;
        }

        public void Play(float y, int index, int z)
        {
            float moveY = y;

            // Row 2 stays exact. Rows 0 and 4 jitter by integer Range(-5, 5), which gives -5 to 4,
            // and other rows jitter by -10 to 9.
            if (index == 2)
            {
                moveY += 0;
            }
            else
            {
                if (index == 0 || index == 4)
                {
                    moveY += UnityEngine.Random.Range(-5, 5);
                }
                else
                {
                    moveY += UnityEngine.Random.Range(-10, 10);
                }
            }
            //随机出船的大小
            int bigshipindex = UnityEngine.Random.Range(0, 4);
            // Integer Random.Range excludes the top value, so the result 0 to 3 always indexes
            // Ship_List.
            int bigShip = Ship_List[bigshipindex];

            // z comes from the caller, which sets the depth order between ships.
            Vector3 startPos = new Vector3(1700, moveY, z);

            trans.localScale = Vector3.one * bigShip / 100f;
            trans.localPosition = startPos;
            ship_Animator.PlayFromFrame(0);

            // Only x moves; size 109, for example, covers 3200 units in 3.2 s.
            trans.DOLocalMoveX(-1500, Ship_Dic[bigShip] / 10f, false).SetEase(Ease.Linear).onComplete = () =>
            {
                Recycle();
            };
        }

        public void Recycle()
        {
            poolComponent.Recycle(this);
        }

        public void Reset()
        {
            // Parks the ship far outside the view and undoes the size scale until the next Play.
            trans.localPosition = Vector3.one * 6000f;
            trans.localScale = Vector3.one;
        }
    }
}
