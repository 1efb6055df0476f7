using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The red packet window: opens a packet not yet taken (Btn_OpenRedPacker asks the chat server) or
	/// shows one with what is left of it. The Awake system is FUIRedPackerComponentAwakeSystem.
	/// </summary>
	public class FUIRedPackerComponent : WindowComponent
	{
		private FUIRedPacker fuiRedPacker;
		private M_RedPacket_Info info;

		public void Awake()
		{
			fuiRedPacker = FUIRedPacker.CreateInstance();
			fuiRedPacker.Name = "RedPacker";
			fuiRedPacker.MakeFullScreenAndCenter();
			Window = fuiRedPacker.AddComponent<FUIWindowComponent>();
			Game.Scene.GetComponent<FUIComponent>().Add(fuiRedPacker, false);
			fuiRedPacker.Btn_OpenRedPacker.onClick.Add(OnClickOpen);
			fuiRedPacker.block.onClick.Add(Hide);
		}

		/// <summary>Shows a packet to open; isSelf marks the player's own packet.</summary>
		public void OpenRedPacker(bool isSelf, M_RedPacket_Info redPacket)
		{
			SetInfo(redPacket);
			fuiRedPacker.SeeControl.selectedIndex = isSelf ? 1 : 0;
			fuiRedPacker.state.selectedIndex = 0;
			Show();
		}

		/// <summary>Shows a packet already opened, with the gold and count left.</summary>
		public void LookRedPacker(M_RedPacket_Info redPacket)
		{
			SetInfo(redPacket);
			fuiRedPacker.state.selectedIndex = 1;
			Show();
		}

		private void SetInfo(M_RedPacket_Info redPacket)
		{
			info = redPacket;
			fuiRedPacker.BlessingWords.text = redPacket.Description;
			fuiRedPacker.moneyProgress.text = $"{GoldHelper.ToCommasNumber(redPacket.TotalGold - redPacket.RemainingGold)}/{GoldHelper.ToCommasNumber(redPacket.TotalGold)}";
			fuiRedPacker.NumberProgress.text = $"{redPacket.TotalCount - redPacket.RemainingCount}/{redPacket.TotalCount}";
		}

		private void OnClickOpen()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			ChatHelper.RequestOpenRedPacker(info.Id).Coroutine();
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			info = null;
		}
	}
}
