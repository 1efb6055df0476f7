/*
 * Drives one seat button on a table item. It shows who sits there, as looked up from
 * RoomTableComponent, and on click either enters the table or asks for the occupant's info. Create
 * builds the seat view, parents it and adds this component, whose Awake hooks the click handler.
 * Init must then supply the table id and position before a click can act on them. UpdateSeatState
 * re-reads the role from RoomTableComponent on each call. Entry clicks share a scene-wide
 * "EnterTable" mutex lock.
 */
using System;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_SeatComponentAwakeSystem : AwakeSystem<FUIBtn_SeatComponent>
	{
		public override void Awake(FUIBtn_SeatComponent self)
		{
			self.Awake();
		}
	}
	
	public class FUIBtn_SeatComponent :Component
	{
		private FUIBtn_Seat fuiBtn_Seat;
		private long tableId;
		private int pos;
		private TableRole tableRole;

		public void Awake()
		{
			this.fuiBtn_Seat = GetParent<FUIBtn_Seat>();
			fuiBtn_Seat.self.onClick.Add(OnClickEnterGame);

		}

		public static FUIBtn_SeatComponent Create(GObject gObject,Component parent)
		{
			FUIBtn_Seat fuiBtn_Seat = FUIBtn_Seat.Create(gObject);
			fuiBtn_Seat.Parent = parent;
			return fuiBtn_Seat.AddComponent<FUIBtn_SeatComponent>();
		}
		
		public void Init(long tableId ,int pos ,TableRole info)
		{
			this.tableId = tableId;
			tableRole = info;
			this.pos = pos;
			UpdateSeatState();
		}

		public  void UpdateSeatState()
		{
			// Re-reads the role on every call, replacing the one given to Init. SeatState pages: 0
			// for an empty seat, 1 for a connected occupant, 2 for any other player state, which
			// is shown anonymously.
			tableRole = Game.Scene.GetComponent<RoomTableComponent>().GetTableRole(tableId, pos);
			if (tableRole == null)
			{
				fuiBtn_Seat.SeatState.selectedIndex = 0;
			}
			else if (tableRole.PlayerState == (int)EPlayerState.EpsConnected)
			{
				fuiBtn_Seat.SeatState.selectedIndex = 1;
				fuiBtn_Seat.name.text = tableRole.Name;
				// An Icon equal to the role id's text means a player photo, fetched by
				// PhotoManagerComponent into the icon loader; any other Icon is mapped to an icon
				// URL.
				if (tableRole.Icon.Equals(tableRole.RoleId.ToString()))
				{
					PhotoManagerComponent.Instance.GetPhoto(tableRole.RoleId,fuiBtn_Seat.Playericon.playerIcon.playerIcon);
				}
				else
				{
					fuiBtn_Seat.Playericon.playerIcon.playerIcon.url = PlayerHelper.GetIcon(tableRole.Icon);
				}

				// VIPState page 0 shows the badge when vip is above zero; for example, vip 3 gives
				// page 0 with the text "3", and vip 0 gives page 1.
				fuiBtn_Seat.Playericon.VIPState.selectedIndex = tableRole.vip > 0 ? 0 : 1;
				fuiBtn_Seat.Playericon.VIP.VipLv_Text.text = tableRole.vip.ToString();
				fuiBtn_Seat.Playericon.iconKuang.url = PlayerHelper.GetIconKuang((EPlayerType) tableRole.PlayerType,tableRole.HeadFrame);
			}
			else
			{
				fuiBtn_Seat.Playericon.VIPState.selectedIndex = 1;
				fuiBtn_Seat.SeatState.selectedIndex = 2;
				fuiBtn_Seat.name.text = TipLanguageId.Text_Anonoym;
				fuiBtn_Seat.Playericon.playerIcon.playerIcon.url = PlayerHelper.GetAnonymIcon();
				fuiBtn_Seat.Playericon.iconKuang.url = PlayerHelper.GetAnonymIconKuang();
			}
		}

		private bool IsCanEnter(RoomConfig config)
		{
			// && binds tighter than ||, so the level limit only rejects new players, while the
			// gold and VIP limits reject anyone below them.
			if (UserInfoComponent.Instance.UserInfo.NGold < config.GoldLimit ||
			    VIPHelper.GetVipLv() < config.VipLimit
			    || LvUpHelper.GetPlayerLv() < config.LvLimit && UserInfoComponent.Instance.UserInfo.IsNewPlayer)
			{
				return false;
			}

			return true;
		}
		
		public void OnClickEnterGame()
		{
			// Takes the "EnterTable" lock with a 500 argument before anything else; if it is
			// already held, the click is dropped. The rejection path below releases the lock
			// before returning.
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("EnterTable", 500))
			{
				return;
			}
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (!IsCanEnter(Game.Scene.GetComponent<RoomTableComponent>().RoomConfig))
			{
				Game.Scene.GetComponent<FUIRoomDialogComponent>().SetData(Game.Scene.GetComponent<RoomTableComponent>().RoomConfig);
				Game.Scene.GetComponent<MutexLockComponent>().Leave("EnterTable");
				return;
			}
			
			
			// Page 0 is set by UpdateSeatState for an empty seat, so only empty seats try to join.
			if (fuiBtn_Seat.SeatState.selectedIndex == 0)
			{
				GameEntityBase current = Game.Scene.GetComponent<GameEntityComponent>().GetCurrentEntityBase();
				if (current.State!= EDownLoadingState.Updated && current.TotalSize > 1024 * 1024)
				{
					// TotalSize is divided by 1024 as an integer before the float step, so
					// 5,242,880 bytes gives 5120, then 5.00, which is shown as "5.00".
					double total = current.TotalSize /1024 * 1.0/ 1024.0;
					FUIDialogComponent.Instance.ShowQueueCancelSure(
						DialogLanguageId.GameDownLoad($"{total:F2}"),null,
						()=>{
							RoomHelper.EnterTableAsync(tableId,pos).Coroutine();						
						},true);
				}
				else
				{
					RoomHelper.EnterTableAsync(tableId,pos).Coroutine();						
				}

				
			}
			else
			{
				// Occupied seat: asks for the seated player's details by role id.
				OtherPlayerHelper.RequestPlayerInfoAsync(tableRole.RoleId).Coroutine();
			}
		}

		
		public override void Dispose()
		{
			if(IsDisposed)
				return;
	
			base.Dispose();
			// The seat view is disposed after the component itself.
			fuiBtn_Seat.Dispose();
		}
	}
}
