/*
 * Shows a wind effect at a player's wheel position for a fixed time and then hands itself back to
 * the pool. Show rotates and places the object, plays a sound and starts Hide. Hide waits 4.9
 * seconds, scales the object to zero over one second and then calls RecycleZhuanPan. Reset
 * prepares the item for reuse: it stops the coroutine, hides the object, restores unit scale and
 * parks it at a far offset.
 */
using ETModel;
using System.Collections;
using DG.Tweening;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Passes the prefab instance and the pool to Hw_WindFishItem.Awake when the entity is created.
    /// </summary>
    [ObjectSystem]
    public class Hw_WindFishItemAwakeSystem:AwakeSystem<Hw_WindFishItem,GameObject,ZhuanPanPoolComponent>
    {
        public override void Awake(Hw_WindFishItem self, GameObject a,ZhuanPanPoolComponent b)
        {
            self.Awake(a, b);
        }
    }
    public class Hw_WindFishItem : Entity
    {
        private Transform trans;
        private ZhuanPanPoolComponent PoolComponent;
        CoroutineManager coroutineManager;
        private tk2dSprite tk2DSprite;
        public void Awake(GameObject gameObject,ZhuanPanPoolComponent poolComponent)
        {

            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;

            PoolComponent = poolComponent;

            tk2DSprite = trans.Find("wind").GetComponent<tk2dSprite>();
            // The sorting order is set once here and used for every later showing.
            tk2DSprite.SortingOrder = FishSortOrder.WindFish_ZhuanPan;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            GameObject.SetActive(false);
        }

        public void Show(EPlayerPosition pos)
        {
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                trans.localEulerAngles = Vector3.forward * 180;
            }
            else
            {
                trans.localEulerAngles = Vector3.zero;
            }
            trans.position = Game.Scene.GetComponent<FishPrefabManagerComponent>().GetWindZhuanPanPos(pos);
            GameObject.SetActive(true);
            MusicSoundComponent.Instance.PlaySound("sound_hw_windFish_rotate",1);
            coroutineManager.StartCoroutine(Hide());
        }

        public IEnumerator Hide()
        {
            yield return new WaitForSeconds(4.9f);
            trans.DOScale(0,1f);
            yield return new WaitForSeconds(1f);
            // Scale is left at zero here. Reset is what sets it back to one.
            PoolComponent.RecycleZhuanPan(this);
        }

        public void Reset()
        {
            // Stopping coroutines first keeps a pending Hide from recycling the item after it has
            // been reset.
            coroutineManager.StopAllCoroutines();
            GameObject.SetActive(false);
            trans.localScale = Vector3.one;
            // While hidden, the item is parked at local position 6000 on every axis.
            trans.localPosition = Vector3.one * 6000;
        }
    }
}
