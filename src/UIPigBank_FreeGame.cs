/*
 * Runs a two-button choice panel that appears before a special game. SetData resets both buttons
 * to the controller index for the given bank and clears their state. It then makes the panel
 * visible at alpha 0, plays its t0 transition, and accepts a click only after a one-second delay.
 * The first click on either button locks both buttons, highlights the chosen one, dims the other
 * and starts a different server request. PlayScreen later plays a spine animation, raises one of
 * two events depending on the game type, and hides the panel.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using System;
using ETModel;
using Spine.Unity;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPigBank_FreeGameComponentAwakeSystem : AwakeSystem<FUIPigBank_FreeGameComponent, FUIPigBank_FreeGame>   // 定义方法 AwakeSystem new处理
    {
        public override void Awake(FUIPigBank_FreeGameComponent self, FUIPigBank_FreeGame main)
        {
            self.Awake(main);
        }
    }

    public class FUIPigBank_FreeGameComponent : Component
    {
        private FUIPigBank_FreeGame PigBank_FreeGame;
        /// <summary>
        /// Shared by both buttons: set by DelayCanClick and cleared by whichever click comes first,
        /// so at most one choice counts per SetData.
        /// </summary>
        private bool IsCanClick;

        public void Awake(FUIPigBank_FreeGame freeGame)
        {
            this.PigBank_FreeGame = freeGame;
            PigBank_FreeGame.Btn_PigBank.self.onClick.Add(OnClickPigBankButton);
            PigBank_FreeGame.Btn_FreeGame.self.onClick.Add(OnClickFreeGameButton);

            // These transitions follow the engine time scale instead of ignoring it.
            PigBank_FreeGame.t0.ignoreEngineTimeScale = false;
            PigBank_FreeGame.Btn_FreeGame.t0.ignoreEngineTimeScale = false;
            PigBank_FreeGame.Btn_PigBank.t0.ignoreEngineTimeScale = false;

        }

        public void SetData(int bank)
        {
            // The bank count is offset by three, so bank 3 selects index 0 and bank 5 selects
            // index 2; a bank below 3 gives a negative index.
            PigBank_FreeGame.Btn_PigBank.TimesState.selectedIndex = bank - 3;
            PigBank_FreeGame.Btn_FreeGame.TimesState.selectedIndex = bank - 3;
            // Both buttons go back to unselected, state 0 and touchable before each showing.
            PigBank_FreeGame.Btn_PigBank.self.selected = false;
            PigBank_FreeGame.Btn_FreeGame.self.selected = false;
            PigBank_FreeGame.Btn_PigBank.state.selectedIndex = 0;
            PigBank_FreeGame.Btn_FreeGame.state.selectedIndex = 0;
            SetState(true);

            // The spine animation stays hidden until Hide runs, and the panel starts fully
            // transparent when t0 begins.
            PigBank_FreeGame.spine_anim.visible = false;
            PigBank_FreeGame.self.alpha = 0;
            PigBank_FreeGame.Visible = true;
            PigBank_FreeGame.t0.Play();
            // Runs detached; SetData returns at once, and clicks during the first 1000 ms are
            // ignored.
            DelayCanClick().Coroutine();
        }

        private async ETVoid DelayCanClick()
        {
            await SlotsHelper.Wait(1000);
            IsCanClick = true;
        }

        private void OnClickPigBankButton()
        {
            if (IsCanClick)
            {
                MusicSoundComponent.Instance.PlaySound("sound_pigbank_select");
                // The gate is cleared before touch is disabled, so a second click in the same
                // frame is also dropped.
                IsCanClick = false;
                SetState(false);
                PigBank_FreeGame.Btn_PigBank.guang.alpha = 1;
                // The chosen button takes state 1 with its highlight fully shown, and the other
                // button takes state 2.
                PigBank_FreeGame.Btn_PigBank.state.selectedIndex = 1;
                PigBank_FreeGame.Btn_PigBank.t0.Play();
                PigBank_FreeGame.Btn_FreeGame.state.selectedIndex = 2;
                // The request runs detached; nothing here waits for its result.
                SlotsPigBankHelper.RequestBonusGameInfoAsync().Coroutine();
            }
        }

        private void SetState(bool isCanTouch)
        {
            PigBank_FreeGame.Btn_PigBank.self.touchable = isCanTouch;
            PigBank_FreeGame.Btn_FreeGame.self.touchable = isCanTouch;
        }

        private void OnClickFreeGameButton()
        {
            if (IsCanClick)
            {
                MusicSoundComponent.Instance.PlaySound("sound_pigbank_select");
                IsCanClick = false;
                SetState(false);
                PigBank_FreeGame.Btn_FreeGame.guang.alpha = 1;
                PigBank_FreeGame.Btn_FreeGame.state.selectedIndex = 1;
                PigBank_FreeGame.Btn_FreeGame.t0.Play();
                PigBank_FreeGame.Btn_PigBank.state.selectedIndex = 2;
                // Mirrors the pig bank handler but sends the free game request.
                SlotsPigBankHelper.RequestSelectFreeGameInfoAsync().Coroutine();
            }
        }

        public void PlayScreen(int freeGameType)
        {
            // Starts the timed sequence without waiting for it.
            Hide(freeGameType).Coroutine();
        }

        public async ETVoid Hide(int freeGameType)
        {
            // After a fixed 2500 ms pause, shows the spine and plays "animation" once on track 0.
            // It then waits for its duration in milliseconds, truncated; a 1.25 s clip gives 1250.
            await SlotsHelper.Wait(2500);
            PigBank_FreeGame.spine_anim.visible = true;
            PigBank_FreeGame.spine_anim.spineAnimation.Initialize(true);
            await SlotsHelper.Wait((long)(PigBank_FreeGame.spine_anim.spineAnimation.AnimationState.SetAnimation(0, "animation", false).Animation.Duration * 1000));

            // Type 0 raises the free game tip event; any other value raises the bonus game event.
            if (freeGameType == 0)
            {
                Game.EventSystem.Run("PigBankFreeGameGameTip");
            }
            else
            {
                Game.EventSystem.Run("PigBankBonusGame");
            }

            // The panel is hidden only after the event has been raised.
            PigBank_FreeGame.Visible = false;
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
                return;

            base.Dispose();         
        }
    }
}
