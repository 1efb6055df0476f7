/*
 * Shows one multiplier badge on the Mahjong screen as a Spine animation. Init stores the badge
 * index, and each state change asks Slots_Mahjong_Helper for that index's multiplier and plays an
 * animation whose name joins a mode prefix, the multiplier and a state suffix. SetState uses
 * base-game names prefixed "basegame_x" and SetState_FreeGame uses free-game names prefixed
 * "fs_x".
 */
using FairyGUI;
using FairyGUI.Utils;
using ETModel;
using Spine.Unity;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Mahjong_TopMultipleComponentAwakeSystem : AwakeSystem<FUIItem_Mahjong_TopMultipleComponent>
	{

		public override void Awake(FUIItem_Mahjong_TopMultipleComponent self)
		{

			self.Awake();

		}

	}

	public class FUIItem_Mahjong_TopMultipleComponent : ItemPoolComponent<FUIItem_Mahjong_TopMultipleComponent> 
	{
		FUIItem_Mahjong_TopMultiple Item;

		private int index;

		public void Awake()

		{

			Item = this.GetParent<FUIItem_Mahjong_TopMultiple>();

		}

		public static FUIItem_Mahjong_TopMultipleComponent GetFromPool(GObject obj, Component parent)
		{
			FUIItem_Mahjong_TopMultiple item = FUIItem_Mahjong_TopMultiple.GetFromPool(obj);

			//专程脚本对象
			item.Parent = parent;

			FUIItem_Mahjong_TopMultipleComponent com = ItemPoolComponent<FUIItem_Mahjong_TopMultipleComponent>.GetFromPool(item);

			return com;
		}
		public void Init(int index)
		{
			this.index = index;
		}

		public void SetState(E_Mahjong_MultipleState state)
		{
			// The false flag selects base-game multipliers; e.g. a value of 2 with LevelUp plays
			// "basegame_x2_levelup".
			int value = Slots_Mahjong_Helper.GetMultiple(false,index);
			switch (state)
			{
				case E_Mahjong_MultipleState.Idle:
					// Each state reinitializes the skeleton before setting its animation, so the
					// previous animation does not carry over.
					Item.Spine.spineAnimation.Initialize(true);
					Item.Spine.spineAnimation.AnimationState.SetAnimation(0, "basegame_x" + value.ToString(), false);
					break;
				case E_Mahjong_MultipleState.LevelUp:
					Item.Spine.spineAnimation.Initialize(true);
					Item.Spine.spineAnimation.AnimationState.SetAnimation(0, "basegame_x" + value.ToString()+"_levelup", false);
					break;
				case E_Mahjong_MultipleState.Select:
					Item.Spine.spineAnimation.Initialize(true);
					 // Select reuses the highlight animation but starts it 0.5 seconds in.
					 Item.Spine.spineAnimation.AnimationState.SetAnimation(0, "basegame_x" + value.ToString()+"_highlight", false).AnimationStart=0.5f;
					break;
				case E_Mahjong_MultipleState.HighLight:
					// In the base game the badge at index 0 is not highlighted.
					if (index != 0)
					{
						Item.Spine.spineAnimation.Initialize(true);
						Item.Spine.spineAnimation.AnimationState.SetAnimation(0, "basegame_x" + value.ToString() + "_highlight", false);
					}
					break;
				default:
					break;
			}
		}

		public void SetState_FreeGame(E_Mahjong_MultipleState state)
		{
			// The true flag selects free-game multipliers, and here HighLight applies to every
			// index, including 0.
			int value = Slots_Mahjong_Helper.GetMultiple(true, index);
			switch (state)
			{
				case E_Mahjong_MultipleState.Idle:
					Item.Spine.spineAnimation.Initialize(true);
					Item.Spine.spineAnimation.AnimationState.SetAnimation(0, "fs_x" + value.ToString(), false);
					break;
				case E_Mahjong_MultipleState.LevelUp:
					Item.Spine.spineAnimation.Initialize(true);
					Item.Spine.spineAnimation.AnimationState.SetAnimation(0, "fs_x" + value.ToString()+"_levelup", false);
					break;
				case E_Mahjong_MultipleState.Select:
					Item.Spine.spineAnimation.Initialize(true);
					 Item.Spine.spineAnimation.AnimationState.SetAnimation(0, "fs_x" + value.ToString()+"_highlight", false).AnimationStart=0.5f;
					break;
				case E_Mahjong_MultipleState.HighLight:
					Item.Spine.spineAnimation.Initialize(true);
					Item.Spine.spineAnimation.AnimationState.SetAnimation(0, "fs_x" + value.ToString() + "_highlight", false);
					break;
				default:
					break;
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
