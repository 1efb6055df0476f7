/*
 * Lets the player choose one of the built-in avatar icons or upload a photo, and saves an icon
 * choice with an EModifyPhoto request. Awake collects the buttons of the defaultIconList group
 * into iconList. Clicks go through SetIconIndex, which shows Btn_Sure only when the choice differs
 * from the icon in UserInfo.SPic. They then go through UpdateIconSelect, which highlights the
 * matching position.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class Player_IconSelectComponentAwakeSystem : AwakeSystem<Player_IconSelectComponent,FUIPlayer_IconSelect>
	{
		public override void Awake(Player_IconSelectComponent self, FUIPlayer_IconSelect main)
		{
			self.Awake(main);
		}
	}

	public class Player_IconSelectComponent : Component
	{
		private FUIPlayer_IconSelect Main;
		private List<FUIBtn_IconSelect> iconList;
		private int SelectIconIndex;
		
		public void Awake(FUIPlayer_IconSelect main)
		{
			Main = main;
			iconList = new List<FUIBtn_IconSelect>();
			for (int i = 0; i < main.self.numChildren; i++)
			{
				if (main.self.GetChildAt(i).group == main.defaultIconList)
				{
					// Only children in the defaultIconList group count, and their order here
					// defines each icon's position.
					iconList.Add(FUIBtn_IconSelect.Create(main.self.GetChildAt(i)));
					(main.self.GetChildAt(i) as GButton).onClick.Add(OnClickIcon);
				}
			}
			Main.Photo.self.onClick.Add(OnClickPhotoButton);
			Main.Btn_Sure.onClick.Add(OnClickSureButton);
		}

		private void OnClickIcon(EventContext context)
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// The button's data is the icon index. It must equal the button's position in iconList
			// for the right icon to be highlighted.
			SetIconIndex(Convert.ToInt32(((GObject) context.sender).data));
			UpdateIconSelect();
		}

		public void UpdateIconSelect()
		{
			for (int i = 0; i < iconList.Count; i++)
			{
				iconList[i].self.selected = i == SelectIconIndex;
			}
		}
		
		public void ShowView()
		{
			// An uploaded photo key that is not a number leaves no icon selected.
			int iconIndex;
			// A numeric SPic beyond the icon count, such as "1001", parses but matches no
			// position, so nothing is highlighted in that case either.
			if (TryGetIconIndex(UserInfoComponent.Instance.UserInfo.SPic, out iconIndex))
			{
				SetIconIndex(iconIndex);
			}
			else
			{
				SelectIconIndex = -1;
				Main.Btn_Sure.visible = false;
			}
			UpdateIconSelect();
			UpdateIconFrame();
		}

		private void UpdateIconFrame()
		{
			for (int i = 0; i < iconList.Count; i++)
			{
				// Every icon shows the player's current head frame.
				iconList[i].iconKuang.url= PlayerHelper.GetPlayerIconKuang(UserInfoComponent.Instance.UserInfo.HeadFrame);
			}
		}

		public void SetIconIndex(int index)
		{
			SelectIconIndex = index;
			int currentIndex;
			if (!TryGetIconIndex(UserInfoComponent.Instance.UserInfo.SPic, out currentIndex) || SelectIconIndex != currentIndex)
			{
				Main.Btn_Sure.visible = true;
			}
			else
			{
				Main.Btn_Sure.visible = false;
			}
		}
		
		private static bool TryGetIconIndex(string sPic, out int index)
		{
			// A null SPic counts as icon 0.
			if (sPic == null)
			{
				index = 0;
				return true;
			}
			return int.TryParse(sPic, out index);
		}
		
		private void OnClickPhotoButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Without VIP, both windows close, the gift bag event runs, and a tip explains that
			// the feature is locked.
			if (VIPHelper.GetVipLv() == 0)
			{
				Game.Scene.GetComponent<FUIPlayerIconSelectComponent>().Hide();
				Game.Scene.GetComponent<FUIPersonalDetailsComponent>().Hide();
				Game.EventSystem.Run(EventIdType.PopUpGiftBag);
				FUITipComponent.Instance.ShowView(TipLanguageId.Tip_VIP1UnLockFunction);
				return;
			}
			
			if (Define.IsEditorMode)
			{
				FUITipComponent.Instance.ShowView("当前是编辑器模式,不可上传头像!");
				return;
			}
			
			// The callback uploads the chosen image on Android or iOS only; on other platforms it
			// does nothing.
			ETModel.Game.Scene.GetComponent<PlatformPluginsComponent>().StartCreatePhotoWithAlbum(str =>
			{
				if (Define.IsAndroid)
				{
					PhotoManagerComponent.Instance.UpLoadPhoto(str).Coroutine();
				}
				else if (Define.IsIos)
				{
					PhotoManagerComponent.Instance.UpLoadPhoto_IOS(str);
				}
			});
			
			// The window hides right after the album is opened, before the callback runs.
			Game.Scene.GetComponent<FUIPlayerIconSelectComponent>().Hide();
		}
		
		private void OnClickSureButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			PersonalDetailsHelper.RequestUpdateUserInfoAsync(new C2G_Modify_Info()
			{
				Type = (long) ModifyInfoType.EModifyPhoto,
				Value = SelectIconIndex.ToString()
			}).Coroutine();
			Main.Btn_Sure.visible = false;
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			// Each icon wrapper is disposed before the list is dropped and the base component is
			// disposed.
			for (int i = 0; i < iconList.Count; i++)
			{
				iconList[i].Dispose();
			}
			iconList = null;
			
			base.Dispose();
		}
	}
}
