/*
 * Drives the personal details window: it shows the cached UserInfo, opens the name, WhatsApp, icon
 * and Facebook windows, and saves a changed signature. Show asks the server for the player record
 * without waiting and at once fills every field through SetUserInfo. The RefreshIcon, RefreshName
 * and RefreshSignature events also call SetUserInfo, while the RefreshGold and RefreshLv events
 * call their own methods directly. Awake must run before any refresh, because every method writes
 * to the view built in CreateView. Awake also attaches PersonalGameLifeComponent to that view.
 */
using BestHTTP;
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPersonalDetailsComponentAwakeSystem : AwakeSystem<FUIPersonalDetailsComponent>
	{
		public override void Awake(FUIPersonalDetailsComponent self)
		{
			// Called by the framework when the component is added, and forwards to Awake.
			self.Awake();
		}
	}

	public class FUIPersonalDetailsComponent : BaseWindow
	{
		private FUIPersonalDetails fuiPersonalDetails;
		public PersonalGameLifeComponent GameLifeComponent { get; set; }

		public void Awake()
		{
			CreateView();
			// The career lists live on the same view object, so the game-life component is added
			// to that view rather than to this window.
			GameLifeComponent = fuiPersonalDetails.AddComponent<PersonalGameLifeComponent>();
			
			fuiPersonalDetails.PlayerIcon.self.onClick.Add(OnClickChangIconButton);
			fuiPersonalDetails.PlayerIcon.PlayerIcon.VIP.Visible = false;
			fuiPersonalDetails.Btn_ChangeName.onClick.Add(() => { 
				MusicSoundComponent.Instance.PlayButtonClickSound();
				Game.Scene.GetComponent<FUINameSettingComponent>().Show(); 
			});
			fuiPersonalDetails.Btn_BindWhatsApp.onClick.Add(() => { 
				MusicSoundComponent.Instance.PlayButtonClickSound();
				Game.Scene.GetComponent<FUIWhatsAppSettingComponent>().Show(); 
			});
			fuiPersonalDetails.Btn_BindPhone.onClick.Add(OnClickBindButton);
			fuiPersonalDetails.Btn_CopyID.onClick.Add(OnClickCopyIdButton);
			fuiPersonalDetails.Btn_CopyUrl.onClick.Add(OnClickCopyLiveButton);
			fuiPersonalDetails.Btn_Anonym.onClick.Add(() => {
				MusicSoundComponent.Instance.PlayButtonClickSound();
				FUITipComponent.Instance.ShowView(TipLanguageId.Tip_InHideInfo_State);
			});
			fuiPersonalDetails.StateInput.onFocusOut.Add(OnSureChangeSignature);
			fuiPersonalDetails.Btn_BindFaceBook.onClick.Add(OnClickBindFaceBookButton);
		}
		
		private void CreateView()
		{
			FUIComponent FuiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiPersonalDetails = FUIPersonalDetails.CreateInstance();
			fuiPersonalDetails.Name = "PersonalDetails";
			fuiPersonalDetails.MakeFullScreenAndCenter();
			Window = fuiPersonalDetails.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			FuiComponent.Add(fuiPersonalDetails,false);
		}

		public override void Show()
		{
			// This request is fired without being awaited, so the fields below are filled from the
			// cached UserInfo before the record arrives.
			PersonalDetailsHelper.RequestPlayerRecordAsync().Coroutine();
			SetUserInfo(UserInfoComponent.Instance.UserInfo);
			base.Show();
		}
		
		public void RefreshGold(UserInfo  info)
		{
			fuiPersonalDetails.Gold.text = info.NGold.ToCommasNumber();
		}

		public void RefreshLv()
		{
			fuiPersonalDetails.LV.text = $"Lv:{LvUpHelper.GetPlayerLv()}";
			// Below the top level, the bar shows LvUpHelper's progress. At the top level it is
			// pinned to 100, with controller page 1 and a "Max" title.
			if (LvUpHelper.GetPlayerLv() < LvUpHelper.GetMaxLv())
			{
				fuiPersonalDetails.LV_Progress.maxControl.selectedIndex = 0;
				fuiPersonalDetails.LV_Progress.self.value = LvUpHelper.GetLvProgress();
			}
			else
			{
				fuiPersonalDetails.LV_Progress.self.value = 100;
				fuiPersonalDetails.LV_Progress.maxControl.selectedIndex = 1;
				fuiPersonalDetails.LV_Progress.maxTitle.text = "Max";
			}
		}

		public void RefreshVip()
		{
			fuiPersonalDetails.PlayerIcon.VIP.Visible = VIPHelper.GetVipLv() > 0;
			fuiPersonalDetails.PlayerIcon.VIP.VipLv_Text.text = VIPHelper.VipLv;
		}
		
		/// <summary>
		/// The anonymous button is visible only for state 1; every other value hides it.
		/// </summary>
		public void RefreshPlayerState(int state)
		{
			//匿名开关
			fuiPersonalDetails.Btn_Anonym.visible = state == 1;
		}

		public void SetUserInfo(UserInfo info)
		{
			fuiPersonalDetails.WhatsApp.text = string.IsNullOrEmpty(info.WhatsAppNum) ? PersonalLanguageId.NoBind : info.WhatsAppNum;
			// The rename button is hidden while the game entity scene is active.
			fuiPersonalDetails.Btn_ChangeName.visible = !Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene;

			fuiPersonalDetails.StateInput.text = info.Signature;
			fuiPersonalDetails.idText.text = info.NPlayerId.ToString();
			fuiPersonalDetails.PlayerName.text = info.SName;

			//图标
			fuiPersonalDetails.PlayerIcon.PlayerIcon.iconKuang.url = PlayerHelper.GetIconKuang((EPlayerType) info.PlayerType, info.HeadFrame);

			//是否是主播
			fuiPersonalDetails.LiveControl.selectedIndex = info.PlayerType == (int) EPlayerType.EPlayerTypeLive ? 1 : 0;
			fuiPersonalDetails.Url.text = info.YouTubeUrl;
			RefreshGold(info);
			RefreshLv();
			RefreshVip();
			RefreshPlayerState(info.PlayerState);

			// An SPic equal to the player ID string marks an uploaded photo, which
			// PhotoManagerComponent fetches. Any other value, such as "3" for player 1001, is
			// turned into a built-in icon URL.
			if (info.SPic.Equals(info.NPlayerId.ToString()))
			{
				PhotoManagerComponent.Instance.GetPhoto(info.NPlayerId, fuiPersonalDetails.PlayerIcon.PlayerIcon.playerIcon.playerIcon);
			}
			else
			{
				fuiPersonalDetails.PlayerIcon.PlayerIcon.playerIcon.playerIcon.url = PlayerHelper.GetIcon(info.SPic);
			}

			// A bound phone is shown masked and hides the bind button; otherwise the "not bound"
			// text and the button appear.
			if (!string.IsNullOrEmpty(info.Phone))
			{
				fuiPersonalDetails.Phone.text = UtilFunc.HidePhoneNum(info.Phone);
				fuiPersonalDetails.Btn_BindPhone.visible = false;
			}
			else
			{
				fuiPersonalDetails.Phone.text = PersonalLanguageId.NoBind;
				fuiPersonalDetails.Btn_BindPhone.visible = true;
			}
			SetBindFaceBookState();
		}

		public void SetBindFaceBookState()
		{
			// This reads BindState from UserInfoComponent, not from the UserInfo passed to
			// SetUserInfo.
			if (UserInfoComponent.Instance.BindState == 1)
			{
				fuiPersonalDetails.FaceBook.text = PersonalLanguageId.HaveBind;
				fuiPersonalDetails.Btn_BindFaceBook.visible = false;
				fuiPersonalDetails.FaceBookAward.visible = false;
			}
			else
			{
				fuiPersonalDetails.FaceBook.text = PersonalLanguageId.NoBind;
				fuiPersonalDetails.Btn_BindFaceBook.visible = true;
				fuiPersonalDetails.FaceBookAward.visible = true;
			}
		}

		private void OnClickChangIconButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIPlayerIconSelectComponent>().Show();
		}
		
		private void OnClickBindFaceBookButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIBindFaceBookComponent>().Show();
		}

		private void OnSureChangeSignature()
		{
			// Runs on focus out. Unchanged text returns silently, so leaving the field without
			// edits sends nothing.
			if(fuiPersonalDetails.StateInput.text == UserInfoComponent.Instance.UserInfo.Signature)
				return;
			// The limit counts bytes from Encoding.Default rather than characters. Newlines are
			// removed first, so they do not count toward it.
			if (System.Text.Encoding.Default.GetByteCount(fuiPersonalDetails.StateInput.text.Replace("\n", "")) > 140)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.OverSignatureLimit);
				return;
			}

			if (PersonalDetailsHelper.IsHaveMaskWord(fuiPersonalDetails.StateInput.text))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.StateContainMaskWord);
				return;
			}
			
			// The click sound plays only once a request is actually sent.
			MusicSoundComponent.Instance.PlayButtonClickSound();
			PersonalDetailsHelper.RequestUpdateUserInfoAsync(new C2G_Modify_Info
			{
				Type = (long) ModifyInfoType.EModifySignature,
				Value = fuiPersonalDetails.StateInput.text
			}).Coroutine();
		}

		private void OnClickBindButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Shows a tip only; no binding request is made from here.
			FUITipComponent.Instance.ShowView(TipLanguageId.CantBindPhone);
		}

		private void OnClickCopyIdButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Copies the text already shown in the field, which is whatever SetUserInfo last wrote
			// there.
			ETModel.Game.Scene.GetComponent<PlatformPluginsComponent>().Copy(fuiPersonalDetails.idText.text);
			FUITipComponent.Instance.ShowView( TipLanguageId.CopySucceed);
		}

		private void OnClickCopyLiveButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			ETModel.Game.Scene.GetComponent<PlatformPluginsComponent>().Copy(fuiPersonalDetails.Url.text);
			FUITipComponent.Instance.ShowView( TipLanguageId.CopySucceed);
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(fuiPersonalDetails.BaseWindow);
		}
	}
}
