/*
 * Animates one reel column of pooled cells through a per-frame state machine. Start spins the
 * cells with random symbols. Result writes the three landing symbols while cell 3 is in the band
 * from -495 to -330. Down carries the cells to an overshoot position, and Up tweens them back into
 * place before ScrollFinish reports the column index. Each frame the cells move down by speed
 * times frame time, and any cell past 495 wraps back by 990, which is six slots of 165. Callers
 * supply symbols with InitItems or ResetItems, then call Start and afterwards SetResult, because
 * Start clears any earlier result.
 */
using ETModel;
using System;

using System.Collections.Generic;
using FairyGUI;
using SimpleJSON;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
    public class FUIDFDC_2SlotsScrollColumnComponentAwakeSystem : AwakeSystem<FUIDFDC_2SlotsScrollColumnComponent,GComponent,int>
    {
        public override void Awake(FUIDFDC_2SlotsScrollColumnComponent self, GComponent gComponent, int index)
        {
			self.Awake(gComponent,index);
		}
    }
	
	[ObjectSystem]
    public class FUIDFDC_2SlotsScrollColumnComponentUpdateSystem : UpdateSystem<FUIDFDC_2SlotsScrollColumnComponent>
    {
        public override void Update(FUIDFDC_2SlotsScrollColumnComponent self)
        {
            self.Update();
        }
    }

	public class FUIDFDC_2SlotsScrollColumnComponent : Component
	{
		private FUIDFDC_2ScrollItemComponent[] scrollItems;

		private float scrollTime = 1f;

		private int speed = 3600;

		private EScrollState scrollState;

		private List<int> result;

		private List<int> items;

		public Action<int> ScrollFinish;

		private float delayTime;

		private int index;

		/// <summary>
		/// The Start state moves on only while this is true, so without a result the column keeps
		/// spinning; it is cleared on entering Result.
		/// </summary>
		private bool isSetResult;
		
		/// <summary>
		/// 遇到结算图标时，停滑标志位
		/// </summary>
		private bool isResult;
		
		
		
		
		private float time;
		

		public void Awake(GComponent gComponen, int index)
		{
			this.index = index;
			result = new List<int>();
			items = new List<int>();
			InitItem = new List<int>();

			// GetVisibleItems and Reload use cells 3 to 5, and GetNoVisibleItems uses cells 0 to
			// 2, so the column needs at least six children.
			scrollItems = new FUIDFDC_2ScrollItemComponent[gComponen.numChildren];
			for (int i = 0; i < gComponen.numChildren; i++)
			{
				scrollItems[i] = FUIDFDC_2ScrollItemComponent.GetFromPool(gComponen.GetChildAt(i),this);
			}

			scrollState = EScrollState.None;
			delayTime = 0f;
			time = 0f;
			ResetPositon(0);
		}

		public static FUIDFDC_2SlotsScrollColumnComponent Create(GObject gObject, Component parent, int index)
		{
			FUIDFDC_2SlotsScrollColumn slotsScrollColumn = FUIDFDC_2SlotsScrollColumn.Create(gObject);
			slotsScrollColumn.Parent = parent;
			return slotsScrollColumn.AddComponent<FUIDFDC_2SlotsScrollColumnComponent, GComponent, int>(slotsScrollColumn.self,index);
		}

		public void InitItems(List<int> items)
		{
			this.items.Clear();
			this.items.AddRange(items);
			InitItem.Clear();
			for (int i = 0; i < scrollItems.Length; i++)
			{
				int random = RandomInitItem();
				InitItem.Add(random);
				scrollItems[i].SetData(random);
			}
		}

		public void StopImmediately()
		{
			if (scrollState == EScrollState.Start && isSetResult)
			{
				time = 0f;
				delayTime = 0f;
				isResult = false;
				isSetResult = false;
				scrollState = EScrollState.Result;
			}
		}

		public void ResetItems(List<int> items)
		{
			this.items.Clear();
			this.items.AddRange(items);
			// 不包括结算图标
			for (int i = 0; i < scrollItems.Length / 2; i++)
			{
				scrollItems[i].SetData(RandomItem());
			}
		}
		private List<int> InitItem;
		/// <summary>
		/// 全局最多有2个类型的小人
		/// </summary>
		private int RandomInitItem()
		{
			List<int> a = new List<int>();
			for (int i = 0; i < this.items.Count; i++)
			{
				a.Add(this.items[i]);
			}

			// Once a 16 or 17 has been placed in this column's initial fill, both values are
			// dropped from the candidates, so the fill holds at most one cell with either value.
			if (InitItem.Contains(16) || InitItem.Contains(17))
			{
				for (int i = a.Count-1; i >=0; i--)
				{
					if (a[i] == 16 || a[i] == 17)
					{
						a.RemoveAt(i);
					}
				}
			}

			// The candidate list must not end up empty, so items need some value other than 16 and
			// 17.
			return a[RandomHelper.RandomNumber(0, a.Count)];

		}
		private int RandomItem()
		{
			return items[RandomHelper.RandomNumber(0, items.Count)];
		}

		public FUIDFDC_2ScrollItemComponent[] GetVisibleItems()
		{
			// Cells 3 to 5 are the rows left in place when the column settles; ResetPositon(0) and
			// the Up tween put them at Y 0, 165 and 330.
			return new FUIDFDC_2ScrollItemComponent[] { scrollItems[3], scrollItems[4], scrollItems[5] };
		}
		public FUIDFDC_2ScrollItemComponent[] GetNoVisibleItems()
		{
			return new FUIDFDC_2ScrollItemComponent[] { scrollItems[0], scrollItems[1], scrollItems[2] };
		}

		public void SetResult(int[] result)
		{
			isSetResult = true;
			this.result.Clear();
			this.result.AddRange(result);
		}

		public void Reload(int[] result)
		{
			scrollItems[3].SetData(result[0]);
			scrollItems[4].SetData(result[1]);
			scrollItems[5].SetData(result[2]);
		}

		public void Start(float delayTime)
		{
			isSetResult = false;
			this.delayTime = delayTime;
			scrollState = EScrollState.Start;
		}

		public void AddDelayTime(float time)
		{
			this.delayTime += time;
		}
		/// <summary>
		/// Unlike Start, this keeps isSetResult as it is, so a result supplied before the call is
		/// still used.
		/// </summary>
		public void FreeGameStart(float delayTime)
		{
			this.delayTime = delayTime;
			scrollState = EScrollState.Start;
		}

		public void Update()
		{
			switch (scrollState)
			{
				case EScrollState.Start:
					foreach (var item in scrollItems)
					{
						item.Y += speed * Time.deltaTime;
						if (item.Y > 495)
						{
							item.Y -= 990;
							item.SetData(RandomItem());
						}
					}

					time += Time.deltaTime;
					// time is zeroed whenever this state is left, so each spin counts from 0.
					// Example: a column started with delay 1.2 can move on once 2.2 seconds have
					// passed and SetResult has been called.
					if (time >= scrollTime + delayTime && isSetResult)
					{
						time = 0f;
						scrollState = EScrollState.Result;
						isSetResult = false;
					}
					break;
				case EScrollState.Result:
					if (!isResult && scrollItems[3].Y >= -495 && scrollItems[3].Y <= -330)
					{
						scrollItems[3].SetData(result[0]);
						scrollItems[4].SetData(result[1]);
						scrollItems[5].SetData(result[2]);
						isResult = true;
					}
					for (int i = 0; i < scrollItems.Length; i++)
					{
						scrollItems[i].Y += speed * Time.deltaTime;
						if (scrollItems[i].Y > 495)
						{
							scrollItems[i].Y -= 990;
							// Once the result is written, cells 3 to 5 keep their symbols when
							// they wrap, while the other cells still receive random ones.
							if (!isResult || (i != 3 && i != 4 && i != 5))
							{
								scrollItems[i].SetData(RandomItem());
							}
						}
					}
					
					// Cell 3's Y is still negative right after the write, so this normally
					// switches to Down on the same frame.
					if (isResult && scrollItems[3].Y < 0)
					{
						isResult = false;
						scrollState = EScrollState.Down;
					}

					break;
				case EScrollState.Down:
					// The glide stops when cell 3 would reach Y 60; ResetPositon(60) then places
					// every cell 60 past its resting place, for example cell 3 at 60 instead of 0.
					if (scrollItems[3].Y + speed * Time.deltaTime >= 60)
					{
						ResetPositon(60);
						scrollState = EScrollState.Up;
					}
					else
					{
						for (int i = 0; i < scrollItems.Length; i++)
						{
							scrollItems[i].Y += speed * Time.deltaTime;
							if (scrollItems[i].Y > 495)
							{
								scrollItems[i].Y -= 990;
							}
						}
					}

					break;
				case EScrollState.Up:
					for (int i = 0; i < scrollItems.Length; i++)
					{
						// Each cell tweens back to -495 + i*165 over 0.3 s, which gives the
						// bounce; ScrollFinish fires at once and does not wait for the tween.
						scrollItems[i].self.TweenMoveY(-495 + i * 165, 0.3f).SetEase(EaseType.QuartOut);
					}
					scrollState = EScrollState.None;
					ScrollFinish?.Invoke(index);
					break;
				case EScrollState.FreeGamStart:
				case EScrollState.None:
				
					break;
			}
		}

		/// <param name="offset">下position</param>
		private void ResetPositon(int offset)
		{
			for (int i = 0; i < scrollItems.Length; i++)
			{
				scrollItems[i].Y = -495 + i * 165+offset;
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();
			
			FUIDFDC_2ScrollItemComponent.DisposePool();
			foreach (var item in scrollItems)
			{
				item.Dispose();
			}
			scrollItems = null;
			ScrollFinish = null;
			result.Clear();
			result = null;

			items?.Clear();
			items = null;
		}
	}
}
