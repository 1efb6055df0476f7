/*
 * Runs the five-column spin: each reel column is paired with a sham column built from the same
 * child position. A spin must call Remove before Start, because Remove creates the cancellation
 * token and the completion source that Start awaits. Remove animates the old tiles out column by
 * column while the sham columns start scrolling. Start loads the new results, waits for Remove to
 * finish, then stops each sham column and moves its reel column in from that sham column's top
 * item position. Reel events are forwarded through this component's events, except scatter events,
 * which pick a sound here.
 */
namespace ETHotfix
{
    using ETModel;
    using System.Collections.Generic;
    using UnityEngine;
    using System.Threading;
    using FairyGUI;
    using System;

    /// <summary>
    /// Passes both view objects to Awake so the sham and reel columns can be built.
    /// </summary>
    [ObjectSystem]
    public class FUIMahjong_ScrollComponentAwakeSystem : AwakeSystem<FUIMahjong_ScrollComponent, FUIMahjong_Sham_Scroll, FUIMahjong_Reel_Scroll>
    {
        public override void Awake(FUIMahjong_ScrollComponent self, FUIMahjong_Sham_Scroll a, FUIMahjong_Reel_Scroll b)
        {
            self.Awake(a, b);
        }
    }

    public class FUIMahjong_ScrollComponent : Component
    {
        /// <summary>
        /// Index i of both arrays refers to columns built from the same child position.
        /// </summary>
        private FUIMahjong_Sham_ScrollCloumnComponent[] Sham_slotsScrollColumns;
        private FUIMahjong_Reel_ScrollCloumnComponent[] Reel_slotsScrollColumns;
        public Action<int> ScrollFinished { get; set; }
        public Action<int> ScrollSound_Finished { get; set; }
        public Action<int> ScrollFill_Finished { get; set; }
        
        /// <summary>
        /// Created by Remove and completed after its final release; Start awaits it, so Start
        /// cannot run before Remove.
        /// </summary>
        private ETTaskCompletionSource Remove_Tcs;
        /// <summary>
        /// Created for each spin in Remove and shared by the waits in Remove and Start;
        /// StopImmediately and Dispose cancel it.
        /// </summary>
        private CancellationTokenSource CancellationTokenSource;
        public bool isQuickStop;

        /// <summary>
        /// Scatters seen in the current spin, capped at 3 and reset by Remove.
        /// </summary>
        private int HaveAppearScatterCount;

        public void Awake(FUIMahjong_Sham_Scroll sham_component, FUIMahjong_Reel_Scroll reeel_component)
        {
            Sham_slotsScrollColumns = new FUIMahjong_Sham_ScrollCloumnComponent[5];
            for (int i = 0; i < 5; i++)
            {
                // GetChildAt(4 - i) reverses the child order, so column 0 is the view's last
                // child.
                Sham_slotsScrollColumns[i] = FUIMahjong_Sham_ScrollCloumnComponent.Create(sham_component.self.GetChildAt(4 - i), this);
            }
            Reel_slotsScrollColumns = new FUIMahjong_Reel_ScrollCloumnComponent[5];
            for (int i = 0; i < 5; i++)
            {
                Reel_slotsScrollColumns[i] = FUIMahjong_Reel_ScrollCloumnComponent.Create(reeel_component.self.GetChildAt(4 - i), this, i);
            }

            for (int i = 0; i < Reel_slotsScrollColumns.Length; i++)
            {
                // Every reel column forwards its events with its own index; scatter events go to
                // ScatterShow instead of an outside handler.
                Reel_slotsScrollColumns[i].ScrollFinished = (index) =>
                {
                    this.ScrollFinished?.Invoke(index);
                };
                Reel_slotsScrollColumns[i].ScrollSound_Finished = (index) =>
                {
                    this.ScrollSound_Finished?.Invoke(index);
                };
                Reel_slotsScrollColumns[i].ScrollScatter_Finished = (index) =>
                {
                    ScatterShow(index);
                };
                Reel_slotsScrollColumns[i].ScrollFill_Finished = (index) =>
                {
                    this.ScrollFill_Finished?.Invoke(index);
                };
            }
        }

        /// <summary>
        /// result needs at least five entries, one per column.
        /// </summary>
        public void Init(List<Slots_Item> result)
        {
            for (int i = 0; i < 5; i++)
            {
                Reel_slotsScrollColumns[i].InitItem(result[i]);
                Sham_slotsScrollColumns[i].Init();
            }
        }

        public void Reload(List<Slots_Item> result)
        {
            for (int i = 0; i < 5; i++)
            {
                // Unlike Init, values pass through ReloadCalcItem first and the sham columns are
                // left as they are.
                Reel_slotsScrollColumns[i].InitItem(SlotsHelperComponent.Instance.ReloadCalcItem(result[i]));
            }
        }

        private void ScatterShow(int index)
        {
            // Counts scatters up to 3 and plays the sound for the current count. Columns 0 to 2
            // always play it, column 3 needs a count of at least 2 and column 4 at least 3, so a
            // first scatter landing in column 4 stays silent.
            if (HaveAppearScatterCount < 3)
            {
                HaveAppearScatterCount++;
            }

            if (index < 3)
            {
                MusicSoundComponent.Instance.PlaySound("sound_mahjong_scatter_" + HaveAppearScatterCount.ToString(), 1f);
            }
            else
            {
                if (HaveAppearScatterCount > (index - 2))
                {
                    MusicSoundComponent.Instance.PlaySound("sound_mahjong_scatter_" + HaveAppearScatterCount.ToString(), 1f);
                }
            }
        }

        public void StopImmediately()
        {
            // Sets isQuickStop and cancels the spin token first, then stops the sham columns,
            // releases pending removals and stops the reel tiles.
            isQuickStop = true;
            CancellationTokenSource?.Cancel();
            for (int i = 0; i < 5; i++)
            {
                Sham_slotsScrollColumns[i].SetState(EMahjong_ScrollState.StopImmediately);
            }

            for (int i = 0; i < 5; i++)
            {
                Reel_slotsScrollColumns[i].RemoveImmediately();
            }

            for (int i = 0; i < 5; i++)
            {
                Reel_slotsScrollColumns[i].StopImmediately();
            }
        }

        public void Drop()
        {
            // Each column's delay is 67 times the number of earlier columns that have fill tiles;
            // e.g. fills in columns 0 and 2 give delays 0, 67, 67, 134, 134.
            int delay_times = 0;
            for (int i = 0; i < 5; i++)
            {
                Reel_slotsScrollColumns[i].Drop(delay_times * (67)).Coroutine();
                if (Reel_slotsScrollColumns[i].GetFillCount() > 0)
                {
                    delay_times++;
                }
            }
        }

        public void Fill()
        {
            // Same spacing rule as Drop, so each column's fill lines up with its drop delay.
            int delay_times = 0;
            for (int i = 0; i < 5; i++)
            {
                Reel_slotsScrollColumns[i].Fill(delay_times * (67)).Coroutine();
                if (Reel_slotsScrollColumns[i].GetFillCount() > 0)
                {
                    delay_times++;
                }
            }
        }

        public void PlayWin(Dictionary<int, List<int>> result_dic)
        {
            // result_dic needs keys 0 to 4, since a missing key makes the indexer throw
            // KeyNotFoundException.
            for (int i = 0; i < 5; i++)
            {
                Reel_slotsScrollColumns[i].PlayWin(result_dic[i]);
            }
        }

        public async ETVoid Remove()
        {
            // Resets the per-spin state and creates the token and completion source that Start
            // relies on.
            HaveAppearScatterCount = 0;
            this.isQuickStop = false;
            CancellationTokenSource = new CancellationTokenSource();
            this.Remove_Tcs = new ETTaskCompletionSource();
            for (int i = 0; i < 5; i++)
            {
                Reel_slotsScrollColumns[i].SetRemoveData();
            }
            // Columns start one at a time, 134 apart: each reel column animates its old tiles out
            // as its sham column starts scrolling.
            for (int i = 0; i < 5; i++)
            {
                Reel_slotsScrollColumns[i].Remove();
                Sham_slotsScrollColumns[i].SetState(EMahjong_ScrollState.Start);
                await SlotsHelper.Wait(134, CancellationTokenSource.Token);
            }
            // After a further 500 the old tiles are released and Start may go on.
            await SlotsHelper.Wait(500, CancellationTokenSource.Token);
            //Remove
            for (int i = 0; i < 5; i++)
            {
                Reel_slotsScrollColumns[i].RemoveImmediately();
            }
            this.Remove_Tcs.TrySetResult();
        }

        public async ETVoid Start(List<Slots_Item> result)
        {
            for (int i = 0; i < 5; i++)
            {
                // The new tiles are built at once but scrolled in only after Remove completes.
                Reel_slotsScrollColumns[i].SetResult(result[i]);
            }

            await this.Remove_Tcs.Task;
            
            for (int i = 0; i < 5; i++)
            {
                // Each sham column switches to Stop, and its top item's Y is passed to the reel
                // column as the move offset; columns follow one another 134 apart.
                Sham_slotsScrollColumns[i].SetState(EMahjong_ScrollState.Stop);
                Reel_slotsScrollColumns[i].Move(Sham_slotsScrollColumns[i].TopItemY());
                await SlotsHelper.Wait(134, CancellationTokenSource.Token);
            }
        }

        public void PlayScatterWin(Dictionary<int, List<int>> dic)
        {
            for (int i = 0; i < 5; i++)
            {
                // dic needs keys 0 to 4, as in PlayWin.
                Reel_slotsScrollColumns[i].PlayScatterWin(dic[i]);
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            for (int i = 0; i < Sham_slotsScrollColumns.Length; i++)
            {
                Sham_slotsScrollColumns[i].Dispose();
            }

            for (int i = 0; i < Reel_slotsScrollColumns.Length; i++)
            {
                Reel_slotsScrollColumns[i].Dispose();
            }
            
            // The three item pools are disposed after the columns that drew from them.
            ItemPoolComponent<FUIItem_Mahjong_Sham_ScrollComponent>.DisposePool();
            ItemPoolComponent<FUIItem_Mahjong_Reel_ScrollComponent>.DisposePool();
            ItemPoolComponent<FUIItem_Mahjong_WinComponent>.DisposePool();

            ScrollFinished = null;
            ScrollSound_Finished = null;
            ScrollFill_Finished = null;
            Sham_slotsScrollColumns = null;
            Reel_slotsScrollColumns = null;
            CancellationTokenSource?.Cancel();
            CancellationTokenSource = null;
        }
    }
}
