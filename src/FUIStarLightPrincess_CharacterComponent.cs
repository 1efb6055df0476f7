/*
 * Drives the princess character's Spine poses through a small state field. Idle shows the looping
 * idle pose. Idle_Free and Idle_Multiple each play a timed swap to a celebration pose and back,
 * masked by a flash overlay. A request equal to the current state is ignored. Each timed sequence
 * cancels the previous one through a shared token source. When a sequence ends, it writes Idle
 * straight into the state field, so the next celebration request is accepted again. PlaySound
 * picks a random voice clip that never repeats the previous one.
 */
using ETModel;
using System.Threading;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_CharacterComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_CharacterComponent, FUIStarLightPrincess_Character>
    {
        public override void Awake(FUIStarLightPrincess_CharacterComponent self,FUIStarLightPrincess_Character a)
        {
            self.Awake(a);
        }
    }
    public class FUIStarLightPrincess_CharacterComponent : Component
    {
        private FUIStarLightPrincess_Character Character_Component;


        private CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Starts as None, so the first SetState call for any handled state is never skipped by the
        /// equality check.
        /// </summary>
        private E_Princess_State State;

        /// <summary>
        /// Starts at 0, outside the 1–9 clip range, so the first pick is always used as rolled.
        /// </summary>
        private int LastIndex=0;//查重缓存音效index

        public void Awake(FUIStarLightPrincess_Character component)
        {
            Character_Component = component;
            State = E_Princess_State.None;
            // The flash overlay plays 1.5 times faster than authored.
            Character_Component.Change_Spine.spineAnimation.timeScale = 1.5f;

        }


        public void SetState(E_Princess_State state) 
        {
            // Requests equal to the current state are ignored, so a running celebration cannot be
            // retriggered by the same state until it writes Idle back.
            if (State == state)
                return;
            State = state;
            switch (state)
            {
                case E_Princess_State.Idle:
                    Character_Component.Idle_Spine.visible = true;
                    Character_Component.Idle_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_character_01", true);
                    Character_Component.Free_Spine.visible = false;
                    Character_Component.Multiple_Spine.visible = false;
                    Character_Component.Change_Spine.visible = false;
                    break;
                case E_Princess_State.Idle_Free:
                    cancellationTokenSource?.Cancel();
                    cancellationTokenSource = new CancellationTokenSource();
                    // Hides the other celebration pose in case its sequence was interrupted midway
                    // by this one.
                    Character_Component.Multiple_Spine.visible = false;
                    PlayIdle_Free(cancellationTokenSource.Token).Coroutine();
                    break;
                case E_Princess_State.Idle_Multiple:
                    cancellationTokenSource?.Cancel();
                    cancellationTokenSource = new CancellationTokenSource();
                    Character_Component.Free_Spine.visible = false;
                    PlayIdle_Multiple(cancellationTokenSource.Token).Coroutine();
                    break;
            }
        }

        /// <summary>
        /// Timeline: flash for 200 ms, swap idle for the free pose, wait 470 ms, hide the flash,
        /// wait 500 ms, flash again for 200 ms, swap back to idle, wait 470 ms, hide the flash;
        /// about 1840 ms in all.
        /// </summary>
        private async ETVoid PlayIdle_Free(CancellationToken cancellation) 
        {
            PlaySound();
            Character_Component.Change_Spine.visible = true;
            Character_Component.Change_Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_character_ol_fx", false);
            await SlotsHelper.Wait(200,cancellation);

            Character_Component.Idle_Spine.visible = false;
            Character_Component.Free_Spine.visible = true;
            Character_Component.Free_Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_character_02", false);

            await SlotsHelper.Wait(470, cancellation);

            Character_Component.Change_Spine.visible = false;
            await SlotsHelper.Wait(500, cancellation);

            Character_Component.Change_Spine.visible = true;
            Character_Component.Change_Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_character_ol_fx", false);
            await SlotsHelper.Wait(200, cancellation);

            Character_Component.Free_Spine.visible = false;
            Character_Component.Idle_Spine.visible = true;
            Character_Component.Idle_Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_character_01", true);

            await SlotsHelper.Wait(470, cancellation);
            Character_Component.Change_Spine.visible = false;
            // Assigned directly, without running SetState's Idle branch; the idle pose is already
            // showing at this point.
            State=E_Princess_State.Idle;
        }
        /// <summary>
        /// Same timing as PlayIdle_Free, using the multiplier win pose instead of the free pose.
        /// </summary>
        private async ETVoid PlayIdle_Multiple(CancellationToken cancellation) 
        {
            PlaySound();
            Character_Component.Change_Spine.visible = true;
            Character_Component.Change_Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_character_ol_fx", false);
            await SlotsHelper.Wait(200, cancellation);


            Character_Component.Idle_Spine.visible = false;
            Character_Component.Multiple_Spine.visible = true;
            Character_Component.Multiple_Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_character_03_win", false);

            await SlotsHelper.Wait(470, cancellation);

            Character_Component.Change_Spine.visible = false;
            await SlotsHelper.Wait(500, cancellation);

            Character_Component.Change_Spine.visible = true;
            Character_Component.Change_Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_character_ol_fx", false);
            await SlotsHelper.Wait(200, cancellation);

            Character_Component.Multiple_Spine.visible = false;
            Character_Component.Idle_Spine.visible = true;
            Character_Component.Idle_Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_character_01", true);

            await SlotsHelper.Wait(470, cancellation);
            Character_Component.Change_Spine.visible = false;
            State = E_Princess_State.Idle;
        }
        private void PlaySound() 
        {
            // The integer overload excludes the upper bound, so index ranges from 1 to 9.
            int index = UnityEngine.Random.Range(1, 10);
            if (index != LastIndex)
            {
                LastIndex = index;
                MusicSoundComponent.Instance.PlaySound("sound_stpr_mulIcon" + LastIndex, 1f);
            }
            else 
            {
                // A repeat steps to the next clip and wraps 9 to 1: with last clip 4, rolling 4
                // again plays 5; with last clip 9, rolling 9 again plays 1.
                LastIndex = LastIndex + 1 <= 9 ? LastIndex + 1 : 1;
                MusicSoundComponent.Instance.PlaySound("sound_stpr_mulIcon" + LastIndex, 1f);
            }
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Cancels the token of any sequence that is still running.
            this.cancellationTokenSource?.Cancel();
            this.cancellationTokenSource = null;
        }
    }
}
