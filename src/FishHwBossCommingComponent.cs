/*
 * Shows a timed boss-arrival banner. Awake instantiates the prefab from the first bundle in
 * FishHelper.FishExclusiveBossCommingBundleName that holds it and hides both sprite children.
 * BossComming then runs a coroutine on the banner's own CoroutineManager, which shows one sprite
 * and plays a sound for ten seconds. Dispose stops those coroutines before the base disposal runs.
 */
using System.Collections;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
    public class FishHwBossCommingComponentAwakeSystem : AwakeSystem<FishHwBossCommingComponent>
    {
        public override void Awake(FishHwBossCommingComponent self)
        {
            self.Awake();
        }
    }
    public class FishHwBossCommingComponent: Component
    {
        CoroutineManager coroutineManager;
        GameObject animatorObj;
        GameObject animator_niuObj;
        public void Awake()
        {
            // Tries the bundle names in list order and keeps only the first one that yields the
            // asset.
            for (int i = 0; i < FishHelper.FishExclusiveBossCommingBundleName.Count; i++)
            {
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishExclusiveBossCommingBundleName[i], "ui_fish_boss_comming", out UnityEngine.Object loadObject))
                {
                    GameObject = GameObject.Instantiate(loadObject) as GameObject;
                    break;
                }
            }
            GameObject.AddComponent<ComponentView>().Component = this;
            GameObject.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossComming;
            // The CoroutineManager sits on the banner object, so every banner coroutine can be
            // stopped together in Dispose.
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            animatorObj = GameObject.transform.Find("boss_sprite").gameObject;
            animator_niuObj = GameObject.transform.Find("boss_sprite_1").gameObject;
            // Both sprites start hidden, and _BossComming shows one at a time.
            animatorObj.SetActive(false);
            animator_niuObj.SetActive(false);
        }

        public void BossComming(int fishId)
        {
            coroutineManager.StartCoroutine(_BossComming(fishId));
        }
        
        /// <summary>
        /// Only ids 70 and 80 have a banner; any other id ends the coroutine at once with nothing
        /// shown. A second call for the same id within ten seconds reuses the same sprite, so the
        /// first call's hide cuts the second showing short.
        /// </summary>
        IEnumerator _BossComming(int fishId)
        {
            if(fishId==70)
            {
                animatorObj.SetActive(true);
                MusicSoundComponent.Instance.PlaySound("sound_st_rock_skelet");
                yield return new WaitForSeconds(10);
                animatorObj.SetActive(false);
            }
            else if(fishId==80)
            {
                animator_niuObj.SetActive(true);
                MusicSoundComponent.Instance.PlaySound("sound_bf_buffalo_thunder");
                yield return new WaitForSeconds(10);
                animator_niuObj.SetActive(false);
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            // Stopping the coroutines first keeps a pending SetActive(false) from running after
            // disposal.
            coroutineManager.StopAllCoroutines();
            base.Dispose();
        }
    }
}
