/*
 * Plays a "fish coming" transition, built from whichever of three optional children the prefab
 * has. FishComming picks one path: the spine_anim child if present, else the "qiehuan" sweep, else
 * the "fish_comming_water" effect. The spine and sweep paths end in _FishComming, which waits on
 * FishComponent.FishComming, cross-fades the background through FishBgComponent and then slides
 * the sweep across. The water path drives FishComponent and FishBgComponent on a fixed timeline.
 * All sequences run on this object's own CoroutineManager.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using Spine.Unity;
using UnityEngine;
using Random = UnityEngine.Random;

namespace ETHotfix
{
	[ObjectSystem]
	public class FishCommingComponentAwakeSystem : AwakeSystem<FishCommingComponent>
	{
		public override void Awake(FishCommingComponent self)
		{
			self.Awake();
		}
	}

	[HideInHierarchy]
	public class FishCommingComponent : Component
	{
		private TweenPosition tweenPosition;
		private CoroutineManager coroutineManager;
        private SkeletonAnimation spine_anim;
        GameObject water;

		public void Awake()
		{
			GameObject prefab = ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().GetAsset(FishHelper.FishCommingBundleName, "ui_fish_comming") as GameObject;
			GameObject = UnityEngine.Object.Instantiate(prefab);
            GameObject.AddComponent<ComponentView>().Component = this;
			GameObject.SetActive(false);
            if(GameObject.transform.Find("spine_anim") != null)
            {
                spine_anim = GameObject.transform.Find("spine_anim").GetComponent<SkeletonAnimation>();
                spine_anim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.FishComming + 5;
            }

            if(GameObject.transform.Find("qiehuan") != null)
            {
                tweenPosition = GameObject.transform.Find("qiehuan").GetComponent<TweenPosition>();
                tweenPosition.transform.localEulerAngles = Vector3.zero;
                // The sweep moves from x = 720 to x = -2500 in local space. Its rotation is zeroed
                // so it travels straight along x.
                tweenPosition.from = Vector3.right * 720f;
                tweenPosition.to = Vector3.left * 2500f;
                tweenPosition.gameObject.SetActive(false);
                // When the sweep finishes, it hides itself and the whole root, which ends the
                // spine and sweep paths.
                tweenPosition.SetOnFinished(() => {
                    tweenPosition.gameObject.SetActive(false);
                    GameObject.SetActive(false);
                });
            }

            if(GameObject.transform.Find("fish_comming_water") != null)
            {
                water = GameObject.transform.Find("fish_comming_water").gameObject;
                water.SetActive(false);
            }
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
		}

		public void FishComming()
		{
			GameObject.SetActive(true);
			// Stopping first keeps an earlier run from overlapping the new one.
			coroutineManager.StopAllCoroutines();
            if(spine_anim != null)
            {
                coroutineManager.StartCoroutine(PlayAnim());
                // Random.Range with ints excludes the upper bound, so the sound is
                // sound_bird_comming_random_1 or sound_bird_comming_random_2.
                MusicSoundComponent.Instance.PlaySound(string.Format("sound_bird_comming_random_{0}", Random.Range(1, 3)),1);
            }
            else if(tweenPosition != null)
            {
                coroutineManager.StartCoroutine(_FishComming());
                MusicSoundComponent.Instance.PlaySound(string.Format("sound_bird_comming_random_{0}", Random.Range(1, 3)),1);
            }
            else if (water != null)
            {
                coroutineManager.StartCoroutine(_Water());
            }
		}

        /// <summary>
        /// Timeline from the start: at 0 s FishComponent sets up the water; at 2.3 s the water
        /// shows with bg_changBg music; at 2.4 s the background switches without music and fish are
        /// recycled; at 5.4 s the background music is restored; at 6.4 s the water is hidden.
        /// </summary>
        IEnumerator _Water()
        {
            Game.Scene.GetComponent<FishComponent>()?.FishComming_Water();
            yield return new WaitForSeconds(2.3f);
            water.SetActive(true);
            MusicSoundComponent.Instance.PlayMusic("bg_changBg");
            yield return new WaitForSeconds(0.1f);
            Game.Scene.GetComponent<FishBgComponent>()?.UpdateFishBg(false);
            Game.Scene.GetComponent<FishComponent>()?.FishComming_RecycleFish();
            yield return new WaitForSeconds(3f);
            Game.Scene.GetComponent<FishBgComponent>()?.RePlayMusic();
            yield return new WaitForSeconds(1f);
            water.SetActive(false);
        }

        /// <summary>
        /// _FishComming runs alongside from 1 s on, while animation3 is set at 3 s.
        /// </summary>
        IEnumerator PlayAnim()
        {
            spine_anim.gameObject.SetActive(true);
            spine_anim.AnimationState.SetAnimation(0 ,"animation1", false);
            yield return new WaitForSeconds(1f);
            spine_anim.AnimationState.SetAnimation(0, "animation2", false);
            coroutineManager.StartCoroutine(_FishComming());
            yield return new WaitForSeconds(2f);
            spine_anim.AnimationState.SetAnimation(0, "animation3", false);
        }

		/// <summary>
		/// Expects tweenPosition to be set, since it restarts the sweep after the background
		/// change.
		/// </summary>
		IEnumerator _FishComming()
		{
			yield return Game.Scene.GetComponent<FishComponent>().FishComming();
            Game.Scene.GetComponent<FishBgComponent>()?.UpdateFishBgWithAnim();
            tweenPosition.gameObject.SetActive(true);
            tweenPosition.ResetToBeginning();
            tweenPosition.PlayForward();
            if (spine_anim != null)
            {
                spine_anim.gameObject.SetActive(false);
            }
        }

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();
            coroutineManager.StopAllCoroutines();
		}

	}
}
