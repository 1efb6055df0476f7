/*
 * Shows the boss-arrival banner. Awake instantiates the ui_fish_boss_comming prefab from the first
 * bundle that has it, hides it and caches its dragon Spine animation. BossComming activates the
 * banner and runs a coroutine that plays a two-step animation chosen by room type, waits four
 * seconds in total and hides the banner again. Dispose stops that coroutine before base disposal.
 */
using UnityEngine;
using ETModel;
using System.Collections.Generic;
using System.Collections;
using Spine.Unity;
namespace ETHotfix
{
    [ObjectSystem]
    public class FishLwBossCommingComponentAwakeSystem : AwakeSystem<FishLwBossCommingComponent>
    {
        public override void Awake(FishLwBossCommingComponent self)
        {
            self.Awake();   
        }
    }
    public class FishLwBossCommingComponent : Component
    {
        private CoroutineManager coroutineManager;
        public SkeletonAnimation Spine_Drangon;

        public void Awake()
        {
            for (var i = 0; i < FishHelper.FishExclusiveBossCommingBundleName.Count; ++i)
            {
                if (!Game.Scene.GetComponent<ResourcesComponent>()
                .TryGetAsset(FishHelper.FishExclusiveBossCommingBundleName[i], "ui_fish_boss_comming", out UnityEngine.Object obj))
                    continue;
                // Later lines use GameObject, so at least one listed bundle must contain the
                // prefab.
                GameObject = (GameObject)UnityEngine.Object.Instantiate(obj);
                break;
            }
                
            GameObject.AddComponent<ComponentView>().Component = this;

            GameObject.SetActive(false);
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            Spine_Drangon = GameObject.transform.Find("spine_Dragon").GetComponent<SkeletonAnimation>();
            // Drawn three sorting orders above FishSortOrder.BossComming.
            Spine_Drangon.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossComming + 3;
        }

        public void BossComming()
        {
            // The dragon stays hidden until the coroutine starts, and the coroutine shows it
            // before the first animation.
            Spine_Drangon.gameObject.SetActive(false);
            GameObject.SetActive(true);
            this.coroutineManager.StartCoroutine(_BossComming());
        }
        IEnumerator _BossComming()
        {
            Spine_Drangon.gameObject.SetActive(true);
            Spine_Drangon.Initialize(false);
            MusicSoundComponent.Instance.PlaySound("sound_dragon_comming");
            // Vip rooms play animations 3 then 4, Rich rooms 7 then 8, and any other room 1 then
            // 2; each branch waits 1 s after the first and 3 s after the second, 4 s in total.
            if (RoomHelper.CurrentRoomType == ERoomType.Vip)
            {
                Spine_Drangon.state.SetAnimation(0, "animation3", false);
                yield return new WaitForSeconds(1f);
                Spine_Drangon.state.SetAnimation(0, "animation4", false);
                yield return new WaitForSeconds(3f);
            }
            else if (RoomHelper.CurrentRoomType == ERoomType.Rich)
            {
                Spine_Drangon.state.SetAnimation(0, "animation7", false);
                yield return new WaitForSeconds(1f);
                Spine_Drangon.state.SetAnimation(0, "animation8", false);
                yield return new WaitForSeconds(3f);
            }
            else
            {
                Spine_Drangon.state.SetAnimation(0, "animation1", false);
                yield return new WaitForSeconds(1f);
                Spine_Drangon.state.SetAnimation(0, "animation2", false);
                yield return new WaitForSeconds(3f);
            }
            GameObject.SetActive(false);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
                return;
            // Stopping the coroutines first keeps _BossComming from toggling the banner after
            // disposal.
            this.coroutineManager.StopAllCoroutines();
            base.Dispose();
        }
    }
}
