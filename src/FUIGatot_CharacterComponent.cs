/*
 * Drives the character's Spine loader through states. Idle loops "stand01". Idle_BigWin and
 * Idle_Multiple each play a sound and a one-shot animation, then return to Idle after 1667 ms.
 * SetState ignores a request for the state already set. Each one-shot cancels the previous one's
 * token, so an older timer cannot force Idle over a newer one-shot.
 */
using System.Threading;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_CharacterComponentAwakeSystem : AwakeSystem<FUIGatot_CharacterComponent, GLoader3D>
    {
        public override void Awake(FUIGatot_CharacterComponent self, GLoader3D a)
        {
            self.Awake(a);
        }
    }
    public class FUIGatot_CharacterComponent : Component
    {
        private GLoader3D Spine;
        private CancellationTokenSource cancellationTokenSource;
        private E_Gatot_State State;
        
        public void Awake(GLoader3D component)
        {
            Spine = component;
            // Starting from None keeps the first SetState(Idle) from being skipped as a repeat.
            State = E_Gatot_State.None;
        }

        public void SetState(E_Gatot_State state)
        {
            // A repeated state would otherwise restart the animation and sound.
            if (State == state)
                return;
            State = state;
            switch (state)
            {
                case E_Gatot_State.Idle:
                    Spine.spineAnimation.AnimationState.SetAnimation(0,"stand01",true);
                    break;
                case E_Gatot_State.Idle_BigWin:
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_maxbeishu");
                    cancellationTokenSource?.Cancel();
                    cancellationTokenSource = new CancellationTokenSource();
                    PlayIdle_BigWin(cancellationTokenSource.Token).Coroutine();
                    break;
                case E_Gatot_State.Idle_Multiple:
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_haveMultiple");
                    cancellationTokenSource?.Cancel();
                    cancellationTokenSource = new CancellationTokenSource();
                    PlayIdle_Multiple(cancellationTokenSource.Token).Coroutine();
                    break;
            }
        }

        private async ETVoid PlayIdle_BigWin(CancellationToken cancellation)
        {
            Spine.spineAnimation.AnimationState.SetAnimation(0, "stand03", false);
            // 1667 ms is the time allowed for the one-shot before going back to the idle loop.
            await SlotsHelper.Wait(1667, cancellation);
            // The Idle case does not touch the token, so this return leaves the source in place
            // for the next one-shot to cancel.
            SetState(E_Gatot_State.Idle);
        }

        private async ETVoid PlayIdle_Multiple(CancellationToken cancellation)
        {
            Spine.spineAnimation.AnimationState.SetAnimation(0, "stand02", false);
            await SlotsHelper.Wait(1667, cancellation);
            SetState(E_Gatot_State.Idle);
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
            // Cancels a pending return to Idle, so it does not drive the Spine after disposal.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }
}
