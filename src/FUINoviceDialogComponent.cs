/*
 * Shows the end-of-tutorial dialog with a fish or slots message. Its confirm button leaves the
 * current game through InGameToolHelper.Leave and closes the dialog.
 */
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUINoviceDialogComponentAwakeSystem: AwakeSystem<FUINoviceDialogComponent>
	{
		public override void Awake(FUINoviceDialogComponent self)
		{
			self.Awake();
		}
	}

	public class FUINoviceDialogComponent : WindowComponent
	{
		private FUINoviceDialog mainView;

		public void Awake()
		{
			CreateView();
			mainView.Btn_Sure.onClick.Add(OnClickButton);
		}

		private void CreateView()
		{
			FUIComponent gameObeComponent = Game.Scene.GetComponent<FUIComponent>();
			this.mainView = FUINoviceDialog.CreateInstance();
			this.mainView.Name = "NoviceDialog";
			this.mainView.MakeFullScreenAndCenter();
			this.Window = this.mainView.AddComponent<FUIWindowComponent>();
			gameObeComponent.Add(this.mainView, false);
		}

		public void ShowView(int type)
		{
			// Any type other than 1 gets the slots message, including 0 and negative values.
			if (type == 1)
			{
				this.mainView.content.text = NoviceGuideLanguageId.Fish_Over;
			}
			else
			{
				this.mainView.content.text  = NoviceGuideLanguageId.Slots_Over;
			}
			base.Show();
		}

		private void OnClickButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Leave is started without awaiting, so the dialog hides at once while leaving goes on
			// in the background.
			InGameToolHelper.Leave().Coroutine();
			this.Hide();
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
