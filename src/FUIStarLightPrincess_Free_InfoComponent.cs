/*
 * Drives the free-game info panel. Init and RefreshTimes write the remaining free spins. Init and
 * RefreshRate write the total multiplier as a number with an x suffix, left blank when the rate is
 * zero or below. The multiplier tier decides which of four scale transitions plays. RefreshRate
 * stops them all, plays the general pop transition and a one-second Spine effect, then starts the
 * new tier once the pop completes.
 */
using ETModel;
using System;

namespace ETHotfix
{
    [ETModel.ObjectSystem]

    public class FUIStarLightPrincess_Free_InfoComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_Free_InfoComponent, FUIStarLightPrincess_Free_Info> {

        public override void Awake(FUIStarLightPrincess_Free_InfoComponent self, FUIStarLightPrincess_Free_Info a) {

            self.Awake(a);

        }

    }


    public class FUIStarLightPrincess_Free_InfoComponent : Component
    {

        private FUIStarLightPrincess_Free_Info Main;
        public void Awake(FUIStarLightPrincess_Free_Info free_info) {
            Main = free_info;
            // All five transitions follow the engine time scale.
            Main.playScale.ignoreEngineTimeScale = false;
            Main.playScale_1.ignoreEngineTimeScale = false;
            Main.playScale_2.ignoreEngineTimeScale = false;
            Main.playScale_3.ignoreEngineTimeScale = false;
            Main.playScale_4.ignoreEngineTimeScale = false;
        }

        public void Init(int times, int rate) {
            Main.Free_Residue.text = times.ToString();
            if (rate > 0) {
                Main.Total_Rate.Total_Rate.text = rate.ToString() + "x";
            } else {
                Main.Total_Rate.Total_Rate.text = "";
            }
            Main.Spine.visible = false;
            SetMovie(rate);
        }
        public void RefreshTimes(int times) {
            Main.Free_Residue.text = times.ToString();
        }

        public FairyGUI.GObject FlyRate() {
            return Main.Total_Rate.self;
        }

        public void RefreshRate(int rate) {

            // Stops every tier transition first, so only the tier picked by SetMovie plays after
            // the pop.
            Main.playScale_1.Stop();
            Main.playScale_2.Stop();
            Main.playScale_3.Stop();
            Main.playScale_4.Stop();


            if (rate > 0) {
                Main.Total_Rate.Total_Rate.text = rate.ToString() + "x";
                // SetMovie runs in the completion callback, so the tier transition starts only
                // after playScale finishes.
                Main.playScale.Play(() => {
                    SetMovie(rate);
                });
                PlaySpine().Coroutine();
            } else {
                Main.Total_Rate.Total_Rate.text = "";
            }
        }
        private async ETVoid PlaySpine() {
            Main.Spine.visible = true;
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_multiplier_meter_pink_fx", false);
            await SlotsHelper.WaitUntilCancel(1000);
            Main.Spine.visible = false;
        }
        /// <summary>
        /// Picks the highest matching tier: 100 and up plays playScale_4, 30 to 99 playScale_3, 20
        /// to 29 playScale_2, 10 to 19 playScale_1, and below 10 nothing. For example, a rate of 25
        /// plays playScale_2.
        /// </summary>
        private void SetMovie(int rate) {
            if (rate >= 100) {
                Main.playScale_4.Play();
                return;
            }
            if (rate >= 30) {
                Main.playScale_3.Play();
                return;
            }
            if (rate >= 20) {
                Main.playScale_2.Play();
                return;
            }
            if (rate >= 10) {
                Main.playScale_1.Play();
                return;
            }
        }


        public override void Dispose() {
            if (this.IsDisposed) {
                return;
            }

            base.Dispose();
        }
    }
}
