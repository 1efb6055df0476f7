/*
 * Animates one reel column whose cells sit 174 units apart. Each Update moves the cells down at a
 * constant speed. A cell that passes 522 wraps back by 1044 and takes a random symbol from the
 * column's pool. Start begins spinning. The column leaves the spin only when SetResult has
 * supplied three symbols and the spin time plus delay has passed, or earlier through
 * StopImmediately. It then passes through the Result, Down and Up states to land the result in
 * cells 3–5 with a small overshoot, and reports its index through ScrollFinish.
 */
using System;
using DG.Tweening;
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWLSlotsScrollColumnComponentAwakeSystem : AwakeSystem<FUIWLSlotsScrollColumnComponent, GComponent, int>
	{
		public override void Awake(FUIWLSlotsScrollColumnComponent self, GComponent gComponent, int index)
		{
			self.Awake(gComponent, index);
		}
	}
	
	[ObjectSystem]
	public class FUIWLSlotsScrollColumnComponentUpdateSystem : UpdateSystem<FUIWLSlotsScrollColumnComponent>
	{
		public override void Update(FUIWLSlotsScrollColumnComponent self)
		{
			self.Update();
		}
	}
	

	public class FUIWLSlotsScrollColumnComponent : Component
	{
		private float scrollTime = 1f; //滚动时间
		private FUIWLScrollItemComponent[] scrollItems;
		private EScrollState scrollState;
		private List<int> result;
		/// <summary>
		/// Holds the symbol pool for this column. InitItems or ResetItems replaces it, and
		/// RandomItem samples it.
		/// </summary>
		private List<int> items;
		public Action<int> ScrollFinish;
		private float delayTime;
		private int speed = 3500;
		private int index;
		/// <summary>
		/// Records the symbols dealt by InitItems, so that the first layout holds at most one 12
		/// and one 13.
		/// </summary>
		private List<int> InitItem;

		/// <summary>
		/// isSetResult is true once SetResult has run for the current spin. isResult is true once
		/// the result symbols sit in cells 3–5 during the Result state.
		/// </summary>
		private bool isSetResult;
		private bool isResult;
		
		public void Awake(GComponent gComponen, int index)
		{
			this.index = index;
			result = new List<int>();
			items = new List<int>();
			InitItem = new List<int>();
			// Creates one cell per child of the column, in child order. The fixed indices 3 to 5
			// used below require at least six cells.
			scrollItems = new FUIWLScrollItemComponent[gComponen.numChildren];
			for (int i = 0; i < gComponen.numChildren; i++)
			{
				scrollItems[i] = FUIWLScrollItemComponent.GetFromPool(gComponen.GetChildAt(i), this);
			}
			
			this.scrollState = EScrollState.None;
			this.delayTime = 0;
			time = 0;
			ResetPositon(0);
		}


		public void InitItems(List<int> items)
		{
			this.items.Clear();
			this.items.AddRange(items);
			InitItem.Clear();
			for (int i = 0; i < scrollItems.Length; i++)
			{
				int ran = RandomInitItem();
				InitItem.Add(ran);
				scrollItems[i].SetData(ran);
			}
		}

		/// <summary>
		/// Copies the pool, then removes every 12 and every 13 once that value has already been
		/// dealt to this column.
		/// </summary>
		private int RandomInitItem()
		{
			var temp = new List<int>();
			for (int i = 0; i < items.Count; i++)
			{
				temp.Add(items[i]);
			}

			if (InitItem.Contains(12))
			{
				for (int i = temp.Count - 1; i >= 0; i--)
				{
					if (temp[i] == 12)
					{
						temp.RemoveAt(i);
					}
				}
			}
			
			if (InitItem.Contains(13))
			{
				for (int i = temp.Count - 1; i >= 0; i--)
				{
					if (temp[i] == 13)
					{
						temp.RemoveAt(i);
					}
				}
			}
			return temp[RandomHelper.RandomNumber(0, temp.Count)];
		}

		public void StopImmediately()
		{
			if (this.scrollState == EScrollState.Start && isSetResult)
			{
				time = 0;
				this.delayTime = 0;
				this.isResult = false;
				this.scrollState = EScrollState.Result;
			}
		}
		
		public FUIWLScrollItemComponent[] GetVisibleItems()
		{
			// Cells 3, 4 and 5 rest at Y 0, 174 and 348 (−522 + i·174), which are the three shown
			// rows.
			return new[] {scrollItems[3], scrollItems[4], scrollItems[5]};

		}
		
		public void ResetItems(List<int> items)
		{
			this.items.Clear();
			this.items.AddRange(items);
			// Only cells below index Length / 2 get new symbols now. The other cells take symbols
			// from the new pool as they wrap while spinning.
			for (int i = 0; i < scrollItems.Length / 2; i++)
			{
				scrollItems[i].SetData(RandomItem());
			}
		}

		public static FUIWLSlotsScrollColumnComponent Create(GObject gObject, Component parent, int index)
		{
			FUIWL_SlotsScrollColumn fuiSlotsScrollColumn = FUIWL_SlotsScrollColumn.Create(gObject);
			fuiSlotsScrollColumn.Parent = parent;
			return fuiSlotsScrollColumn.AddComponent<FUIWLSlotsScrollColumnComponent, GComponent, int>(fuiSlotsScrollColumn.self, index);
		}
		
		private int RandomItem()
		{
			return this.items[RandomHelper.RandomNumber(0, this.items.Count)];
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

		public void AddDelayTime(float time)
		{
			this.delayTime += time;
		}

		/// <summary>
		/// Clears isSetResult, so SetResult for this spin must be called after Start.
		/// </summary>
		public void Start(float delayTime)
		{
			isSetResult = false;
			this.delayTime = delayTime;
			this.scrollState = EScrollState.Start;
		}
		
		float time;
		
		public void Update()
		{
			switch (this.scrollState)
			{
				//刚开始滚动
				case EScrollState.Start:
					//速度恒定
					foreach (FUIWLScrollItemComponent scrollItem in this.scrollItems)
					{
						scrollItem.Y += speed * Time.deltaTime;
						// Wrapping by 1044, which is six cells of 174, keeps the cells cycling. At
						// speed 3500 and 60 fps a cell moves about 58 units per frame.
						if (scrollItem.Y > 522)
						{
							scrollItem.Y -= 1044;
							scrollItem.SetData(this.RandomItem());
						}
					}

					time += Time.deltaTime;
					
					// For example, a column started with delay 0.6 stays in this state until 1.6 s
					// have accumulated and SetResult has run.
					if (time >= scrollTime + this.delayTime && isSetResult)
					{
						time = 0;
						this.scrollState = EScrollState.Result;
						this.isSetResult = false;
					}

					break;
				case EScrollState.Result:
				{
					if (!this.isResult)
					{
						// The result is written while cell 3 is in the band above the view, so the
						// swap is out of sight. From then on, cells 3–5 keep these symbols when
						// they wrap.
						if (this.scrollItems[3].Y >= -522 && this.scrollItems[3].Y <= -348)
						{
							this.scrollItems[3].SetData(this.result[0]);
							this.scrollItems[4].SetData(this.result[1]);
							this.scrollItems[5].SetData(this.result[2]);
							this.isResult = true;
						}
					}

					for (int i = 0; i < this.scrollItems.Length; i++)
					{
						this.scrollItems[i].Y += speed * Time.deltaTime;
						if (this.scrollItems[i].Y > 522)
						{
							this.scrollItems[i].Y -= 1044;
							if (!this.isResult || i != 3 && i != 4 && i != 5)
							{
								this.scrollItems[i].SetData(this.RandomItem());
							}
						}
					}

					// Right after placement cell 3 is normally still above 0, so this usually
					// switches to Down on the same frame.
					if (this.isResult && this.scrollItems[3].Y < 0)
					{
						//回弹效果
						this.isResult = false;
						this.scrollState = EScrollState.Down;
					}
					
					break;
				}
				case EScrollState.Down:
					// Moves the cells until cell 3 would pass Y 60, then snaps every cell to its
					// rest position plus 60, overshooting the rows.
					if (this.scrollItems[3].Y + speed * Time.deltaTime >= 60)
					{
						this.ResetPositon(60);
						this.scrollState = EScrollState.Up;
					}
					else
					{
						for (int i = 0; i < this.scrollItems.Length; i++)
						{
							this.scrollItems[i].Y += speed * Time.deltaTime;
							if (this.scrollItems[i].Y > 522)
							{
								this.scrollItems[i].Y -= 1044;
							}
						}
					}

					break;
				case EScrollState.Up:
					//恢复原状态
					for (int i = 0; i < this.scrollItems.Length; i++)
					{
						// Tweens each cell back to −522 + i·174 over 0.3 s. ScrollFinish fires as
						// the tweens begin, not when they end.
						scrollItems[i].self.TweenMoveY(-522 + i * 174, 0.3f).SetEase(EaseType.QuartOut);
					}

					this.scrollState = EScrollState.None;
					this.ScrollFinish?.Invoke(this.index);
					break;
				case EScrollState.FreeGamStart: //FreeGame开始滚动
					
					break;
			}
		}

		private void ResetPositon(int offset)
		{
			for (int i = 0; i < scrollItems.Length; i++)
			{
				scrollItems[i].Y = -522 + i * 174 + offset;
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			// Calls the static DisposePool of the cell pool type before this column's own cells
			// are disposed.
			ItemPoolComponent<FUIWLScrollItemComponent>.DisposePool();
			base.Dispose();
			foreach (FUIWLScrollItemComponent item in scrollItems)
			{
				item.Dispose();
			}

			this.ScrollFinish = null;
			this.scrollItems = null;
			this.result.Clear();
			this.result = null;
			this.items?.Clear();
			this.items = null;
		}
	}
}
