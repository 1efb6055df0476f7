/*
 * Shows toast tips. FUITipComponent queues messages and shows them in slots made from the tip
 * view's children. Each FUIItem_TipComponent shows its text, then hides itself 2.5 seconds later
 * through a Unity coroutine. On hiding it calls RefreshShowState, which hides the window once no
 * slot is visible. When every slot is busy, texts move down one slot and the top slot takes the
 * next queued message with a fresh timer.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_TipComponentAwakeSystem : AwakeSystem<FUIItem_TipComponent>
	{
		public override void Awake(FUIItem_TipComponent self)
		{
			self.Awake();
		}
	}
	
	public class FUIItem_TipComponent: Component
	{
		public FUIItem_Tip fuiItem_Tip { get; private set; }
		private CoroutineManager coroutineManager;
		private Coroutine delayHideCoroutine;

		public bool ShowState { get; private set; }
		
		public void Awake()
		{
			fuiItem_Tip = this.GetParent<FUIItem_Tip>();
			ShowState = false;
			fuiItem_Tip.Visible = false;
			// The component is not a MonoBehaviour, so it adds a CoroutineManager to its
			// GameObject to run its coroutines.
			coroutineManager = this.GameObject.AddComponent<CoroutineManager>();
			
			
			
		}
		
		public static FUIItem_TipComponent Create(GObject gObject,Component parent)
		{
			FUIItem_Tip item = FUIItem_Tip.Create(gObject);
			item.Parent = parent;
			return item.AddComponent<FUIItem_TipComponent>();
		}
		
		public void Show(string content)
		{
			fuiItem_Tip.content.text = content;
			
			ShowState = true;
			fuiItem_Tip.Visible = true;
			
		
			
			// delayHideCoroutine keeps the latest timer so that ReplaceTip can stop and restart
			// it.
			delayHideCoroutine = coroutineManager.StartCoroutine(AutoDelayHide());
		}

		public IEnumerator AutoDelayHide()
		{
			
			// WaitForSeconds counts scaled game time, so pausing Time.timeScale also delays
			// hiding.
			yield return new WaitForSeconds(2.5f);
			fuiItem_Tip.Visible = false;
			ShowState = false;
			coroutineManager.StopCoroutine(delayHideCoroutine);
			// Lets the owner hide the whole window once the last visible tip is gone.
			Game.Scene.GetComponent<FUITipComponent>().RefreshShowState();
		}

		/// <summary>
		/// Changes only the text; the tip still hides on its original timer.
		/// </summary>
		public void ReplaceNoStopCoroutine(string content)
		{
			fuiItem_Tip.content.text = content;
		}

		public void ReplaceTip(string content)
		{
			fuiItem_Tip.content.text = content;
			ShowState = true;
			fuiItem_Tip.Visible = true;
			//重置协程
			coroutineManager.StopCoroutine(delayHideCoroutine);
			delayHideCoroutine = coroutineManager.StartCoroutine(AutoDelayHide());
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;
			
			base.Dispose();
			fuiItem_Tip.Dispose();
			coroutineManager.StopAllCoroutines();
			coroutineManager = null;
		}
	}
	
	[ObjectSystem]
	public class FUITipComponentAwakeSystem: AwakeSystem<FUITipComponent>
	{
		public override void Awake(FUITipComponent self)
		{
			self.Awake();
		}
	}
	
	/// <summary>
	/// 弹窗提示界面
	/// </summary>
	public class FUITipComponent : WindowComponent
	{
		public static FUITipComponent Instance { get; private set; }
		private FUITip fuiTip;
		private List<FUIItem_TipComponent> tipItems;
		private Queue<string> msgs { get; set; }
		private List<string> cachMsgs { get; set; }

		public void Awake()
		{
			CreateView();
			msgs = new Queue<string>();
			cachMsgs = new List<string>(5);
			Instance = this;
			fuiTip.self.opaque = false;

		
			
			tipItems = new List<FUIItem_TipComponent>();
			// 0-4 A--E
			for(int i = 0; i < fuiTip.self.numChildren - 1; i++)
			{
				tipItems.Add(FUIItem_TipComponent.Create(fuiTip.self.GetChildAt(i),fuiTip));
			}
		}
		
		private void CreateView()
		{
			FUIComponent ui = Game.Scene.GetComponent<FUIComponent>();
			fuiTip = FUITip.CreateInstance();
			fuiTip.Name = "Tip";
			fuiTip.MakeFullScreenAndCenter();
			Window = fuiTip.AddComponent<FUIWindowComponent>();
			// Draws above windows with lower sorting orders and does not block input, since
			// IsModel is false.
			SortingOrder = 50;
			IsModel = false;
			ui.Add(fuiTip,false);
		}

		/// <summary>
		///  断线重连清除缓存
		/// </summary>
		public void ClearCache()
		{
			// Drops only queued messages; tips already shown stay until their timers end.
			msgs.Clear();
		}

		public void ShowView(string content)
		{
			msgs.Enqueue(content);
			StartQueueShow();
		}

		private void StartQueueShow()
		{
			if (msgs.Count==0)
			{
				return;
			}
			if (!Window.IsShowing)
			{
				base.Show();
			}
			// Fills the first free slot, consuming one queued message per call.
			for (int i = 0; i < tipItems.Count; i++)
			{
				if (!tipItems[i].ShowState)
				{
					string content = msgs.Dequeue();
					tipItems[i].Show(content);
					cachMsgs.Add(content);
					return;
				}
			}

			
			// All slots busy: slots at child index below 4 take the text of the next list item,
			// and the rest get the next queued message. With five slots at indices 0 to 4, slot 0
			// takes slot 1's text, up to slot 3 taking slot 4's, and slot 4 shows the new message.
			// This relies on list order matching child index.
			for (int i = 0; i < tipItems.Count; i++)
			{
				//A 在4楼以下 只做替换
				if (fuiTip.self.GetChildIndex(tipItems[i].fuiItem_Tip.GObject) <4)
				{
					tipItems[i].ReplaceNoStopCoroutine(tipItems[i+1].fuiItem_Tip.content.text);
				}
				else
				{
					// 替换顶层
					 tipItems[i].ReplaceTip(msgs.Dequeue());
				}
			}
		}
		
		/// <summary>
		/// Called by each tip when it hides.
		/// </summary>
		public void RefreshShowState()
		{
			for(int i = 0; i < tipItems.Count; i++)
			{
				if (tipItems[i].ShowState)
				{
					return;
				}
			}
			Hide();
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;
			
			base.Dispose();
			msgs.Clear();
			msgs = null;
			foreach (var item in tipItems)
			{
				item.Dispose();
			}
			tipItems.Clear();
		}
	}
}
