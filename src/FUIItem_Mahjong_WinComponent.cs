/*
 * Plays a win effect for one Mahjong card: it takes a win view of the card type from the pool,
 * plays the card's Spine animation, then a gold burst, and returns the view to the pool. PlayWin
 * and PlayScatterWin set up the view and start a timed async sequence. Recycle, run at the end of
 * each sequence, hides the cell and returns the view.
 */
using System;
using FairyGUI;
using FairyGUI.Utils;
using ETModel;
using Spine.Unity;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Mahjong_WinComponentAwakeSystem : AwakeSystem<FUIItem_Mahjong_WinComponent>
	{

		public override void Awake(FUIItem_Mahjong_WinComponent self)
		{

			self.Awake();

		}

	}

	public class FUIItem_Mahjong_WinComponent : ItemPoolComponent<FUIItem_Mahjong_WinComponent> 
	{
		FUIItem_Mahjong_Win Item;

		private FUIMahjongPoolComponent PoolComponent;

		private GComponent Card_Component;

		private int CardType;

		private GLoader3D Item_Spine;

		private GLoader3D Boom_Spine;

		public void Awake()

		{

			Item = this.GetParent<FUIItem_Mahjong_Win>();

			PoolComponent = Game.Scene.GetComponent<FUIMahjongPoolComponent>();
			// Hidden until a win is played.
			Item.Visible = false;
		}

		public static FUIItem_Mahjong_WinComponent GetFromPool(GObject obj, Component parent)
		{
			FUIItem_Mahjong_Win item = FUIItem_Mahjong_Win.GetFromPool(obj);

			//专程脚本对象
			item.Parent = parent;

			FUIItem_Mahjong_WinComponent com = ItemPoolComponent<FUIItem_Mahjong_WinComponent>.GetFromPool(item);

			return com;
		}
		public void PlayWin(int index)
		{
			Init(index);
			Item.Visible = true;
			_PlayWin().Coroutine();
		}

		private async ETVoid _PlayWin()
		{
			// The animation name is the E_Mahjong_Anim name of the card type.
			string anim = ((E_Mahjong_Anim)CardType).ToString();

			Item_Spine.visible = true;
			// Type 10 plays one animation at 1.5 speed for 1000 ms; other types play the base
			// animation for 667 ms, then the "_x" variant at double speed for 333 ms, so both
			// paths take 1000 ms.
			if (CardType == 10)
			{
				Item_Spine.spineAnimation.Initialize(true);
				Item_Spine.spineAnimation.timeScale = 1.5f;
				Item_Spine.spineAnimation.AnimationState.SetAnimation(0, anim, false);
				await SlotsHelper.WaitUntilCancel(1000);
			}
			else
			{
				Item_Spine.spineAnimation.Initialize(true);
				Item_Spine.spineAnimation.timeScale = 1;
				Item_Spine.spineAnimation.AnimationState.SetAnimation(0, anim, false);
				await SlotsHelper.WaitUntilCancel(667);
				Item_Spine.spineAnimation.timeScale = 2;
				Item_Spine.spineAnimation.Initialize(true);
				Item_Spine.spineAnimation.AnimationState.SetAnimation(0, anim+"_x", false);
				await SlotsHelper.WaitUntilCancel(333);
			}
			Item_Spine.visible = false;

			// A 100 ms gap separates the card animation from the 667 ms gold burst.
			await SlotsHelper.WaitUntilCancel(100);
			Boom_Spine.visible = true;
			Boom_Spine.spineAnimation.Initialize(true);
			Boom_Spine.spineAnimation.timeScale = 0.7f;
			Boom_Spine.spineAnimation.AnimationState.SetAnimation(0, "mawi_overlay_effect_gold", false);
			await SlotsHelper.WaitUntilCancel(667);
			Boom_Spine.visible = false;
			// Returns the card view to the pool once the burst finishes.
			Recycle();


		}

		private void Init(int index)
		{
			CardType = index;

			Card_Component = Item.self.AddChild(PoolComponent.GetWinItem(CardType)).asCom;
			Card_Component.visible = true;
			// The win view must contain children named "Spine" and "Boom".
			Item_Spine = Card_Component.GetChild("Spine").asLoader3D;
			Boom_Spine = Card_Component.GetChild("Boom").asLoader3D;
			Item_Spine.visible = false;
			Boom_Spine.visible = false;
		}


		public void PlayScatterWin()
		{
			Item.Visible = true;
			// Scatter wins always use type 9 and only look up the "Spine" child, with no burst.
			CardType = 9;

			Card_Component = Item.self.AddChild(PoolComponent.GetWinItem(CardType)).asCom;
			Card_Component.visible = true;
			Item_Spine = Card_Component.GetChild("Spine").asLoader3D;

			_PlayScatterWin().Coroutine();
		}


		private async ETVoid _PlayScatterWin()
		{
			string anim = ((E_Mahjong_Anim)CardType).ToString();

			Item_Spine.visible = true;
			Item_Spine.spineAnimation.Initialize(true);
			Item_Spine.spineAnimation.AnimationState.SetAnimation(0, anim, false);
			// The scatter animation runs for 1500 ms before the view is recycled.
			await SlotsHelper.WaitUntilCancel(1500);
			Item_Spine.visible = false;
			Recycle();

		}

		private void Recycle()
		{
			Item.Visible = false;
			//图片回收
			if (Card_Component != null)
			{
				// Win views go back through RecycleSpine rather than the card Recycle used by the
				// reel cells.
				PoolComponent.RecycleSpine(Card_Component, CardType);
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;

			base.Dispose();
		}
	}
}
