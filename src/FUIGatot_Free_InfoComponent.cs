/*
 * Shows the remaining free spins and the total win multiplier, and picks decorative movie layers
 * and a pulse animation by multiplier tier. Awake only binds the view and makes its transitions
 * follow time scale. Init sets both values at once and RefreshTimes updates only the count.
 * RefreshRate replays the rate pulse and reapplies the tier effects when the pulse ends.
 */
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_Free_InfoComponentAwakeSystem : AwakeSystem<FUIGatot_Free_InfoComponent, FUIGatot_Free_Info>
    {
        public override void Awake(FUIGatot_Free_InfoComponent self, FUIGatot_Free_Info a)
        {
            self.Awake(a);
        }
    }

    public class FUIGatot_Free_InfoComponent : Component
    {
        private FUIGatot_Free_Info Main;

        public void Awake(FUIGatot_Free_Info free_info)
        {
            Main = free_info;
            // All of these transitions and movies follow the engine time scale.
            Main.playScale.ignoreEngineTimeScale = false;
            Main.playScale_1.ignoreEngineTimeScale = false;
            Main.playScale_2.ignoreEngineTimeScale = false;
            Main.playScale_3.ignoreEngineTimeScale = false;
            Main.playScale_4.ignoreEngineTimeScale = false;
            Main.Movie_1.ignoreEngineTimeScale = false;
            Main.Movie_2.ignoreEngineTimeScale = false;
            Main.Movie_3.ignoreEngineTimeScale = false;
            Main.Movie_4.ignoreEngineTimeScale = false;
            Main.Movie_5.ignoreEngineTimeScale = false;
        }

        public void Init(int times, int rate)
        {
            Main.Free_Residue.text = times.ToString();
            // A rate of zero or less clears the text instead of showing 0x.
            if (rate > 0)
            {
                Main.Total_Rate.Total_Rate.text = rate + "x";
            }
            else
            {
                Main.Total_Rate.Total_Rate.text = "";
            }

            SetMovie(rate);
        }

        private void SetMovie(int rate)
        {
            // Visibility thresholds add up, while only one pulse plays. Rate 25 shows Movie_1 to
            // Movie_3 and plays playScale_2. Rate 30 plays playScale_3. Below 10 nothing shows or
            // plays.
            Main.Movie_1.visible = rate >= 10;
            Main.Movie_2.visible = rate >= 20;
            Main.Movie_3.visible = rate >= 20;
            Main.Movie_4.visible = rate >= 50;
            Main.Movie_5.visible = rate >= 100;
            if (rate >= 100)
            {
                Main.playScale_4.Play();
            }
            else if (rate >= 30)
            {
                Main.playScale_3.Play();
            }
            else if (rate >= 20)
            {
                Main.playScale_2.Play();
            }
            else if (rate >= 10)
            {
                Main.playScale_1.Play();
            }
        }

        public void RefreshTimes(int times)
        {
            Main.Free_Residue.text = times.ToString();
        }

        public GObject FlyRate()
        {
            // Returns the rate display so callers can use its object as a target.
            return Main.Total_Rate.self;
        }

        public void RefreshRate(int rate)
        {
            // The tier pulses stop first and SetMovie runs in the completion callback, so the new
            // tier starts only after playScale finishes.
            Main.playScale_1.Stop();
            Main.playScale_2.Stop();
            Main.playScale_3.Stop();
            Main.playScale_4.Stop();
            Main.Total_Rate.Total_Rate.text = rate + "x";
            Main.playScale.Play(() => { SetMovie(rate); });
        }
    }
}
