/*
 * Drives the login gift-bag window. Show loops the first spine animation and arms a one-shot click
 * guard. A click requests the new-player gift bag and disarms the guard until Show runs again.
 * Either Over overload then plays the closing animation and waits for its length. The overload
 * that takes rewards, when given a non-null value, raises the award event before hiding the
 * window.
 */
using ETModel;

namespace ETHotfix
{
    public class FUILoginGiftBagComponent : WindowComponent
    {
        private FUILoginGiftBag loginGiftBag;
        /// <summary>
        /// Cleared on the first accepted click so repeated taps cannot send more requests. Show
        /// sets it again.
        /// </summary>
        private bool isCanClick;

        public void Awake()
        {
            CreateView();
            loginGiftBag.spine_anim.onClick.Add(OnClickGiftBag);
        }

        public override void Show()
        {
            loginGiftBag.spine_anim.visible = true;
            // Re-initializing the spine object puts the animation back on its first loop each time
            // the window is shown.
            loginGiftBag.spine_anim.spineAnimation.Initialize(true);
            loginGiftBag.spine_anim.spineAnimation.AnimationState.SetAnimation(0, "animation1", true);
            isCanClick = true;
            base.Show();
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            loginGiftBag = FUILoginGiftBag.CreateInstance();
            loginGiftBag.Name = "LoginGiftBag";
            loginGiftBag.MakeFullScreenAndCenter();
            IsAnim = false;
            Window = loginGiftBag.AddComponent<FUIWindowComponent>();
            fuiComponent.Add(loginGiftBag);
        }

        private void OnClickGiftBag()
        {
            // The click sound plays even when the guard rejects the click.
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (isCanClick)
            {
                isCanClick = false;
                // The request is started without being awaited. The reply is expected to come back
                // through Over.
                GiftBagHelper.RequestGiftBagGetAsync(EGiftBagType.NewPlayer).Coroutine();
            }
        }

        public void Over(M_Rewardss rewardss)
        {
            PlayOver(rewardss).Coroutine();
        }
        public void Over()
        {
            PlayOver().Coroutine();
        }

        private async ETVoid PlayOver(M_Rewardss m_Rewardss)
        {
            var trackEntry = loginGiftBag.spine_anim.spineAnimation.AnimationState.SetAnimation(0, "animation2", false);
            // Converts the closing clip's length from seconds to milliseconds. For example, start
            // 0 and end 1.2 give a wait of 1200 ms.
            var timer = (long)((trackEntry.AnimationEnd - trackEntry.AnimationStart) * 1000);
            await TimerComponent.Instance.WaitAsync(timer);
            if (m_Rewardss != null)
            {
                Game.EventSystem.Run("ShowView_Award", m_Rewardss);
                // Sets a 1.3 second delay on the active-popup component before the award popup is
                // activated.
                Game.Scene.GetComponent<ActivePopupWindowComponent>().DelayShowTime = 1.3f;
                Game.Scene.GetComponent<FUIAwardComponent>().ActivePopupWindow();
            }
            // The spine object is hidden before Hide, so the next Show has to turn it visible
            // again.
            loginGiftBag.spine_anim.visible = false;
            Hide();
        }
        private async ETVoid PlayOver()
        {
            var trackEntry = loginGiftBag.spine_anim.spineAnimation.AnimationState.SetAnimation(0, "animation2", false);
            var timer = (long)((trackEntry.AnimationEnd - trackEntry.AnimationStart) * 1000);
            await TimerComponent.Instance.WaitAsync(timer);
            loginGiftBag.spine_anim.visible = false;
            Hide();
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
        }
    }
}
