/*
 * Drives one symbol cell on a Mahjong reel: it takes a card view from the shared Mahjong pool,
 * slides it down to its row and plays its win, scatter and mask effects. Rows are indexed 0 to 5
 * with a resting Y of 550 - 110 * index, so row 0 sits lowest at 550 and row 5 at 0. Move, Drop,
 * Fill and Remove each stop any running coroutine and start a per-frame slide at Speed pixels per
 * second. The caller's callback receives codes: 1 when row 1 lands, 3 when row 5 lands in Fill, 2
 * for a scatter in a visible row, and 0 after row 5's spring-back ends. SetData or InitData must
 * run before the effect methods, which use the card's children.
 */
using System;
using FairyGUI;
using FairyGUI.Utils;
using System.Collections.Generic;
using ETModel;
using Spine.Unity;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Mahjong_Reel_ScrollComponentAwakeSystem : AwakeSystem<FUIItem_Mahjong_Reel_ScrollComponent>
	{

		public override void Awake(FUIItem_Mahjong_Reel_ScrollComponent self)
		{

			self.Awake();

		}

	}

	public class FUIItem_Mahjong_Reel_ScrollComponent : ItemPoolComponent<FUIItem_Mahjong_Reel_ScrollComponent>
	{
		FUIItem_Mahjong_Reel_Scroll Item;

		private ETModel.CoroutineManager CoroutineManager;

		private FUIMahjongPoolComponent PoolComponent;

		private int cardType;

		private int Index;//位置

		/// <summary>
		/// Pixels per second; at 60 frames a second this is about 46.7 pixels per frame.
		/// </summary>
		float Speed = 2800;

		private GObject mask;

		private GComponent Card_Component;

		private GObject Item_Idle_Icon;

		private GLoader3D Item_Spine;

		private bool isMoveOver;

		public float Y
		{
			get { return Item.self.y; }
			set { Item.self.y = value; }
		}

		public float X
		{
			get { return Item.self.x; }
			set { Item.self.x = value; }
		}

		public GComponent self
		{
			get { return Item.self; }

		}

		public bool IsGold
		{
			// Card types above 10 count as gold and become a wild after PlayWin.
			get { return cardType > 10; }
		}

		public bool IsShowItem
		{
			get {
				// Rows 0 and 5 are outside the visible window, so only rows 1 to 4 show scatter
				// effects.
				return Index != 0 && Index != 5;
			}
		}

		public void Awake()

		{

			Item = this.GetParent<FUIItem_Mahjong_Reel_Scroll>();

			if (CoroutineManager == null)
			{
				CoroutineManager = this.GameObject.AddComponent<CoroutineManager>();
			}

			if (PoolComponent == null)
			{
				PoolComponent = Game.Scene.GetComponent<FUIMahjongPoolComponent>();
			}

		}

		public static FUIItem_Mahjong_Reel_ScrollComponent GetFromPool(GObject obj, Component parent)
		{
			FUIItem_Mahjong_Reel_Scroll item = FUIItem_Mahjong_Reel_Scroll.GetFromPool(obj);

			//专程脚本对象
			item.Parent = parent;

			FUIItem_Mahjong_Reel_ScrollComponent com = ItemPoolComponent<FUIItem_Mahjong_Reel_ScrollComponent>.GetFromPool(item);

			return com;
		}
		public void Init(int index)
		{
			X = 0;
			// Places the cell at its resting row, e.g. index 2 gives Y = 550 - 220 = 330.
			Y = 550 - 110 * index;

			Item.Visible = true;

		}

		public void SetData(int index)
		{
			cardType = index;
			// Type 9 is the only type whose card has its "Win" spine looked up; PlayShow relies on
			// it.
			Card_Component = Item.self.AddChild(PoolComponent.GetCardItem(cardType)).asCom;
			Item_Idle_Icon = Card_Component.GetChild("icon");
			mask = Card_Component.GetChild("mask");
			mask.alpha = 0.7f;
			if (cardType == 9)
			{
				Item_Spine = Card_Component.GetChild("Win").asLoader3D;
				Item_Spine.visible = false;
			}
			//显示
			Item_Idle_Icon.visible = true;
			mask.visible = false;
			Card_Component.visible = true;

			// The cell stays hidden until Move or Init shows it.
			Item.Visible = false;
			isMoveOver = false;

		}

		public void InitData(int index)
		{

			// Returns the previous card to the pool first so a reused cell never holds two card
			// views.
			if (Card_Component != null)
			{
				//对象复用
				PoolComponent.Recycle(Card_Component, cardType);

				//对象数据设置为空
				Card_Component = null;

			}

			//设置数据
			SetData(index);

		}

		/// <summary>
		/// Adds a new type-10 card without recycling the current one; _PlayWin recycles before
		/// calling this.
		/// </summary>
		public void SetWild()
		{
			cardType = 10;

			Card_Component = Item.self.AddChild(PoolComponent.GetCardItem(cardType)).asCom;
			Item_Idle_Icon = Card_Component.GetChild("icon");
			mask = Card_Component.GetChild("mask");
			mask.alpha = 0.7f;

			//显示
			Item_Idle_Icon.visible = true;
			mask.visible = false;
			Card_Component.visible = true;

		}

		public void Move(int index,Action<int> action,float offset)
		{
			CoroutineManager.StopAllCoroutines();
			Index = index;
			isMoveOver = false;
			// Start position is above the target by the row height; if the offset already reaches
			// the target it falls back to index * -110. E.g. index 2, offset 600: 380 >= 330, so Y
			// becomes -220.
			Y = index * -110 + offset;
			if (Y >= 550 - 110 * Index)
			{
				Y = index * -110;
			}
			// Row 0 starts hidden and is shown when its slide ends.
			Item.Visible = (Index != 0);

			CoroutineManager.StartCoroutine(Move(action));
		}

		public void PlayShow()

		{
			Item_Idle_Icon.visible = false;
			Item_Spine.visible = true;
			Item_Spine.spineAnimation.Initialize(true);
			Item_Spine.spineAnimation.timeScale = 2f;
			Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "mawi_scatter_land", false);
		}

		public void PlayScatterWin()
		{
			_PlayScatterWin().Coroutine();
		}


		private async ETVoid _PlayScatterWin()
		{
			Item.Visible = false;
			await SlotsHelper.WaitUntilCancel(1500);
			Item.Visible = true;
		}
		public void PlayWin()
		{
			_PlayWin().Coroutine();
		}

		private async ETVoid _PlayWin()
		{
			Item.Visible = false;

			await SlotsHelper.WaitUntilCancel(1000);
			Item.Visible = true;

			//黑色变亮
			mask.alpha = 0.7f;

			mask.visible = true;

			PlayTweenMask();

			await SlotsHelper.WaitUntilCancel(100);

			mask.visible = false;

			await SlotsHelper.WaitUntilCancel(134);

			// Gold cards swap their card view for a wild; every other winning card is hidden after
			// the flash.
			if (IsGold)
			{
				PoolComponent.Recycle(Card_Component, cardType);

				SetWild();
			}
			else
			{
				Item.Visible = false;
			}
		}

		public void PlayMask()
		{
			_PlayMask().Coroutine();
		}
		public async ETVoid _PlayMask()
		{

			mask.alpha = 0.7f;

			mask.visible = true;

			await SlotsHelper.WaitUntilCancel(1000);

			PlayTweenMask();

			await SlotsHelper.WaitUntilCancel(100);
		}

		private void PlayTweenMask()
		{

			// Fades the mask from 0.7 to fully transparent over 0.1 seconds.
			GTween.To(0.7f, 0f, 0.1f)
			   .SetTarget(mask, TweenPropType.Alpha)
			   .SetEase(EaseType.Linear);


		}

		private System.Collections.IEnumerator Move(Action<int> action)
		{
			float EndY = 550 - 110 * Index;
			// Waits one frame before moving so the start position set in Move is rendered first.
			yield return 0;
			while (Y < EndY)
			{
				Y += Speed * UnityEngine.Time.deltaTime;
				if (Y >= EndY)
				{
					// Snaps to the exact row so a large frame step cannot overshoot; isMoveOver
					// tells StopImmediately the slide already finished.
					Y = EndY;//补偿
					isMoveOver = true;
				}
				else
				{
					yield return 0;
				}
			

			}
			Item.Visible = true;
			if (Index == 1)
			{
				action?.Invoke(1);
			}
			Item.SpringBack.Play(() =>
			{
				if (Index == 5)
				{
					action?.Invoke(0);
				}
			});
			if (cardType == 9 && IsShowItem)
			{
				this.PlayShow();
				action?.Invoke(2);
			}

		}

		public void StopImmediately(int Index,Action<int> action)
		{
			// A cell whose slide already completed is left alone, so its callbacks are not fired
			// twice.
			if (isMoveOver)
			{
				return;
			}

			CoroutineManager.StopAllCoroutines();

			this.Index = Index;

			Item.Visible = true;

			// Jumps straight to the resting row; unlike Move it does not send code 2 for a
			// scatter.
			Y = 550 - 110 * Index;//位置值

			if (Index == 1)
			{
				action?.Invoke(1);
			}

			Item.SpringBack.Play(() =>
			{
				if (Index == 5)
				{
					action?.Invoke(0);
				}
			});

			if (cardType == 9 && IsShowItem)
			{
				PlayShow();
			}

		}

		public void Remove(int index)
		{
			CoroutineManager.StopAllCoroutines();

			Index = index;

			CoroutineManager.StartCoroutine(Remove());
		}
		private System.Collections.IEnumerator Remove()
		{
			//大于580则移除
			yield return 0;
			// Slides past 580, below the lowest row at 550, and then hides the cell without
			// returning it to the pool.
			while (Y < 580)
			{
				Y += Speed * UnityEngine.Time.deltaTime;

				yield return 0;
			}
			Item.Visible = false;

		}

		public void RemoveImmediately()
		{
			CoroutineManager.StopAllCoroutines();

			Item.Visible = false;
			if (Card_Component != null)
			{
				//对象复用
				PoolComponent.Recycle(Card_Component, cardType);

				//对象数据设置为空
				Card_Component = null;

			}
			// Returns both the card view and this cell to the pool; the cell must not be used
			// after this.
			PoolComponent.Recycle(this);
		}

		public void Drop(int index)
		{
			// Skips the drop when the cell is already assigned this row, so a running slide is not
			// restarted.
			if (Index != index)
			{
				CoroutineManager.StopAllCoroutines();

				Index = index;

				Item.Visible = true;

				CoroutineManager.StartCoroutine(Drop());
			}

		}
		private System.Collections.IEnumerator Drop()
		{
			float EndY = 550 - 110 * Index;
			while (Y < EndY)
			{
				Y += Speed * UnityEngine.Time.deltaTime;
				if (Y >= EndY)
				{
					Y = EndY;//补偿				
				}
				else
				{
					yield return 0;
				}

			}

			Item.SpringBack.Play();

		}

		public void Fill(int index, Action<int> action)
		{
			CoroutineManager.StopAllCoroutines();
			Index = index;
			Item.Visible = true;
			CoroutineManager.StartCoroutine(Fill(action));
		}
		private System.Collections.IEnumerator Fill(Action<int> action)
		{
			float EndY = 550 - 110 * Index;
			while (Y < EndY)
			{
				Y += Speed * UnityEngine.Time.deltaTime;
				if (Y >= EndY)
				{
					Y = EndY;//补偿

				}
				else
				{
					yield return 0;
				}

			}

			Item.Visible = true;
			if (Index == 5)
			{
				action?.Invoke(3);
			}
			Item.SpringBack.Play(() =>
			{
				if (Index == 5)
				{
					action?.Invoke(0);
				}
			});
			if (cardType == 9 && IsShowItem)
			{
				// Unlike Move, Fill reports a visible scatter without calling PlayShow.
				action?.Invoke(2);
			}
		}

		public override void Dispose()
		{
			if (IsDisposed) return;
			base.Dispose();
			// Stops slides on disposal so no coroutine keeps moving a pooled view.
			if (CoroutineManager != null)
			{
				CoroutineManager.StopAllCoroutines();
			}

		}
	}
}
