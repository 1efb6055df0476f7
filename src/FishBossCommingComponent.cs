/*
 * Plays the golden-wealth boss arrival, a Spine animation with a sound, from a prefab that stays
 * hidden between uses. Awake instantiates the prefab inactive and adds a CoroutineManager to it.
 * BossComming_GoldenWealth shows the root and starts the coroutine, which hides it again about
 * four seconds later. Dispose stops that coroutine before the base disposal.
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
	public class FishBossCommingComponentAwakeSystem : AwakeSystem<FishBossCommingComponent>
	{
		public override void Awake(FishBossCommingComponent self)
		{
			self.Awake();
		}
	}

	[HideInHierarchy]
	public class FishBossCommingComponent : Component
	{
		private CoroutineManager coroutineManager;
        public SkeletonAnimation Spine_GoldenWealth;

		public void Awake()
		{
			GameObject prefab = ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().GetAsset(FishHelper.FishBossCommingBundleName, "ui_fish_boss_comming") as GameObject;
			GameObject = UnityEngine.Object.Instantiate(prefab);
            GameObject.AddComponent<ComponentView>().Component = this;
			GameObject.SetActive(false);
            coroutineManager = GameObject.AddComponent<CoroutineManager>();

            Spine_GoldenWealth = GameObject.transform.Find("spine_anim_GoldenWealth").GetComponent<SkeletonAnimation>();
            Spine_GoldenWealth.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossComming;

        }

        public void BossComming_GoldenWealth()
        {
            Spine_GoldenWealth.gameObject.SetActive(false);
            GameObject.SetActive(true);
            // Initialize(true) rebuilds the skeleton state, so a replay starts from the first
            // frame rather than where the last run stopped.
            Spine_GoldenWealth.Initialize(true);
            coroutineManager.StartCoroutine(_BossComming_GoldenWealth());
        }

        IEnumerator _BossComming_GoldenWealth ()
        {
            Spine_GoldenWealth.gameObject.SetActive(true);
            MusicSoundComponent.Instance.PlaySound("sound_boss_coming",1);
            // English gets animation3 and then a looping animation4; any other language gets
            // animation1 and then a looping animation2. Both branches last 1.333 + 2.666, about 4
            // s.
            if(LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                Spine_GoldenWealth.AnimationState.SetAnimation(0, "animation3", false);
                yield return new WaitForSeconds(1.333f);
                Spine_GoldenWealth.AnimationState.SetAnimation(0, "animation4", true);
                yield return new WaitForSeconds(2.666f);
            }
            else
            {
                Spine_GoldenWealth.AnimationState.SetAnimation(0, "animation1", false);
                yield return new WaitForSeconds(1.333f);
                Spine_GoldenWealth.AnimationState.SetAnimation(0, "animation2", true);
                yield return new WaitForSeconds(2.666f);
            }
            GameObject.SetActive(false);
        }

        public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			coroutineManager.StopAllCoroutines();
			base.Dispose();
		}

	}
}
