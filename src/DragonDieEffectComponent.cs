/*
 * Instantiates the "ui_lw_DragonEffect" prefab from the fish background bundle and drives two
 * effects on it: a tk2d ground animation and a looping Spine fire animation. Awake, called by the
 * awake system, caches the children, hides the root and the fire child, and chains a fade-out to
 * the end of the ground clip. Play positions, scales and restarts the ground clip; when the clip
 * completes, _TweenHide starts the alpha fade and deactivates the ground sprite 0.3 s later.
 * PlayFire and StopFire show and hide the fire together with the root.
 */
using UnityEngine;
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class DragonDieEffectComponentAwakeSystem : AwakeSystem<DragonDieEffectComponent>
    {
        public override void Awake(DragonDieEffectComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 飞龙入场后的效果
    /// </summary>
    [HideInHierarchy]
    public class DragonDieEffectComponent : Component
    {
        private tk2dSpriteAnimator ground_animator;

        private FishPrefabManagerComponent fishPrefabManager;
        private Spine.Unity.SkeletonAnimation fire_spine_anim;
        private tk2dSpriteAlpha tk2DSpriteAlpha;
        private CoroutineManager coroutineManager;
        public void Awake()
        {
            #region 获取基础变量
            var dragonEffect = Game.Scene.GetComponent<ResourcesComponent>().GetAsset(FishHelper.FishBgBundleName, "ui_lw_DragonEffect") as GameObject;

            GameObject = GameObject.Instantiate(dragonEffect);

            GameObject.AddComponent<ComponentView>().Component = this;
            // Hosts the fade coroutine that the clip-completion callback starts.
            coroutineManager = GameObject.AddComponent<CoroutineManager>();

            ground_animator = GameObject.transform.Find("ground_anim").GetComponent<tk2dSpriteAnimator>();
            this.fire_spine_anim = GameObject.transform.Find("fire_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
            this.tk2DSpriteAlpha = GameObject.transform.Find("ground_anim").GetComponent<tk2dSpriteAlpha>();

            // The root and the fire stay hidden until Play or PlayFire activates them.
            GameObject.SetActive(false);
            this.fire_spine_anim.gameObject.SetActive(false);
            #endregion

            ground_animator.AnimationCompleted = (obj, clip) =>
            {
                TweenHide();
            };

            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            // The ground draws two above the fish background and the fire three above it, so the
            // fire covers the ground effect.
            ground_animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.FishBg + 2;
            this.fire_spine_anim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.FishBg + 3;
        }
        private void TweenHide()
        {
            coroutineManager.StartCoroutine(_TweenHide());
        }
        private System.Collections.IEnumerator _TweenHide()
        {
            this.tk2DSpriteAlpha.Play();
            yield return new WaitForSeconds(0.3f);
            ground_animator.gameObject.SetActive(false);
        }

        public void Play(int index, bool isAwake)
        {
            GameObject.SetActive(true);
            ground_animator.gameObject.SetActive(true);
            // Runs before each replay and pairs with the tk2DSpriteAlpha.Play call in _TweenHide.
            this.tk2DSpriteAlpha.Reset();
            // index selects a DragonTarget_Pos entry; an index outside it throws.
            ground_animator.transform.position = fishPrefabManager.DragonTarget_Pos[index];
            // isAwake picks the larger scale, 2.6 instead of 1.9 on every axis.
            ground_animator.transform.localScale = isAwake ? Vector3.one * 2.6f : Vector3.one * 1.9f;
            // Because the clip restarts from frame 0, a repeated call replays it instead of
            // continuing it.
            ground_animator.PlayFromFrame(0);
        }

        public void PlayFire()
        {
            GameObject.SetActive(true);
            this.fire_spine_anim.gameObject.SetActive(true);
            // Resets the skeleton, then loops "animation" on track 0 until StopFire hides it.
            this.fire_spine_anim.Initialize(false);
            this.fire_spine_anim.AnimationState.SetAnimation(0, "animation", true);
        }

        public void StopFire()
        {
            this.fire_spine_anim.gameObject.SetActive(false);
            GameObject.SetActive(false);
        }
    }
}
