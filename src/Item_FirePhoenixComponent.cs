/*
 * Flies a phoenix sprite from x -1200 to x 1200 along a jittered lane height, with one of four
 * sizes chosen at random, and returns it to the boss-effect pool when the move completes.
 * Phoenix_List holds the sizes as percentages, and Phoenix_Dic maps each size to its movement
 * speed.
 */
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Forwards the framework's awake call, with the pooled GameObject, to the component's Awake.
    /// </summary>
    [ObjectSystem]
    public class Item_FirePhoenixComponentAwakeSystem : AwakeSystem<Item_FirePhoenixComponent, GameObject>
    {
        public override void Awake(Item_FirePhoenixComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }


    [HideInHierarchy]
    public class Item_FirePhoenixComponent : Component
    {
        private Transform trans;
        private tk2dSpriteAnimator phoenix_Animator;
        private InGameHw_BossEffectPoolComponent poolComponent;

        private Dictionary<int, int> Phoenix_Dic;
        private List<int> Phoenix_List;


        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;

            phoenix_Animator = trans.Find("phoenix").GetComponent<tk2dSpriteAnimator>();

            poolComponent = Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>();

            // Order matters: GetIndex returns a position in this list, and each value is also a
            // key of Phoenix_Dic.
            Phoenix_List = new List<int>() {120, 100, 75, 55};

            Phoenix_Dic = new Dictionary<int, int>()
            {
                {120, 851},
                {100, 1011},
                {75, 1079},
                {55, 1245},
            };
      
            phoenix_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI+5;
        }

        public void Play(float y, int index, int z)
        {
            var tempY = y;

            // Lanes 0 and 4 jitter by -5 to 4 (the integer Random.Range excludes its upper bound),
            // lane 2 stays exact, and the remaining lanes jitter by -10 to 9.
            switch (index)
            {
                case 0:
                case 4:
                    tempY += Random.Range(-5, 5);
                    break;
                case 2:
                    break;
                default:
                    tempY += Random.Range(-10, 10);
                    break;
            }

            int tempIndex = GetIndex();
            var pos = new Vector3(-1200,tempY,z);
            // Example: index 2 gives 75 / 100, a scale of 0.75.
            trans.localScale = Vector3.one*(Phoenix_List[tempIndex]/100f);
            trans.localPosition = pos;
            phoenix_Animator.PlayFromFrame(0);

            // SetSpeedBased makes the second argument units per second, so the 2400-unit crossing
            // takes about 2.8 s at 851 (size 120) and about 1.9 s at 1245 (size 55).
            trans.DOLocalMoveX(1200, Phoenix_Dic[Phoenix_List[tempIndex]]).SetSpeedBased().SetEase(Ease.Linear)
                .onComplete = () => { Recycle(); };
        }

        int GetIndex()
        {
            // Draws 0 to 99: 96 to 99 give size 55 (4%), 71 to 95 size 75 (25%), 41 to 70 size 100
            // (30%), and 0 to 40 size 120 (41%).
            var tempIndex = Random.Range(0, 100);
            if (tempIndex > 95)
                return 3;
            if (tempIndex > 70)
                return 2;
            if (tempIndex > 40)
                return 1;
            return 0;
        }

        public void Recycle()
        {
            poolComponent.Recycle(this);
        }

        public void Reset()
        {
            trans.localPosition = Vector3.one * 6000;
            trans.localScale = Vector3.one;
        }
    }
}
