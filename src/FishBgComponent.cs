/*
 * Shows one of several background images at a time, chosen by bgIndex, and plays the music that
 * matches it. Awake builds the view from a prefab and collects every child whose name contains
 * "bg", in child order, so a background's index is its position among those children. UpdateFishBg
 * switches at once and records the shown index in LastBgIndex. UpdateFishBgWithAnim cross-fades
 * from LastBgIndex to the new index through the async PlayShow. The shake methods move or scale
 * the background at bgIndex.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FishBgComponentAwakeSystem : AwakeSystem<FishBgComponent>
	{
		public override void Awake(FishBgComponent self)
		{
			self.Awake();
		}
	}

	[HideInHierarchy]
	public class FishBgComponent : Component
	{
		public int LastBgIndex { get;  set;}
		public int bgIndex { get; set; }
		private List<GameObject> bg ;
		private UIPanel MainPanel;
        private UIWidget LightWidget;

		public void Awake()
		{
			GameObject prefab = ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().GetAsset(FishHelper.FishBgBundleName, "ui_fishbg") as GameObject;
			GameObject = UnityEngine.Object.Instantiate(prefab);
			GameObject.AddComponent<ComponentView>().Component = this;
			MainPanel = GameObject.transform.GetComponent<UIPanel>();
            MainPanel.sortingOrder = FishSortOrder.FishBg;
            bg = new List<GameObject>();

            if(GameObject.transform.Find("Light") != null)
            {
                LightWidget = GameObject.transform.Find("Light").GetComponent<UIWidget>();
            }
			foreach (var item in GameObject.transform.Childs())
			{
				if (item.name.Contains("bg"))
				{
					bg.Add(item.gameObject);
				}
			}
		}

		public void RePlayMusic()
		{
            MusicSoundComponent.Instance.PlayMusic("bg_birds_bg_music_" + (bgIndex + 1));
		}
		/// <summary>
		/// 换背景
		/// </summary>
		public void UpdateFishBg(bool isUpdateMusic = true)
		{
			int i = bgIndex;
			// An out-of-range index falls back to the first background: with four backgrounds and
			// bgIndex 5, i becomes 0 and the music is bg_birds_bg_music_1.
			i = i < bg.Count ? i : 0;
			// Remembered so that the next UpdateFishBgWithAnim knows which background to fade out.
			LastBgIndex = i;
			for (int j = 0; j < bg.Count; j++)
			{
				if(j == i)
                {
					bg[j].SetActive(true);
                }
                else
                {
					bg[j].SetActive(false);
				}
			}
            if(LightWidget != null)
            {
                LightWidget.gameObject.SetActive(bgIndex == 3);
            }
            if(isUpdateMusic)
            {
				MusicSoundComponent.Instance.PlayMusic("bg_birds_bg_music_" + (i + 1));
			}
		}


        /// <summary>
        /// Starts the cross-fade without waiting for it, hides every background except the old and
        /// the new one, and switches the music at once. LastBgIndex is not changed here, so it
        /// still holds the index last set by UpdateFishBg.
        /// </summary>
        public void UpdateFishBgWithAnim()
        {
            int i = bgIndex;
            i = i < bg.Count ? i : 0;


            PlayShow(i, LastBgIndex).Coroutine();
            for (int j = 0; j < bg.Count; j++)
            {
                if (j != i && j != LastBgIndex)
                {
                    bg[j].SetActive(false);
                }
            }

            MusicSoundComponent.Instance.PlayMusic("bg_birds_bg_music_" + (i + 1));
        }
        async ETVoid PlayShow(int i, int lastIndex)
        {
            // The old texture goes to depth 1, above the new one at depth 0, so it covers the new
            // background while it fades out.
            bg[lastIndex].gameObject.GetComponent<UITexture>().depth = 1;
            bg[i].gameObject.GetComponent<UITexture>().depth = 0;
            bg[i].SetActive(true);

            if(bg[i].transform.Find("spine")!=null)
            {
                bg[i].transform.Find("spine").gameObject.SetActive(false);
                bg[lastIndex].transform.Find("spine").gameObject.SetActive(false);
            }

            if(LightWidget != null)
            {
                LightWidget.gameObject.SetActive(bgIndex == 3);

                if(bgIndex == 3)
                {
                    LightWidget.alpha = 0;
                    DOTween.To(() => { return 0f; }, value => { LightWidget.alpha = value; }, 1, 2.6f)
                    .SetEase(Ease.Linear);
                }

            }

            // currentValue steps through 240, 237, ... 3, 0, which is 81 steps of 30 ms, about
            // 2.43 s. At 240 the old texture is drawn at 240/255 gray and alpha and the new one at
            // alpha 15/255. At 0 the old one is fully transparent and the new one is opaque.
            int currentValue = 240;
            while (currentValue >= 0)
            {
                bg[lastIndex].gameObject.GetComponent<UITexture>().color = new Color(currentValue / 255.0f, currentValue / 255.0f, currentValue / 255.0f, currentValue / 255.0f);
                bg[i].gameObject.GetComponent<UITexture>().color = new Color(1, 1, 1, 1 - currentValue / 255.0f);
                currentValue -= 3;
                await TimerComponent.Instance.WaitAsync(30);
            }
            // Colors go back to white so that a background shown later by UpdateFishBg is not left
            // dim or transparent.
            bg[lastIndex].SetActive(false);
            bg[lastIndex].gameObject.GetComponent<UITexture>().color = Color.white;
            bg[i].gameObject.GetComponent<UITexture>().color = Color.white;


            if(bg[i].transform.Find("spine") != null)
            {
                bg[i].transform.Find("spine").gameObject.SetActive(true);
            }
        }


        public void ShakePosition(Vector3 vector)
        {
            bg[bgIndex].transform.localPosition = vector;
        }
        public void ShakeScale(float scale)
        {
            bg[bgIndex].transform.localScale = scale * Vector3.one;
        }
    }
}
