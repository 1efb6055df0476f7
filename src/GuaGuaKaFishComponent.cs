/*
 * Sets up one fish variant. On awake it adds BaseFishComponent_Brid to the parent fish, hooks
 * ResetFish to the fish's reset event, and moves the main animated sprite, the black sprites and
 * every child of an optional "stars" node onto the fish sorting order. When the fish resets,
 * ResetFish stops all coroutines running on the parent fish.
 */
using UnityEngine;

using ETModel;
using DG.Tweening;
using ETModel.UiTools;
using ETView;
using tk2dRuntime.TileMap;

namespace ETHotfix
{
    [ObjectSystem]
    public class GuaGuaKaFishComponentAwakeSystem : AwakeSystem<GuaGuaKaFishComponent>
    {
        public override void Awake(GuaGuaKaFishComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 刮刮卡鱼（未使用）
    /// </summary>
    public class GuaGuaKaFishComponent : Component
    {
        Transform stars;

        public void Awake()
        {
            GetParent<Fish>().AddComponent<BaseFishComponent_Brid>();

            // Removing the handler before adding it keeps ResetFish attached only once if Awake
            // runs again for the same fish.
            GetParent<Fish>()._ResetFish -= ResetFish;
            GetParent<Fish>()._ResetFish += ResetFish;

            GetParent<Fish>().Transform.Find("AnimatedSprite").GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
            // The first three black sprites are looked up without a null check, so the prefab must
            // contain them.
            GetParent<Fish>().Transform.Find("BlackSprite").GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
            GetParent<Fish>().Transform.Find("BlackSprite (1)").GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
            GetParent<Fish>().Transform.Find("BlackSprite (2)").GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;

            // The fourth black sprite is optional and is only sorted when it exists.
            if (GetParent<Fish>().Transform.Find("BlackSprite (3)") != null) GetParent<Fish>().Transform.Find("BlackSprite (3)").GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;

            stars = GetParent<Fish>().Transform.Find("stars");
            if (stars != null)
            {
                // Each child of "stars" must carry a tk2dSprite.
                for (int i = 0; i < stars.childCount; i++)
                {
                    stars.GetChild(i).GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
                }
            }
        }
        
        public void ResetFish()
        {
            GetParent<Fish>().StopAllCoroutines();
        }
    }
}
