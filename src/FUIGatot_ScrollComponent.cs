/*
 * Coordinates six reel columns built from the first six children of the scroll view and relays
 * their finish events. A spin calls InitToken to reset the stop flags and token, then Remove to
 * animate the old symbols out. Start then waits for Remove to finish before giving each column its
 * result and moving it in with a 130 ms stagger. StopImmediately can land before or after removal
 * ends; isRemoveOver and isStopImmediately decide how it is handled. After a win, PlayWin, Drop
 * and Fill run the cascade, and several methods address a cell by flat index, column index / 5 and
 * row index % 5.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_ScrollComponentAwakeSystem : AwakeSystem<FUIGatot_ScrollComponent, FUIGatot_Scroll>
    {
        public override void Awake(FUIGatot_ScrollComponent self, FUIGatot_Scroll a)
        {
            self.Awake(a);
        }
    }

    public class FUIGatot_ScrollComponent : Component
    {
        public Action<int> ScrollFinished { get; set; }
        
        private FUIGatot_ScrollColumnComponent[] slotsScrollColumns;

        /// <summary>
        /// Remove creates this and completes it when its removal phase ends. Start awaits it, so
        /// Remove has to be called before Start.
        /// </summary>
        private ETTaskCompletionSource Remove_Tcs;

        private CancellationTokenSource CancellationTokenSource;

        private bool isRemoveOver;

        private bool isStopImmediately;

        public bool isQuickStop;

        public int HaveApperScatterCount;

        public Action<int> ScrollSound_Finished { get; set; }

        public void Awake(FUIGatot_Scroll component)
        {
            slotsScrollColumns = new FUIGatot_ScrollColumnComponent[6];

            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i] = FUIGatot_ScrollColumnComponent.Create(component.self.GetChildAt(i), this, i);
            }

            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                // Column events are relayed through lambdas that read the current property, so
                // handlers set later still receive them.
                slotsScrollColumns[i].ScrollFinished = (index =>
                {
                    ScrollFinished?.Invoke(index);
                });
                
                slotsScrollColumns[i].ScrollSound_Finished = (index =>
                {
                    ScrollSound_Finished?.Invoke(index);
                });
            }
        }

        public void InitPool()
        {
            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i].InitPool();
            }
        }

        public void Init(List<Slots_Item> result)
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                // result needs one entry per column, six in all.
                slotsScrollColumns[i].InitItem(result[i]);
            }
        }

        public void Reload(List<Slots_Item> result)
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].InitItem(SlotsHelperComponent.Instance.ReloadCalcItem(result[i]));
            }
        }

        public void InitToken()
        {
            HaveApperScatterCount = 0;
            isStopImmediately = false;
            isRemoveOver = false;
            isQuickStop = false;
            // The old token is cancelled so moves still waiting on it are signalled before a new
            // source replaces it.
            CancellationTokenSource?.Cancel();
            CancellationTokenSource = new CancellationTokenSource();
        }

        public void ScatterShow()
        {
            HaveApperScatterCount += 1;
            // The first scatter of a spin plays sound_gatot_scatter_1, the second plays _2, and so
            // on until InitToken resets the count.
            MusicSoundComponent.Instance.PlaySound("sound_gatot_scatter_"+HaveApperScatterCount,1);
        }
        
        public async ETVoid StopImmediately()
        {
            isQuickStop = true;
            CancellationTokenSource?.Cancel();
            // If removal has already ended, every column snaps at once. Otherwise it checks again
            // after 100 ms; if removal is still running, it leaves isStopImmediately set for
            // Remove and Start to act on.
            if (isRemoveOver)
            {
                for (int i = 0; i < 6; i++)
                {
                    slotsScrollColumns[i].RemoveImmediately();
                    slotsScrollColumns[i].MoveImmediately();
                }
            }
            else
            {
                await SlotsHelper.WaitUntilCancel(100);
                if (isRemoveOver)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        slotsScrollColumns[i].RemoveImmediately();
                        slotsScrollColumns[i].MoveImmediately();
                    }
                }
                else
                {
                    isStopImmediately = true;
                }
            }
        }

        public void Drop()
        {
            int dropCount = 0;
            for (int i = 0; i < 6; i++)
            {
                // The delay counter advances only after a column that has fills. For example,
                // fills in columns 0 and 2 give delays 0, 60, 60, 120, 120, 120.
                slotsScrollColumns[i].Drop(dropCount * 60).Coroutine();
                if (slotsScrollColumns[i].GetFillCount() >0)
                {
                    dropCount += 1;
                }
            }
        }

        public void PlayWin(Dictionary<int, List<int>> result_dic)
        {
            for (int i = 0; i < 6; i++)
            {
                // result_dic must contain keys 0 to 5, otherwise the dictionary indexer throws.
                slotsScrollColumns[i].PlayWin(result_dic[i]);
            }
        }

        public void PlayScatterWin(List<int> princess)
        {
            for (int i = 0; i < princess.Count; i++)
            {
                // Flat index 13 means column 2, row 3.
                slotsScrollColumns[princess[i] / 5].PlayScatterWin(princess[i] % 5);
            }
        }

        public void Fill()
        {
            int fillCount = 0;
            for (int i = 0; i < 6; i++)
            {
                // Fill delays grow by 60 ms per column whether or not the column has fills.
                slotsScrollColumns[i].Fill(i * 60).Coroutine();
                if (slotsScrollColumns[i].GetFillCount() >0)
                {
                    fillCount += 1;
                }
            }
        }

        public async ETVoid Remove()
        {
            Remove_Tcs = new ETTaskCompletionSource();
            // Columns start removing 160 ms in, 100 ms apart. The phase counts as over 650 ms
            // after that.
            await SlotsHelper.WaitUntilCancel(160);
            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i].Remove(i * 100).Coroutine();
            }

            await SlotsHelper.WaitUntilCancel(650);
            isRemoveOver = true;
            // A stop requested during removal clears the remaining removal animations here.
            if (isStopImmediately)
            {
                for (int i = 0; i < 6; i++)
                {
                    slotsScrollColumns[i].RemoveImmediately();
                }
            }
            Remove_Tcs.TrySetResult();
        }

        public async ETVoid Start(List<Slots_Item> result)
        {
            await Remove_Tcs.Task;
            // With a pending stop, results are applied and every column moves in sync, with no
            // stagger and no token.
            if (isStopImmediately)
            {
                for (int i = 0; i < 6; i++)
                {
                    slotsScrollColumns[i].SetResult(result[i]);
                    slotsScrollColumns[i].SyncMove();
                }
            }
            else
            {
                for (int i = 0; i < 6; i++)
                {
                    slotsScrollColumns[i].SetResult(result[i]);
                    // Column i waits i * 130 ms on the shared token, which a stop can cancel.
                    slotsScrollColumns[i].Move(i * 130, CancellationTokenSource.Token).Coroutine();
                }
            }
        }

        public GObject FlyRate(int index)
        {
            // Converts the flat index to column and row; for example, 7 is column 1, row 2.
            return slotsScrollColumns[index / 5].FlyRate(index % 5);
        }

        public void PlayFlyRate(int index)
        {
            slotsScrollColumns[index / 5].PlayFlyRate(index % 5);
        }
        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            ScrollFinished = null;
            slotsScrollColumns = null;
            ScrollSound_Finished = null;
            // Cancels before dropping the source so that waiting moves see the cancellation.
            CancellationTokenSource?.Cancel();
            CancellationTokenSource = null;
        }
        
    }
}
