using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// The red packet window of the world chat. OpenRedPacker shows a packet not opened yet (page
	/// 0: the open button, and for the sender's own packet the button that looks at who got what);
	/// LookRedPacker shows what a packet gave out (page 1: the player's share, the progress and the
	/// list of receivers with the luckiest one marked once the packet is empty).
	/// </summary>
	public class FUIRedPackerComponent : WindowComponent
	{
		private FUIRedPacker fuiRedPacker;

		/// <summary>
		/// The packet shown, whose id the open and look buttons send.
		/// </summary>
		public M_RedPacket_Info Info { get; private set; }

		/// <summary>
		/// The receiver who got the most, once the packet is empty; 0 before.
		/// </summary>
		public long KingId { get; private set; }

		public void Awake()
		{
			CreateView();
			fuiRedPacker.RedPackerList.SetVirtual();
			fuiRedPacker.RedPackerList.itemRenderer = RenderListItem;
			fuiRedPacker.Btn_OpenRedPacker.onClick.Add(OnClickOpenButton);
			fuiRedPacker.Btn_Luck.onClick.Add(OnClickLuckButton);
			fuiRedPacker.block.onClick.Add(OnClickCloseButton);
			Info = new M_RedPacket_Info();
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiRedPacker = FUIRedPacker.CreateInstance();
			fuiRedPacker.Name = "RedPacker";
			fuiRedPacker.MakeFullScreenAndCenter();
			Window = fuiRedPacker.AddComponent<FUIWindowComponent>();
			fuiComponent.Add(fuiRedPacker, false);
		}

		public void OpenRedPacker(bool isSelf, M_RedPacket_Info info)
		{
			Info = info;
			SetSender(info);
			fuiRedPacker.state.selectedIndex = 0;
			fuiRedPacker.SeeControl.selectedIndex = isSelf ? 1 : 0;
			if (!Window.IsShowing)
			{
				Show();
			}
		}

		public void LookRedPacker(M_RedPacket_Info info)
		{
			Info = info;
			SetSender(info);
			fuiRedPacker.state.selectedIndex = 1;

			M_RedPacket_Role_Info myShare = null;
			M_RedPacket_Role_Info king = null;
			foreach (M_RedPacket_Role_Info roleInfo in info.Infos)
			{
				if (roleInfo.Info.Id == UserInfoComponent.Instance.UserInfo.NPlayerId)
				{
					myShare = roleInfo;
				}
				if (king == null || roleInfo.RedPacketGold > king.RedPacketGold)
				{
					king = roleInfo;
				}
			}
			// The luckiest receiver is known only when every share is taken.
			KingId = info.RemainingCount <= 0 && king != null ? king.Info.Id : 0;

			fuiRedPacker.RobState.selectedIndex = myShare != null ? 0 : 1;
			fuiRedPacker.money.text = myShare != null ? GoldHelper.ToCommasNumber(myShare.RedPacketGold) : "0";
			fuiRedPacker.WinKing.selectedIndex = KingId != 0 && KingId == UserInfoComponent.Instance.UserInfo.NPlayerId ? 1 : 0;
			fuiRedPacker.moneyProgress.text = $"{GoldHelper.ToCommasNumber(info.TotalGold - info.RemainingGold)}/{GoldHelper.ToCommasNumber(info.TotalGold)}";
			fuiRedPacker.NumberProgress.text = $"{info.TotalCount - info.RemainingCount}/{info.TotalCount}";
			fuiRedPacker.RedPackerList.numItems = info.Infos.Count;
			if (!Window.IsShowing)
			{
				Show();
			}
		}

		private void SetSender(M_RedPacket_Info info)
		{
			M_ChatUser_Info sender = info.Sender ?? new M_ChatUser_Info();
			fuiRedPacker.name.text = sender.Name;
			fuiRedPacker.BlessingWords.text = info.Description;
			fuiRedPacker.Btn_Icon.VIPState.selectedIndex = sender.Vip > 0 ? 0 : 1;
			fuiRedPacker.Btn_Icon.VIP.VipLv_Text.text = sender.Vip.ToString();
			ChatHelper.SetIconKuang((EPlayerType)sender.PlayerType, fuiRedPacker.Btn_Icon.iconKuang, sender.HeadFrame);
			ChatHelper.RequestIcon(sender, fuiRedPacker.Btn_Icon.playerIcon.playerIcon, 0, null);
		}

		private void RenderListItem(int index, GObject obj)
		{
			FUIItem_RedPackerPlayerComponent.GetFromPool(obj, this).SetData(Info.Infos[index], KingId, index, fuiRedPacker.RedPackerList);
		}

		private void OnClickOpenButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			fuiRedPacker.open?.Play();
			ChatHelper.RequestOpenRedPacker(Info.Id).Coroutine();
		}

		private void OnClickLuckButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			ChatHelper.RequestLookRedPacker(Info.Id).Coroutine();
		}

		private void OnClickCloseButton()
		{
			Hide();
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			ItemPoolComponent<FUIItem_RedPackerPlayerComponent>.DisposePool();
		}
	}
}
