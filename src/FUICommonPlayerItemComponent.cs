/*
 * Drives a reusable player avatar item. The awake system binds the component to its parent item
 * and click handlers, and GetFromPool hands back a pooled item, reusing its component or adding
 * one. Each setter copies the id and state, then fills the name, icon, VIP indicator and frame
 * from a single data source. Custom photos come from PhotoManagerComponent: the virtual-list
 * variants apply them only if the cell still shows the same player, and the rank variants put
 * anonymous details in place of a non-zero-state player. Clicking the avatar opens the local
 * player's details or requests another player's info.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Forwards the framework's awake callback to Awake, which binds the component to its parent
	/// item.
	/// </summary>
	[ObjectSystem]
	public class FUICommonPlayerItemComponentAwakeSystem : AwakeSystem<FUICommonPlayerItemComponent>
	{
		public override void Awake(FUICommonPlayerItemComponent self)
		{
			self.Awake();
		}
	}
	
	/// <summary>
	/// 与FUICommonPlayerItem对应的组件,用于处理头像
	/// </summary>
	public class FUICommonPlayerItemComponent: Component
	{
		public long PlayerId { get; set; }
		
		/// <summary>
		/// Copied from the role on every set; the click handler passes it on when requesting
		/// another player's info. In the rank setters, a non-zero value means anonymous display
		/// unless the entry is the local player.
		/// </summary>
		public int PlayerState;
		
		/// <summary>
		/// The owning item, resolved in Awake and disposed together with this component.
		/// </summary>
		FUICommonPlayerItem fuiCommonPlayerItem;
		

		public void Awake()
		{
			// The parent must be a FUICommonPlayerItem; GetFromPool guarantees this by adding the
			// component onto the pooled item.
			fuiCommonPlayerItem = GetParent<FUICommonPlayerItem>();

			fuiCommonPlayerItem.iconButton.self.onClick.Add(OnClickIconButton);
			// The whole item stops click propagation, so taps on it do not also reach the
			// containers behind it.
			fuiCommonPlayerItem.self.onClick.Add((context) =>context.StopPropagation());
		}

		public static FUICommonPlayerItemComponent GetFromPool(FairyGUI.GObject gObject,Component parent)
		{
			FUICommonPlayerItem fuiCommonPlayerItem = FUICommonPlayerItem.GetFromPool(gObject);
			fuiCommonPlayerItem.Parent = parent;
			FUICommonPlayerItemComponent playerItemComponent = fuiCommonPlayerItem.GetComponent<FUICommonPlayerItemComponent>();
			// A pooled item can still carry its component from earlier use; reusing it avoids a
			// second Awake, which would bind the click handler again.
			if (playerItemComponent == null)
			{
				playerItemComponent = fuiCommonPlayerItem.AddComponent<FUICommonPlayerItemComponent>();
			}
			return playerItemComponent;
		}

		/// <summary>
		/// 通用头像数据
		/// </summary>
		/// <param name="role"></param>
		public void SetCommonPlayerInfo(M_Role_Base_Info role)
		{
			PlayerId = role.Id;
			PlayerState = role.PlayerState;
			fuiCommonPlayerItem.playerName.text = role.Name;

			// A Pic equal to the player's id as text (id 1001, Pic "1001") marks an uploaded photo
			// that is fetched by account id. Any other Pic names a built-in icon that
			// PlayerHelper.GetIcon resolves.
			if (role.Pic.Equals(PlayerId.ToString()))
			{
				PhotoManagerComponent.Instance.GetPhoto(PlayerId, fuiCommonPlayerItem.iconButton.playerIcon.playerIcon);
			}
			else
			{
				fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.url =PlayerHelper.GetIcon(role.Pic);
			}
			// Controller index 0 when Vip is above zero and 1 otherwise, e.g. Vip 0 gives index 1.
			// The level text is written in both cases.
			fuiCommonPlayerItem.iconButton.VIPState.selectedIndex =  role.Vip>0 ? 0 : 1;
			fuiCommonPlayerItem.iconButton.VIP.VipLv_Text.text = role.Vip.ToString();
			fuiCommonPlayerItem.iconButton.iconKuang.url =  PlayerHelper.GetIconKuang((EPlayerType)role.PlayerType, role.HeadFrame);
		}
		
		/// <summary>
		/// 排行榜数据
		/// </summary>
		/// <param name="role"></param>
		public void SetCommonPlayerInfo_Rank(M_Role_Show_Info role)
		{
			PlayerId = role.Id;
			PlayerState = role.PlayerState;
			// Real details appear only when PlayerState is 0 or the entry is the local player.
			// Otherwise the name becomes the hide-info text, the icon and frame become the
			// anonymous ones, and the VIP controller is set to 1.
			if (role.PlayerState == 0 || PlayerId == UserInfoComponent.Instance.UserInfo.NPlayerId)
			{
				fuiCommonPlayerItem.playerName.text = role.Name;

				if (role.Pic.Equals(PlayerId.ToString()))
				{
					PhotoManagerComponent.Instance.GetPhoto(PlayerId, fuiCommonPlayerItem.iconButton.playerIcon.playerIcon);
				}
				else
				{
					fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.url = PlayerHelper.GetIcon(role.Pic);
				}
				fuiCommonPlayerItem.iconButton.VIPState.selectedIndex =  role.Vip>0 ? 0 : 1;
				fuiCommonPlayerItem.iconButton.VIP.VipLv_Text.text = role.Vip.ToString();
				fuiCommonPlayerItem.iconButton.iconKuang.url =  PlayerHelper.GetIconKuang((EPlayerType)role.PlayerType, role.HeadFrame);
			}
			else
			{
				fuiCommonPlayerItem.iconButton.VIPState.selectedIndex = 1;
				fuiCommonPlayerItem.playerName.text = TipLanguageId.Text_HideInfoPlayer;//隐私玩家
				fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.url = PlayerHelper.GetAnonymIcon();
				fuiCommonPlayerItem.iconButton.iconKuang.url = PlayerHelper.GetAnonymIconKuang();
			}
		}
		
		/// <summary>
		/// 排行榜数据
		/// </summary>
		/// <param name="role"></param>
		/// <param name="index"></param>
		/// <param name="gList"></param>
		public void SetCommonPlayerInfoForVirtualList_Rank(M_Role_Show_Info role,int index, GList gList)
		{
			PlayerId = role.Id;
			PlayerState = role.PlayerState;
			if (role.PlayerState == 0 || PlayerId == UserInfoComponent.Instance.UserInfo.NPlayerId)
			{
				fuiCommonPlayerItem.playerName.text = role.Name;
	
				if (role.Pic.Equals(PlayerId.ToString()))
				{
					// Shows the same placeholder icon that PhotoManagerComponent.GetPhoto uses
					// until the downloaded texture arrives.
					fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.url = PlayerHelper.GetIcon("9");

					PhotoManagerComponent.Instance.GetPhotoForVirtualList(PlayerId, index,
						(texture, accountId) =>
						{
							// The callback can run after the list has recycled this cell. It
							// applies the texture only while the list still has a child at this
							// item index and the component still shows the same account; PlayerId
							// is read when the callback runs, not when it was queued.
							if (gList != null && gList.GetChildAt(gList.ItemIndexToChildIndex(index))!=null && PlayerId == accountId)
							{
								// A wide image (200x100, ratio 2) fits by height; a square or tall
								// one (100x100, ratio 1) fits by width.
								if ((float)texture.width / texture.height > 1f)
								{
									fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.fill = FillType.ScaleMatchHeight;
								}
								else
								{
									fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.fill = FillType.ScaleMatchWidth;
								}

								fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.texture = new NTexture(texture);
							}
						});
				}
				else
				{
					fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.url = PlayerHelper.GetIcon(role.Pic);
				}
				
				fuiCommonPlayerItem.iconButton.VIPState.selectedIndex =  role.Vip>0 ? 0 : 1;
				fuiCommonPlayerItem.iconButton.VIP.VipLv_Text.text = role.Vip.ToString();
				fuiCommonPlayerItem.iconButton.iconKuang.url =  PlayerHelper.GetIconKuang((EPlayerType)role.PlayerType, role.HeadFrame);
			}
			else
			{
				fuiCommonPlayerItem.iconButton.VIPState.selectedIndex = 1;
				fuiCommonPlayerItem.playerName.text = TipLanguageId.Text_HideInfoPlayer;//隐私玩家
				fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.url = PlayerHelper.GetAnonymIcon();
				fuiCommonPlayerItem.iconButton.iconKuang.url = PlayerHelper.GetAnonymIconKuang();
			}
		}

		/// <summary>
		/// 优化列表的头像方式
		/// </summary>
		/// <param name="role"></param>
		/// <param name="index"></param>
		/// <param name="gList"></param>
		public void SetCommonPlayerInfoForVirtualList(M_Role_Base_Info role,int index, GList gList)
		{
			// Same flow as the virtual-list rank setter, but with no anonymous branch: the role's
			// details are always shown.
			PlayerId = role.Id;
			PlayerState = role.PlayerState;
			fuiCommonPlayerItem.playerName.text = role.Name;

			if (role.Pic.Equals(PlayerId.ToString()))
			{
				fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.url = PlayerHelper.GetIcon("9");
				
				PhotoManagerComponent.Instance.GetPhotoForVirtualList(PlayerId, index,
					(texture, accountId) =>
					{
						if (gList != null && gList.GetChildAt(gList.ItemIndexToChildIndex(index))!=null && PlayerId == accountId)
						{
							if ((float)texture.width / texture.height > 1f)
							{
								fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.fill = FillType.ScaleMatchHeight;
							}
							else
							{
								fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.fill = FillType.ScaleMatchWidth;
							}

							fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.texture = new NTexture(texture);
						}
					});
			}
			else
			{
				fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.url = PlayerHelper.GetIcon(role.Pic);
			}
			
			fuiCommonPlayerItem.iconButton.VIPState.selectedIndex =  role.Vip>0 ? 0 : 1;
			fuiCommonPlayerItem.iconButton.VIP.VipLv_Text.text = role.Vip.ToString();
			fuiCommonPlayerItem.iconButton.iconKuang.url =  PlayerHelper.GetIconKuang((EPlayerType)role.PlayerType, role.HeadFrame);
		}
		

		/// <summary>
		/// 自己本人头像数据
		/// </summary>
		/// <param name="info"></param>
		public void SetPlayerInfo(UserInfo info)
		{
			// Fills the item from the local player's own data. The VIP indicator and level text
			// come from VIPHelper rather than from info.
			PlayerId = info.NPlayerId;
			PlayerState = info.PlayerState;
			fuiCommonPlayerItem.playerName.text = info.SName;
			if (info.SPic.Equals(info.NPlayerId.ToString()))
			{
				PhotoManagerComponent.Instance.GetPhoto(info.NPlayerId, fuiCommonPlayerItem.iconButton.playerIcon.playerIcon);
			}
			else
			{
				fuiCommonPlayerItem.iconButton.playerIcon.playerIcon.url = PlayerHelper.GetIcon(info.SPic);
			}
			
			fuiCommonPlayerItem.iconButton.VIPState.selectedIndex =  VIPHelper.GetVipLv()>0 ? 0 : 1;
			fuiCommonPlayerItem.iconButton.VIP.VipLv_Text.text = VIPHelper.VipLv;
			fuiCommonPlayerItem.iconButton.iconKuang.url =  PlayerHelper.GetIconKuang((EPlayerType)info.PlayerType, info.HeadFrame);
		}

		//当头像点击
		private void OnClickIconButton(EventContext context)
		{
			// Stops the event here, so the click handler on the whole item and any container
			// handlers do not also react.
			context.StopPropagation();
			MusicSoundComponent.Instance.PlayButtonClickSound();
			
			// Clicking one's own avatar raises the personal-details event. Any other id starts an
			// info request without waiting for it.
			if (PlayerId == UserInfoComponent.Instance.UserInfo.NPlayerId)
			{
				//玩家点击自己头像
				Game.EventSystem.Run("ShowView_PersonalDetails");
				return;
			}
			OtherPlayerHelper.RequestPlayerInfoAsync(PlayerId, PlayerState).Coroutine();
		}
		
		public override void Dispose()
		{
			// If disposing the item below calls back into this method, this check returns early,
			// before the nulled field is touched.
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			
			fuiCommonPlayerItem.Dispose();
			fuiCommonPlayerItem = null;
		}
	}
}
