/*
 * Drives the character's idle animation. SetState ignores a state that is already set. Idle hides
 * the frame animation and loops Spine stand01 at normal speed. Idle_Multiple cancels any earlier
 * sequence and starts a timed one: the frame animation plays twice alongside Spine stand02 and
 * then stand01 at 1.4 speed, and the sequence ends by writing State = Idle directly.
 */
using ETModel;
using System;
using System.Threading;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeus_CharacterComponentAwakeSystem : AwakeSystem<FUIZeus_CharacterComponent, FUIZeus_Character>
    {
        public override void Awake(FUIZeus_CharacterComponent self, FUIZeus_Character a)
        {
            self.Awake(a);
        }
    }

    public class FUIZeus_CharacterComponent : Component
    {
        private FUIZeus_Character Character_Component;
        private CancellationTokenSource cancellationTokenSource;
        public E_Zeus_State State;

        public void Awake(FUIZeus_Character component)
        {
            Character_Component = component;
            // Starting at None means the first SetState(Idle) is not skipped by the repeat check.
            State = E_Zeus_State.None;
        }

        public void SetState(E_Zeus_State state)
        {
            // Because of this check, asking for Idle_Multiple while it is already the state does
            // not restart the sequence.
            if (state == State)
                return;

            State = state;
            switch (state)
            {
                case E_Zeus_State.Idle:
                    Character_Component.Anim.visible = false;
                    Character_Component.Spine.timeScale = 1f;
                    Character_Component.Spine.spineAnimation.AnimationState.SetAnimation(0, "stand01", true);
                    break;
                case E_Zeus_State.Idle_Multiple:
                    // Cancels the token of any earlier sequence before a new one starts.
                    cancellationTokenSource?.Cancel();
                    cancellationTokenSource = new CancellationTokenSource();
                    PlayIdle_Multiple(cancellationTokenSource.Token).Coroutine();
                    break;
                default:
                    break;
            }
        }

        private async ETVoid PlayIdle_Multiple(CancellationToken cancellation)
        {
            Character_Component.Anim.visible = true;
            // Plays the clip from frame 0 through the last frame once.
            Character_Component.Anim.SetPlaySettings(0, -1, 1, -1);
            Character_Component.Anim.playing = true;
            Character_Component.Spine.timeScale = 1.4f;
            Character_Component.Spine.spineAnimation.AnimationState.SetAnimation(0, "stand02", false);

            await SlotsHelper.Wait(380, cancellation);
            Character_Component.Anim.visible = false;
            Character_Component.Anim.frame = 0;

            await SlotsHelper.Wait(980, cancellation);
            Character_Component.Anim.visible = true;
            Character_Component.Anim.SetPlaySettings(0, -1, 1, -1);
            Character_Component.Anim.playing = true;
            await SlotsHelper.Wait(70, cancellation);
            Character_Component.Spine.timeScale = 1.4f;
            Character_Component.Spine.spineAnimation.AnimationState.SetAnimation(0, "stand01", true);
            await SlotsHelper.Wait(310, cancellation);
            Character_Component.Anim.visible = false;
            Character_Component.Anim.frame = 0;
            // This sets the field without calling SetState, so the Idle branch does not run. Spine
            // keeps looping stand01 at 1.4 speed, and a later SetState(Idle) returns early. The
            // whole sequence takes 380+980+70+310 = 1740 ms.
            State = E_Zeus_State.Idle;
        }

        public override void Dispose()
        {
            if(IsDisposed)
            {
                return;
            }
            base.Dispose();
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }
}
