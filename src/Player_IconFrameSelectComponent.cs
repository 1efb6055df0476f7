/*
 * Lets the player pick a head frame from the ones they own and saves the choice with an
 * Ichangeheadframe request. ShowView marks the current frame as chosen, rebuilds the owned-frame
 * list from the TotalHeadFrame bit mask, and sizes the virtual list. SetFrameId shows Btn_Sure
 * only while the chosen frame differs from the current one.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class Player_IconFrameSelectComponentAwakeSystem : AwakeSystem<Player_IconFrameSelectComponent,FUIPlayer_IconFrameSelect>
	{
		public override void Awake(Player_IconFrameSelectComponent self,FUIPlayer_IconFrameSelect main)
		{
			self.Awake(main);
		}
	}
	
	
	public class Player_IconFrameSelectComponent : Component
	{
		private FUIPlayer_IconFrameSelect Main;

		private List<int> HeadFrame_List;
		
		public int SelectFrameId;

		public void Awake(FUIPlayer_IconFrameSelect main)
		{
			Main = main;
			Main.List.SetVirtual();
			Main.List.itemRenderer = RenderView;
			HeadFrame_List = new List<int>();
			Main.List.onClickItem.Add((context) =>
			{
				// Compares the chosen frame ID with the clicked button's name, so a click on the
				// item already chosen plays no sound and sends no event.
				if (SelectFrameId.ToString() != ((GButton) context.data).name)
				{
					MusicSoundComponent.Instance.PlayButtonClickSound();
					(context.data as GObject).DispatchEvent("onChanged");
				}
			});

			Main.Btn_Sure.onClick.Add(OnClickSureButton);
		}
		
		public void ShowView()
		{
			SetFrameId(UserInfoComponent.Instance.UserInfo.HeadFrame);
			HeadFrame_List = new List<int>();
			// Frame 0 is always listed, and frames 1 to 19 are added when their bit is set. For
			// example, TotalHeadFrame 10 (binary 1010) gives [0, 1, 3].
			HeadFrame_List.Add(0);
			for (int i = 1; i < 20; i++)
			{
				if ((UserInfoComponent.Instance.UserInfo.TotalHeadFrame & (1 << i)) != 0)
				{
					HeadFrame_List.Add(i);
				}
			}
			Main.List.numItems = HeadFrame_List.Count;
			// If the current frame is not in the list, IndexOf yields -1 and no item is selected.
			Main.List.selectedIndex = HeadFrame_List.IndexOf(SelectFrameId);
		}
		
		private void RenderView(int index, GObject obj)
		{
			FUIItem_IconFrame_SelectComponent.GetFromPool(obj, this).SetData(HeadFrame_List[index]);
		}

		public void SetFrameId(int frameId)
		{
			SelectFrameId = frameId;
			if (SelectFrameId != UserInfoComponent.Instance.UserInfo.HeadFrame)
			{
				Main.Btn_Sure.visible = true;
			}
			else
			{
				Main.Btn_Sure.visible = false;
			}
		}

		private void OnClickSureButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			PersonalDetailsHelper.RequestUpdateUserInfoAsync(new C2G_Modify_Info()
			{
				Type = (long) ModifyInfoType.Ichangeheadframe,
				Value2 = SelectFrameId
			}).Coroutine();
			// The button hides as soon as the request is sent, without waiting for the reply.
			Main.Btn_Sure.visible = false;
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			ItemPoolComponent<FUIItem_IconFrame_SelectComponent>.DisposePool();
		}
	}
}
