/*
 * Window that offers a reward for binding Facebook. Awake builds the view, sets its labels and
 * wires two buttons. Show and the success path of BindHelper.BindFaceBook both call SetData, which
 * picks one of three states from the bind state and the player level. The bind button starts the
 * Facebook SDK flow and leaves the window open. The get button claims the bind gift bag and closes
 * it.
 */
using ETModel;

namespace ETHotfix
{
	public class FUIBindFaceBookComponent: BaseWindow
	{
		private FUIBindFaceBook Main;
		
		public void Awake()
		{
			CreateView();
			this.Main.worldchat_text.text = TipLanguageId.Bind_WrodChat;
			this.Main.givegift_text.text = TipLanguageId.Bind_GiveGift;
			this.Main.Btn_Get.text = TipLanguageId.Bind_Get;
			this.Main.Btn_Bind.onClick.Add(this.OnClickGoBindButton);
			this.Main.Btn_Get.onClick.Add(this.OnClickGetButton);
		}

		private void CreateView()
		{
			FUIComponent uiComponent = Game.Scene.GetComponent<FUIComponent>();
			Main = FUIBindFaceBook.CreateInstance();
			Main.Name = "BindFaceBook";
			Main.MakeFullScreenAndCenter();
			Window = Main.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			uiComponent.Add(Main);
		}

		public override void Show()
		{
			SetData();
			base.Show();
		}

		public void SetData()
		{
			this.Main.Gold.text = GoldHelper.ToCommasNumber(30000000);
			// BindState 0 gives page 0. Any other value gives page 2 when the player level is at
			// or above the NewPlayer limit level, and page 1 otherwise.
			if (UserInfoComponent.Instance.BindState == 0)
			{
				this.Main.State.selectedIndex = 0;
			}
			else
			{
				if (LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.NewPlayer))
				{
					this.Main.State.selectedIndex = 2;
					return;
				}
				this.Main.State.selectedIndex = 1;
			}
		}

		private void OnClickGetButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// The gift-bag request is not awaited, so the window closes before the reply arrives.
			GiftBagHelper.RequestGiftBagGetAsync(EGiftBagType.Bind).Coroutine();
			Game.Scene.GetComponent<ActivePopupWindowComponent>().BreakLink();
			Hide();
		}

		private void OnClickGoBindButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// The window is not hidden here. After a successful bind, BindHelper.BindFaceBook
			// refreshes it through SetData.
			FaceBookSDK.Bind();
			Game.Scene.GetComponent<ActivePopupWindowComponent>().BreakLink();
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(Main.BaseWindow);
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
		}
	}
}
