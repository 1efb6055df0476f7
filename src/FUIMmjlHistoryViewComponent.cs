/*
 * Shows past results as a row of items and animates the newest entry: a big ball appears, shrinks
 * and flies onto the last item while that item is hidden, and then the window closes and raises
 * Mmjl_Settle. The list is filled by SetResult_EnterGame or SetResult. Show starts PlayAnimation,
 * which trims the list to the item count in UpdateHistory before the timed Play coroutine reads
 * its last entry.
 */
using System;
using UnityEngine;
using Google.Protobuf.Collections;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public class FUIMmjlHistoryViewComponent : WindowComponent
	{
		public enum EBigQiuControl
		{
			Hide,
			Show,
		}
		private FUIMMJL_HistroyView histroyView;
		private RepeatedField<NKNV> historyList;
		private List<FUIHistoryItemCompoment> historyItems;
		private CoroutineManager coroutineManager;
		private Coroutine lastItemcoroutine;
		private void CreateView()
		{	
			FUIComponent uiCof = Game.Scene.GetComponent<FUIComponent>();
			histroyView = FUIMMJL_HistroyView.CreateInstance();
			histroyView.Name = "MMJL_HistroyView";
			histroyView.MakeFullScreenAndCenter();
			Window = histroyView.AddComponent<FUIWindowComponent>();
			this.SortingOrder = 5;
			uiCof.Add(histroyView, false);
		}
		public void Awake()
		{
			this.CreateView();
			this.coroutineManager = this.GameObject.AddComponent<CoroutineManager>();
			this.historyList = new RepeatedField<NKNV>();
			this.historyItems= new List<FUIHistoryItemCompoment>();
			for (int i = 0; i < histroyView.self.numChildren; i++)
			{
				if (histroyView.self.GetChildAt(i).group == histroyView.HistoryItems)
				{
					this.historyItems.Add(FUIHistoryItemCompoment.Create(histroyView.self.GetChildAt(i),this));
				}
			}
			this.SetParticle();
		}

		private void SetParticle()
		{
			histroyView.bigqiu_effect.SetNativeObject(new FairyGUI.GoWrapper(MMJLHelper.GetEffectAsset("daqiu_fx")));
			histroyView.wuting_effect.SetNativeObject(new FairyGUI.GoWrapper(MMJLHelper.GetEffectAsset("wuting_star")));
			histroyView.title_effect.SetNativeObject(new FairyGUI.GoWrapper(MMJLHelper.GetEffectAsset("ui_fx")));
			histroyView.title_text_effect.SetNativeObject(new FairyGUI.GoWrapper(MMJLHelper.GetEffectAsset("mmjl_glow")));
		}
		public override void Show()
		{
			base.Show();
			this.PlayAnimation();
		}

		public void SetResult_EnterGame(RepeatedField<NKNV> lights)
		{
			this.historyList = lights;
		}
		public void SetResult(RepeatedField<int> lights)
		{
			for (int i = 0; i < lights.Count; i++)
			{
				
				// Adds one entry per light, keyed by its value; Value is 0 when the first light is
				// non-zero and 1 otherwise, the same for every entry of the call.
				this.historyList.Add(new NKNV(){Key = lights[i],Value = lights[0]!=0?0:1});
			}
		}
		
		public void PlayAnimation()
		{
			
			histroyView.bigQiu_Controll.selectedIndex = (int) EBigQiuControl.Hide;
			histroyView.big.visible = false;
			UpdateHistory();
			// The list must be non-empty here, because the last entry's item at historyList.Count
			// - 1 is addressed directly; UpdateHistory has already trimmed the list to fit the
			// items.
			this.historyItems[historyList.Count-1].HideNum();
			this.lastItemcoroutine = coroutineManager.StartCoroutine(LastItemAnimation());
			this.coroutineManager.StartCoroutine(Play());
		}

		/// <summary>
		/// Runs until Play stops it, hiding the last item every 0.2 seconds.
		/// </summary>
		private IEnumerator<WaitForSeconds> LastItemAnimation()
		{
			FUIHistoryItemCompoment item = this.historyItems[historyList.Count - 1];
			bool isShow = false;
			while (true)
			{
				item.Hide();
				yield return new WaitForSeconds(0.2f);	
				isShow = !isShow;
			}
		}
		
		/// <summary>
		/// Timeline after PlayAnimation: after 1 s the big ball shows; 1.5 s later the shrink
		/// starts; 1.5 s later the ball flies; 1 s later it is hidden and the item shown; 4 s later
		/// the window closes.
		/// </summary>
		private IEnumerator<WaitForSeconds> Play()
		{
			yield return new WaitForSeconds(1f);
			histroyView.bigQiu_Controll.selectedIndex = (int) EBigQiuControl.Show;
			histroyView.big.visible = true;
			histroyView.big.position = histroyView.bigqiu_effect.position;
			histroyView.big.scale = Vector2.one;
			string num = "";
			// A positive even key gets a leading zero in the asset name, e.g. key 4 gives qiu_04
			// and key 7 gives qiu_7.
			if (historyList[historyList.Count - 1].Key > 0 && historyList[historyList.Count - 1].Key % 2 == 0)
			{
				num = "0" + historyList[historyList.Count - 1].Key;
			}
			else
			{
				num = ""+historyList[historyList.Count - 1].Key;
			}
			histroyView.big.url = $"ui://mmjl@MmjlGame/qiu_{num}";
			yield return new WaitForSeconds(1.5f);
			histroyView.bigQiu_Controll.selectedIndex = (int) EBigQiuControl.Hide;
			histroyView.Setpos.SetValue("startPos", new object[]{histroyView.big.position.x,histroyView.big.position.y});
			// The flight ends at the last item's position moved 85 left and 64 up.
			histroyView.Setpos.SetValue("endPos", new object[]{this.historyItems[historyList.Count-1].GetPos().x-85f,this.historyItems[historyList.Count-1].GetPos().y-64f});
			histroyView.SizeBig.Play();
			yield return new WaitForSeconds(1.5f);
			histroyView.Setpos.Play();
			yield return new WaitForSeconds(1f);
			histroyView.big.visible = false;
			this.historyItems[historyList.Count - 1].ShowNum();
			this.coroutineManager.StopCoroutine(lastItemcoroutine);
			this.historyItems[historyList.Count - 1].Show();
			yield return new WaitForSeconds(4f);
			this.Hide();
			Game.EventSystem.Run("Mmjl_Settle");			
		}
		
		private void UpdateHistory()
		{
			int historyCount = this.historyList.Count;
			if (historyCount <= this.historyItems.Count)
			{
				for (int i = 0; i < historyCount; i++)
				{
					this.historyItems[i].SetData(this.historyList[i]);
				}

				// Items beyond the last entry are hidden.
				for (int i = historyCount; i < this.historyItems.Count; i++)
				{
					this.historyItems[i].Hide();
				}
			}
			else
			{
				// Drops the oldest entries from the front, e.g. 12 entries and 10 items remove 2,
				// so items 0 to 9 show what were entries 2 to 11.
				for (int i = 0; i < historyCount - this.historyItems.Count; i++)
				{
					this.historyList.RemoveAt(0);
				}
				for (int i = 0; i < this.historyItems.Count; i++)
				{
					this.historyItems[i].SetData(this.historyList[i]);
				}
			}
		}

		/// <summary>
		/// Also stops the blink and timeline coroutines, so Play cannot read the cleared list.
		/// </summary>
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			for (int i = 0; i < this.historyItems.Count; i++)
			{
				this.historyItems[i].Dispose();
			}
			this.historyItems.Clear();
			this.historyItems = null;
			
			this.historyList.Clear();
			this.historyList = null;
			this.coroutineManager.StopAllCoroutines();
		}
	}
	
}
