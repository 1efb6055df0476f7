/*
 * Hosts the avatar picker window with two child selectors, one for icons and one for head frames,
 * each attached to its own sub-view of the window. Show resets the State controller to index 0 and
 * refreshes only the icon selector. The frame selector is refreshed when its tab button is
 * clicked.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPlayerIconSelectComponentAwakeSystem : AwakeSystem<FUIPlayerIconSelectComponent>
	{
		public override void Awake(FUIPlayerIconSelectComponent self)
		{
			self.Awake();
		}
	}

	public class FUIPlayerIconSelectComponent : Window_OneButton
	{
		private FUIPlayerIconSelect Main;
		
		public Player_IconFrameSelectComponent IconFrameSelectComponent;
		public Player_IconSelectComponent IconSelectComponent;

		public void Awake()
		{
			CreateView();
			
			// The second type argument passes the sub-view to the child's Awake(main) through its
			// two-argument AwakeSystem.
			IconFrameSelectComponent = Main.AddComponent<Player_IconFrameSelectComponent, FUIPlayer_IconFrameSelect>(Main.IconFrame_Select);
			IconSelectComponent = Main.AddComponent<Player_IconSelectComponent,FUIPlayer_IconSelect>(Main.Icon_Select);

			Main.Btn_Icon_Select.onClick.Add(OnClickBtn_IconSelectButton);
			Main.Btn_IconFrame_Select.onClick.Add(OnClickBtn_IconFrameSelectButton);
		}

		private void CreateView()
		{
			FUIComponent FuiComponent = Game.Scene.GetComponent<FUIComponent>();
			Main = FUIPlayerIconSelect.CreateInstance();
			Main.Name = "PlayerIconSelect";
			Main.MakeFullScreenAndCenter();
			Window = Main.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			FuiComponent.Add(Main,false);
		}

		public override void Show()
		{
			Main.State.selectedIndex = 0;
			IconSelectComponent.ShowView();
			base.Show();
		}

		private void OnClickBtn_IconSelectButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			IconSelectComponent.ShowView();
		}
		
		private void OnClickBtn_IconFrameSelectButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			IconFrameSelectComponent.ShowView();
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(Main.BaseWindow);
		}

		/// <summary>
		/// Nothing happens here: each selector sends its choice from its own Btn_Sure.
		/// </summary>
		public override void OnOneButtonClick()
		{
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			
			base.Dispose();
		}
	}
}
