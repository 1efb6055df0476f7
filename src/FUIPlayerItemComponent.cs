/*
 * Runs one seat of the player list: it shows a player's identity, gold and win amount, counts the
 * gold up at settlement and drives a speaking indicator from voice volume. It is taken from a pool
 * together with its FUIPlayerItem view and reads that view as its parent in Awake. Settlement runs
 * on a per-seat CoroutineManager and tween, which ResetItem and Dispose stop. Voice updates share
 * one cancellation source, so each new volume report ends the previous auto-close timer.
 */
using System;
using UnityEngine;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPlayerItemComponentAwakeSystem : AwakeSystem<FUIPlayerItemComponent>
	{
		public override void Awake(FUIPlayerItemComponent self)
		{
			self.Awake();
		}
	}

	public class FUIPlayerItemComponent : ItemPoolComponent<FUIPlayerItemComponent>
	{
		public long AccountId { get; set; }

		private FUIPlayerItem playerItem;

		private long gold;

		private M2C_Yafen mInfo;
		private CoroutineManager coroutineManager;
		// The settlement count-up, killed when the seat is reset or disposed.
		private Tweener settleTween;
		private UserInfo self;
		
		/// <summary>
		/// SetUserData sets index 0 for an occupied seat; ResetItem sets 1, 2 or 3.
		/// </summary>
		public bool isHavePlayer => this.playerItem.PlayerState.selectedIndex == 0;
		public EPlayerVoiceState EVoiceState { get; set; }

		private int lastVolum;
		public System.Threading.CancellationTokenSource cancellationTokenSource;

		/// <summary>
		/// Sets the view's parent, and the icon's parent to the view, before the component is
		/// pooled, so Awake's GetParent finds the view.
		/// </summary>
		public static FUIPlayerItemComponent GetFromPool(FairyGUI.GObject gObject, Component parent)
		{
			FUIPlayerItem fuiPlayerItem = FUIPlayerItem.GetFromPool(gObject);
			fuiPlayerItem.Parent = parent;
			fuiPlayerItem.Icon.Parent = fuiPlayerItem;
			return GetFromPool(fuiPlayerItem);
		}

		public Vector2 GetGoldScreenPos()
		{
			return this.playerItem.gold_pos.LocalToGlobal(Vector2.zero);
		}

		/// <summary>
		/// self is the local user's info, compared by id throughout to treat the own seat apart.
		/// </summary>
		public void Awake()
		{
			this.self = Game.Scene.GetComponent<UserInfoComponent>().UserInfo;
			this.coroutineManager = this.GameObject.AddComponent<CoroutineManager>();
			this.playerItem = this.GetParent<FUIPlayerItem>();
			this.SetPlayerVoiceState(EPlayerVoiceState.NoSpeak);
			
			this.playerItem.Icon.self.onClick.Add(OnClickIcon);
			this.playerItem.voiceMain.Btn_Voice.onClick.Add(OnClickVoiceButton);
			this.lastVolum = 0;
		}

		public void OnClickIcon()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Clicking one's own icon opens personal details; any other seat requests that
			// player's info.
			if (AccountId == self.NPlayerId)
			{
				Game.EventSystem.Run("ShowView_PersonalDetails");
				return;
			}
			OtherPlayerHelper.RequestPlayerInfoAsync(AccountId, -1).Coroutine();
		}

		#region Gold

		public void SetGold(long gold)
		{
			this.gold = gold;
			GoldHelper.SetGold(this.playerItem.goldNum, gold);
		}

		/// <summary>
		/// Unlike SetGold, which replaces the shown total, this adds to it, as the settlement
		/// count-up does step by step.
		/// </summary>
		public void AddScore(long gold)
		{
			this.gold += gold;
			GoldHelper.SetGold(this.playerItem.goldNum, this.gold);
		}

		#endregion
		

		
		#region SetData

		public void SetUserData(M_Role_Show_Info info)
		{
			this.playerItem.PlayerState.selectedIndex = 0;
			this.gold = info.FGold;
			this.AccountId = info.Id;
			this.playerItem.winGoldNum.visible = false;

			// Real name and icon are shown when PlayerState is 0 or the seat is the local
			// player's; otherwise an anonymous name, icon and frame, with VIP state 1.
			if (info.PlayerState == 0 || info.Id == self.NPlayerId)
			{
				this.playerItem.nickName.text = info.Name;
				// When Pic equals the player's id as text, the photo is fetched by id; otherwise
				// Pic is passed to PlayerHelper.GetIcon.
				if (info.Pic.Equals(info.Id.ToString()))
				{
					PhotoManagerComponent.Instance.GetPhoto(info.Id,playerItem.Icon.playerIcon.playerIcon);
				}
				else
				{			
					this.playerItem.Icon.playerIcon.playerIcon.url = PlayerHelper.GetIcon(info.Pic);
				}
				this.playerItem.Icon.iconKuang.url = PlayerHelper.GetIconKuang((EPlayerType)info.PlayerType,info.HeadFrame);
				this.playerItem.Icon.VIPState.selectedIndex = info.Vip > 0 ? 0 : 1;
				this.playerItem.Icon.VIP.VipLv_Text.text = info.Vip.ToString();
			}
			else
			{
				this.playerItem.Icon.VIPState.selectedIndex = 1;
				this.playerItem.nickName.text = TipLanguageId.Text_HideInfoPlayer;
				this.playerItem.Icon.playerIcon.playerIcon.url = PlayerHelper.GetAnonymIcon();
				this.playerItem.Icon.iconKuang.url = PlayerHelper.GetAnonymIconKuang();
			}
			GoldHelper.SetGold(this.playerItem.goldNum, this.gold);
			this.SetPlayBg(info.Id);
			// The local player's seat starts muted; the others start silent.
			if (info.Id == self.NPlayerId)
			{
				this.SetPlayerVoiceState(EPlayerVoiceState.Mute);
			}
			else
			{
				this.SetPlayerVoiceState(EPlayerVoiceState.NoSpeak);
			}
		}

		/// <summary>
		/// Builds a local bet message holding only the given lights and this seat's id.
		/// </summary>
		public void InitLingts(System.Collections.Generic.List<long> light)
		{
			this.mInfo = new M2C_Yafen();
			this.mInfo.LightsNb1.AddRange(light);
			this.mInfo.RoleId = this.AccountId;
		}

		public void SetYafenInfo(M2C_Yafen info)
		{
			this.mInfo = info;
		}

		public void UpdateSelfInfo()
		{
			this.playerItem.nickName.text = self.SName;
			if (self.SPic.Equals(self.NPlayerId.ToString()))
			{
				PhotoManagerComponent.Instance.GetPhoto(self.NPlayerId,playerItem.Icon.playerIcon.playerIcon);
			}
			else
			{			
				this.playerItem.Icon.playerIcon.playerIcon.url = PlayerHelper.GetIcon(self.SPic);
			}
			this.playerItem.Icon.iconKuang.url = PlayerHelper.GetIconKuang((EPlayerType)self.PlayerType ,self.HeadFrame);
			this.playerItem.Icon.VIPState.selectedIndex = VIPHelper.GetVipLv() > 0 ? 0 : 1;
			this.playerItem.Icon.VIP.VipLv_Text.text = VIPHelper.VipLv;
		}

		#endregion

		#region Button

		/// <summary>
		/// Stops any running settlement and its count-up before changing state; with isKeepPos the
		/// state becomes 3 for the local player and 2 for others, else 1.
		/// </summary>
		public void ResetItem(bool isKeepPos = false)
		{			
			this.coroutineManager.StopAllCoroutines();
			this.settleTween?.Kill();
			
			if (isKeepPos)
			{
				this.playerItem.PlayerState.selectedIndex = AccountId == self.NPlayerId? 3 : 2;	
			}
			else
			{
				this.playerItem.PlayerState.selectedIndex = 1;
			}
		}

		
		public void Settle(JsRole info)
		{
			this.coroutineManager.StartCoroutine(StatrSettle(info));
		}

		/// <summary>
		/// Shows +DiffGold; after 1 s the count-up starts, and 4 s later the win is hidden and the
		/// background reset.
		/// </summary>
		private System.Collections.Generic.IEnumerator<WaitForSeconds> StatrSettle(JsRole info)
		{
			this.playerItem.winGoldNum.visible = true;
			GoldHelper.SetGold(this.playerItem.winGoldNum, info.DiffGold);
			this.playerItem.winGoldNum.text = "+" + this.playerItem.winGoldNum.text;
			
			// pre is the gold still to add, the new total minus the shown gold; tweening it to 0
			// adds each step's drop in whole gold (the drop of its whole part, so no fraction is
			// lost), so the seat counts up to info.Gold over 3s.
			double pre = (info.Gold-this.gold);

			yield return new WaitForSeconds(1f);
			// E.g. shown 100 and new total 250 give pre 150; a step to 149.6 adds 150 - 149 = 1,
			// and at 0 the total reaches 250.
			this.settleTween = DOTween.To(()=> pre,value=>{
				this.AddScore((long)pre-(long)value);
				pre = value;
			}, 0, 3f).SetEase(Ease.Linear);
			yield return new WaitForSeconds(4f);
			this.playerItem.winGoldNum.visible = false;
			this.SetPlayBg(info.RoleId);
		}

		/// <summary>
		/// Shows the win amount for 4 seconds without changing the gold total.
		/// </summary>
		public async ETTask SettleSelf(long gold)
		{
			this.playerItem.winGoldNum.visible = true;
			GoldHelper.SetGold(this.playerItem.winGoldNum, gold);
			this.playerItem.winGoldNum.text = "+" + this.playerItem.winGoldNum.text;
			await TimerComponent.Instance.WaitAsync(4000);
			// The seat may have been disposed (the table left) while the win showed.
			if (this.IsDisposed)
			{
				return;
			}
			this.playerItem.winGoldNum.visible = false;
		}
		

		#endregion

		#region bg

		public void SetPlayBg(long playerID)
		{
			if (playerID == self.NPlayerId)
			{
				this.playerItem.bgControl.selectedIndex = 1;
			}
			else
			{
				this.playerItem.bgControl.selectedIndex = 0;
			}
		}

		#endregion

		

		public void OnClickVoiceButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
		}

		public void SetPlayerVoiceState(EPlayerVoiceState state)
		{
			EVoiceState = state;
			playerItem.voiceMain.state.selectedIndex = (int)EVoiceState;
		}

		/// <summary>
		/// Cancelling the previous source runs the earlier AutoCloseVoice callback, which returns a
		/// non-muted seat to NoSpeak; a new source is made for this call.
		/// </summary>
		public void PlayVoiceTransition(int volume)
		{
			this.cancellationTokenSource?.Cancel();
			cancellationTokenSource = new System.Threading.CancellationTokenSource();
			
			//有人在说话
			if (volume > 0 && EVoiceState != EPlayerVoiceState.Mute)
			{
				SetPlayerVoiceState(EPlayerVoiceState.Speak);
				DOTween.To(()=> this.lastVolum,value=>{
					playerItem.voiceMain.speaking.self.value = value;
					lastVolum = value;
				}, volume, 0.2f);
				playerItem.voiceMain.speaking.playVoice.Play();
				AutoCloseVoice(volume, cancellationTokenSource.Token).Coroutine();
			}
		}

		/// <summary>
		/// Returns the seat to NoSpeak after 200 ms, or as soon as the next PlayVoiceTransition
		/// cancels the token, and stores volume as lastVolum, the start of the next tween.
		/// </summary>
		public async ETVoid AutoCloseVoice(int volume ,System.Threading.CancellationToken cancellationToken)
		{
			cancellationToken.Register(() =>
			{
				if (this.EVoiceState != EPlayerVoiceState.Mute)
				{
					SetPlayerVoiceState(EPlayerVoiceState.NoSpeak);
					lastVolum = volume;
				}
			});
			await TimerComponent.Instance.WaitAsync(200,cancellationToken);
			if (this.EVoiceState != EPlayerVoiceState.Mute)
			{
				SetPlayerVoiceState(EPlayerVoiceState.NoSpeak);
				lastVolum = volume;
			}
			
		}


		/// <summary>
		/// Cancels the voice token, disposes the view this component sits on, and stops the
		/// settlement coroutines and count-up.
		/// </summary>
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			this.cancellationTokenSource?.Cancel();
			this.cancellationTokenSource = null;
			this.playerItem.Dispose();
			this.playerItem = null;
			this.mInfo = null;
			self = null;
			
			this.AccountId = 0;
			this.gold = 0;
			this.coroutineManager.StopAllCoroutines();
			this.settleTween?.Kill();
		}
	}
}
