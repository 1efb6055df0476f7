/*
 * A confirmation dialog for buying free games. It shows the price, plays a Spine show, loop,
 * accept or cancel, and hide sequence, and invokes the stored callback only when the player
 * confirms. ShowView stores the callback, cancels any earlier sequence, and starts the show on a
 * new token. Both buttons stay locked until the one-second show ends. Either button closes the
 * lock and runs its exit sequence on the same token, so Dispose can cancel it.
 */
using System;
using System.Threading;
using FairyGUI;
using ETModel;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGatot_BuyFree_DialogComponentAwakeSystem : AwakeSystem<FUIGatot_BuyFree_DialogComponent>
	{
		public override void Awake(FUIGatot_BuyFree_DialogComponent self)
		{
			self.Awake();
		}
	}

	public class FUIGatot_BuyFree_DialogComponent: WindowComponent
	{
		private FUIGatot_BuyFree_Dialog Main;
		/// <summary>
		/// The callback from ShowView, invoked only by the confirm path, just before hiding.
		/// </summary>
		private Action sure;
		
		private CancellationTokenSource cancellationTokenSource;
		
		/// <summary>
		/// False during the show and after any click, so a double click starts only one exit
		/// sequence.
		/// </summary>
		private bool isCanClick;

		public void Awake()
		{
			CreateView();
			Main.Btn_Cancel.onClick.Add(OnClickCancel);
			Main.Btn_Sure.onClick.Add(OnClickSure);
			Main.show.ignoreEngineTimeScale = false;
		}
		
		private void CreateView()
		{
			var fui = Game.Scene.GetComponent<FUIComponent>();
			Main = FUIGatot_BuyFree_Dialog.CreateInstance();
			Main.Name = "Gatot_BuyFree_Dialog";
			Main.MakeFullScreenAndCenter();
			Window = Main.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			fui.Add(Main, false);
		}

		private void OnClickSure()
		{
			if (isCanClick)
			{
				isCanClick = false;
				MusicSoundComponent.Instance.PlaySound("sound_gatot_buyFree_1");
				// The token source exists here, because isCanClick only becomes true inside
				// ShowAsync, which ShowView starts after creating the source.
				SureAsync(cancellationTokenSource.Token).Coroutine();
			}
		}

		private void OnClickCancel()
		{
			if (isCanClick)
			{
				isCanClick = false;
				MusicSoundComponent.Instance.PlaySound("sound_gatot_buyFree_1");
				CancelAsync(cancellationTokenSource.Token).Coroutine();
			}
		}
		
		public void ShowView(Action action, long gold)
		{
			sure = action;
			Main.Gold.text = GoldHelper.ToAbbreviationNumber(gold, true);
			
			// Stops the previous show or exit sequence before replacing its source.
			cancellationTokenSource?.Cancel();
			cancellationTokenSource = new CancellationTokenSource();

			ShowAsync(cancellationTokenSource.Token).Coroutine();
			Show();
		}

		private async ETVoid ShowAsync(CancellationToken cancellationToken)
		{
			isCanClick = false;
			Main.show.Play();
			Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "show", false);
			await SlotsHelper.Wait(1000, cancellationToken);
			Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "loop", true);
			isCanClick = true;
		}

		/// <summary>
		/// The exit runs 334 ms of accept, 200 ms of hide and 300 ms of the reversed transition,
		/// 834 ms in all, before the callback and Hide.
		/// </summary>
		private async ETVoid SureAsync(CancellationToken cancellationToken)
		{
			Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "accept", false);
			await SlotsHelper.Wait(334, cancellationToken);
			Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "hide", false);
			await SlotsHelper.Wait(200, cancellationToken);
			Main.show.PlayReverse();
			await SlotsHelper.Wait(300, cancellationToken);
			// The callback runs before Hide, and a null callback is skipped.
			sure?.Invoke();
			Hide();
		}

		private async ETVoid CancelAsync(CancellationToken cancellationToken)
		{
			Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "cancel", false);
			await SlotsHelper.Wait(334, cancellationToken);
			Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "hide", false);
			await SlotsHelper.Wait(200, cancellationToken);
			Main.show.PlayReverse();
			await SlotsHelper.Wait(300, cancellationToken);
			Hide();
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			// Cancels any running sequence, so it does not invoke the callback or hide after
			// disposal.
			cancellationTokenSource?.Cancel();
			cancellationTokenSource = null;
		}
    }
}
