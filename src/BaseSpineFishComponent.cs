/*
 * Drives a Spine-animated fish. Awake finds the "fish_spine" child, caches its SkeletonAnimation,
 * disables the collider, subscribes to the parent's reset and hit events and initialises the
 * skeleton. The Play overloads show the object and set a clip; Pause freezes it by setting
 * timeScale to 0. ResetFish restores a time scale of 1, hides the object and disables the collider
 * again.
 */
using ETModel;
using System.Collections;
using UnityEngine;
using Spine.Unity;

namespace ETHotfix
{
    [ObjectSystem]
    public class BaseSpineFishComponentAwakeSystem : AwakeSystem<BaseSpineFishComponent>
    {
        public override void Awake(BaseSpineFishComponent self)
        {
            self.Awake();
        }
    }
    public class BaseSpineFishComponent : Component
    {
        //鱼自身Transform
        private GameObject fish;
        //动画
        private SkeletonAnimation fish_Spine;

        //是否正在受击
        private bool isHit;

        public void Awake()
        {
            fish = this.GetParent<Fish>().Transform.Find("fish_spine").gameObject;
            fish_Spine = fish.GetComponent<SkeletonAnimation>();
            this.GetParent<Fish>().EnableCollider(false);

            //事件监听
            this.GetParent<Fish>()._ResetFish -= this.ResetFish;
            this.GetParent<Fish>()._ResetFish += this.ResetFish;

            this.GetParent<Fish>()._PlaySpineHit_Effect -= this.PlayHit;
            this.GetParent<Fish>()._PlaySpineHit_Effect += this.PlayHit;

            InitSpine();
        }



        public void PlayHit()
        {
            // Hits that arrive within the 0.2 s tint window are ignored; _PlayHit clears the flag
            // when it restores white.
            if (!isHit)
            {
                isHit = true;
                //设置颜色渲染为红色
                fish_Spine.skeleton.SetColor(new Color(1f, 0.67f, 0.67f, 1f));
                this.GetParent<Fish>().StartCoroutine(_PlayHit());
            }
        }


        private IEnumerator _PlayHit()
        {
            yield return new WaitForSeconds(0.2f);
            //颜色恢复原样
            fish_Spine.skeleton.SetColor(Color.white);
            isHit = false;
        }


        public void SetAngle(float angle)
        {
            // Sets the angle in degrees around z only, replacing any x or y rotation.
            this.GetParent<Fish>().Transform.localEulerAngles = Vector3.forward * angle;
        }

        public void SetInitPosition(Vector3 pos) {

            this.GetParent<Fish>().Transform.localPosition = pos;
        }

        public void Play(string anim_name, bool isLoop = true, int trackIndex = 0, float timeScale = 1f)
        {
            fish.SetActive(true);
            // Setting the time scale here also undoes an earlier Pause.
            fish_Spine.timeScale = timeScale;
            fish_Spine.AnimationState.SetAnimation(trackIndex, anim_name, isLoop);
        }



        public void Play(string anim_name, bool isLoop, float startTime, float timeScale = 1f)
        {
            fish.SetActive(true);
            fish_Spine.timeScale = timeScale;
            fish_Spine.AnimationState.SetAnimation(0, anim_name, isLoop);
            // This overload always uses track 0 and sets AnimationStart on the new entry, so
            // playback begins at startTime seconds into the clip.
            fish_Spine.AnimationState.GetCurrent(0).AnimationStart = startTime;
        }


        public void InitSpine()
        {
            fish_Spine.Initialize(true);
        }

        public void Pause()
        {
            fish_Spine.timeScale = 0f;
        }

        public void Reset()
        {
            // Clears track 0 to an empty animation with zero mix time.
            fish_Spine.state.SetEmptyAnimation(0, 0f);
        }

        public void HideFish()
        {
            fish.SetActive(false);
        }

        void ResetFish()
        {
            this.GetParent<Fish>().EnableCollider(false);
            fish_Spine.timeScale = 1f;
            fish.SetActive(false);
        }
    }
}
