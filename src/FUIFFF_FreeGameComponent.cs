/*
 * Shows a full-screen, non-modal free-game window. Awake builds and registers the view, and
 * SetData resets the spine, starts the animation and sound coroutines and shows it. PlaySpine
 * plays animation1 once, waits for its length, then loops animation2 and starts AutoHide. AutoHide
 * hides the window after 2 s and runs the "FFF_FreeGame" event.
 */
using ETModel;
using FairyGUI;
using System;


namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFFF_FreeGameComponentAwakeSystem : AwakeSystem<FUIFFF_FreeGameComponent>
    {
        public override void Awake(FUIFFF_FreeGameComponent self)
        {
            self.Awake();
        }
    }

    public class FUIFFF_FreeGameComponent : WindowComponent
    {
        private FUIFFF_FreeGame fuiFreeGame;

        public void Awake()
        {
            CreateView();
        }

        public void CreateView()
        {
            FUIComponent uiManagerComponent = Game.Scene.GetComponent<FUIComponent>();

            fuiFreeGame = FUIFFF_FreeGame.CreateInstance();
            fuiFreeGame.Name = "FFF_FreeGame";
            fuiFreeGame.MakeFullScreenAndCenter();
            Window = fuiFreeGame.AddComponent<FUIWindowComponent>();
            IsModel = false;
            uiManagerComponent.Add(fuiFreeGame, false);
        }

        public void SetData(int times)
        {
            this.fuiFreeGame.spin_anim.visible = false;
            // Re-initialises the skeleton so each showing starts from a fresh animation state.
            this.fuiFreeGame.spin_anim.spineAnimation.Initialize(true);
            this.PlaySpine().Coroutine();
            this.PlayMusic().Coroutine();
            base.Show();
        }

        private async ETVoid PlaySpine()
        {
            this.fuiFreeGame.spin_anim.visible = true;
            Spine.TrackEntry entry = this.fuiFreeGame.spin_anim.spineAnimation.AnimationState.SetAnimation(0, "animation1", false);
            // The track's span is in seconds and is turned into milliseconds; for example, start 0
            // and end 1.5 gives a 1500 ms wait.
            await SlotsHelper.Wait((long)((entry.AnimationEnd - entry.AnimationStart) * 1000));


            this.fuiFreeGame.spin_anim.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
            this.AutoHide().Coroutine();
        }

        private async ETVoid PlayMusic()
        {
            // The sound plays 0.5 s and 1.5 s after SetData.
            await SlotsHelper.Wait(500);
            MusicSoundComponent.Instance.PlaySound("sound_fff_caishen_smile");
            await SlotsHelper.Wait(1000);
            MusicSoundComponent.Instance.PlaySound("sound_fff_caishen_smile");
        }

        /// <summary>
        /// Starts when animation2 begins, so the window hides about animation1's length plus 2 s
        /// after SetData.
        /// </summary>
        public async ETVoid AutoHide()
        {
            await SlotsHelper.Wait(2000);
            this.Hide();
            Game.EventSystem.Run("FFF_FreeGame");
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
