/*
 * Drives the free-game info panel: the remaining-count text, the total multiplier label, a
 * three-step State controller, and four scale transitions chosen by multiplier size. Init sets
 * everything at once. RefreshRate plays playScale first and starts the tiered transition only when
 * it finishes. RefreshTimes updates just the count.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class Zeus_Free_InfoComponentAwakeSystem : AwakeSystem<Zeus_Free_InfoComponent, FUIZeus_Free_Info>
    {
        public override void Awake(Zeus_Free_InfoComponent self, FUIZeus_Free_Info a)
        {
            self.Awake(a);
        }
    }
    public class Zeus_Free_InfoComponent : Component
    {
        FUIZeus_Free_Info Main;
        public void Awake(FUIZeus_Free_Info free_info)
        {
            Main = free_info;
            // Leaving ignoreEngineTimeScale false makes these transitions follow Unity's time
            // scale, so a faster game speed also speeds them up.
            Main.playScale.ignoreEngineTimeScale = false;
            Main.playScale_1.ignoreEngineTimeScale = false;
            Main.playScale_2.ignoreEngineTimeScale = false;
            Main.playScale_3.ignoreEngineTimeScale = false;
            Main.playScale_4.ignoreEngineTimeScale = false;
        }

        public void Init(int times, int rate)
        {
            Main.Free_Residue.text = times.ToString();
            // A rate of 0 or less clears the multiplier text; a rate of 7 shows "7x".
            if (rate > 0)
            {
                Main.Total_Rate.Total_Rate.text = rate.ToString() + "x";
            }
            else
            {
                Main.Total_Rate.Total_Rate.text = "";
            }
            SetState(rate);
            SetMovie(rate);
        }

        public void RefreshTimes(int times)
        {
            Main.Free_Residue.text = times.ToString();
        }

        public GObject FlyRate()
        {
            return Main.Total_Rate.self;
        }

        /// <summary>
        /// Stops the tiered transitions first. A positive rate then plays playScale and starts the
        /// matching tier in its completion callback. A rate of 0 or less only clears the text.
        /// </summary>
        public void RefreshRate(int rate)
        {
            Main.playScale_1.Stop();
            Main.playScale_2.Stop();
            Main.playScale_3.Stop();
            Main.playScale_4.Stop();
            if (rate > 0)
            {
                Main.Total_Rate.Total_Rate.text = rate.ToString() + "x";
                Main.playScale.Play(()=>
                {
                    SetMovie(rate);
                });
            }
            else
            {
                Main.Total_Rate.Total_Rate.text = "";
            }
            SetState(rate);
        }

        /// <summary>
        /// Rates of 30 and up select index 2, 20 to 29 select 1, and anything below 20 selects 0.
        /// </summary>
        private void SetState(int rate)
        {
            if (rate >= 30)
            {
                Main.State.selectedIndex = 2;
                return;
            }
            if (rate >= 20)
            {
                Main.State.selectedIndex = 1;
                return;
            }
            Main.State.selectedIndex = 0;
        }

        /// <summary>
        /// Plays one transition by threshold: 100 and up plays playScale_4, 30 to 99 playScale_3,
        /// 20 to 29 playScale_2, and 10 to 19 playScale_1; below 10 nothing plays. A rate of 45
        /// plays playScale_3.
        /// </summary>
        private void SetMovie(int rate)
        {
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
    }
}
