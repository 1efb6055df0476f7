/*
 * Rules help window that appears once the player's level reaches the Lw_LockRule limit, unless the
 * select button was ticked before. Awake builds and registers the view and wires a click sound to
 * the button. Closing saves the button's state under LwGame_LockTip, which Show reads back.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFish_LockRulesComponentAwakeSystem : AwakeSystem<FUIFish_LockRulesComponent>
	{
		public override void Awake(FUIFish_LockRulesComponent self)
		{
			self.Awake();
		}
	}

	public class FUIFish_LockRulesComponent : Window_Help
	{
		private FUIFishLockRule fuiFish_LockRule;

		public void Awake()
		{
			CreateView();
			fuiFish_LockRule.Btn_Select.onChanged.Add(OnClickSelectButton);
		}

		private void CreateView()
		{
			FUIComponent uIComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiFish_LockRule = FUIFishLockRule.CreateInstance();
			fuiFish_LockRule.Name = "FishLockRule";
			fuiFish_LockRule.MakeFullScreenAndCenter();
			this.Window = fuiFish_LockRule.AddComponent<FUIWindowComponent>();

			this.IsAnim = true;
			uIComponent.Add(fuiFish_LockRule, false);
		}

		public override void Show()
		{
			// Both conditions must hold, so a player below the level limit never sees the window.
			if (LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.Lw_LockRule) && !Game.Scene.GetComponent<PlayerPrefsComponent>().Load("LwGame_LockTip", false))
			{
				// Unticks Btn_Select before each showing, so the saved flag is true only if it was
				// ticked in that showing.
				fuiFish_LockRule.Btn_Select.selected = false;
				base.Show();
			}
		}

		public override void OnCloseButtonClick()
		{
			Game.Scene.GetComponent<PlayerPrefsComponent>().Save("LwGame_LockTip", fuiFish_LockRule.Btn_Select.selected);
			base.OnCloseButtonClick();
		}

		void OnClickSelectButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
		}

		public override void SetBaseWindow()
		{
			base.SetBaseWindow(fuiFish_LockRule.BaseWindow);
		}
	}
}
