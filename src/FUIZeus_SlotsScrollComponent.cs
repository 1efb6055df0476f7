/*
 * Coordinates the six reel columns of the slot board through a spin. Remove clears winning cells
 * with staggered starts, and Start waits for that removal before moving the new result into every
 * column; Drop and Fill cascade cells after removals. InitToken resets the per-spin flags and
 * cancellation source. StopImmediately either snaps all columns at once or, while removal is still
 * running, sets a flag that Remove and Start read. Flat cell indices split as index / 5 for the
 * column and index % 5 for the row, so 13 means column 2, row 3.
 */
using ETModel;
using FairyGUI;
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeus_SlotsScrollComponentAwakeSystem : AwakeSystem<FUIZeus_SlotsScrollComponent, FUIZeus_Scroll>
    {

        public override void Awake(FUIZeus_SlotsScrollComponent self, FUIZeus_Scroll a)
        {
            self.Awake(a);
        }
    }
    public class FUIZeus_SlotsScrollComponent : Component
    {
        /// <summary>
        /// 滚动结束
        /// </summary>
        public Action<int> ScrollFinished { get; set; }
        /// <summary>
        /// 滚动音效结束
        /// </summary>
        public Action<int> ScrollSound_Finished { get; set; }
        private FUIZeus_Slots_ScrollColumnComponent[] slotsScrollColumns;

        /// <summary>
        /// 移除完成
        /// </summary>
        ETTaskCompletionSource Remove_Tcs;
        CancellationTokenSource CancellationTokenSource;

        FUIZeus_Scroll component;
        bool isRemoveOver;
        bool isStopImmediately;
        public bool isQuickStop;
        /// <summary>
        /// Columns come from children 1 to 6 of the scroll view, so child 0 is not a column. Each
        /// column's callbacks are forwarded through lambdas, so handlers assigned to this component
        /// later are still reached.
        /// </summary>
        public void Awake(FUIZeus_Scroll component)
        {
            this.component = component;
            slotsScrollColumns = new FUIZeus_Slots_ScrollColumnComponent[6];
            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i] = FUIZeus_Slots_ScrollColumnComponent.Create(component.self.GetChildAt(i + 1), this, i);
            }
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].ScrollFinished = (int index) =>
                {
                    ScrollFinished?.Invoke(index);
                };
                slotsScrollColumns[i].ScrollSound_Finished = (int index) =>
                {
                    ScrollSound_Finished?.Invoke(index);
                };
            }
        }

        public void InitPool()
        {
            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i].InitPool();
            }
        }

        public void SetScrollState(int state)
        {
            component.State.selectedIndex = state;
        }

        public void Init(IList<Slots_Item> result)
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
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

        /// <summary>
        /// 设置全部停止
        /// </summary>
        public async ETVoid StopImmediately()
        {
            // Cancels the token that the Move coroutines use, then snaps all columns if removal
            // has ended. Otherwise it checks again after 100 ms; if removal is still running, it
            // leaves isStopImmediately for Remove and Start to act on.
            isQuickStop = true;
            CancellationTokenSource?.Cancel();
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
                    isStopImmediately = true;
            }
        }

        /// <summary>
        /// 初始Token
        /// </summary>
        public void InitToken()
        {
            // Clears the stop and removal flags and replaces the cancellation source, cancelling
            // the previous token first. Start's Move calls use the token made here.
            isStopImmediately = false;
            isRemoveOver = false;
            isQuickStop = false;
            CancellationTokenSource?.Cancel();
            CancellationTokenSource = new CancellationTokenSource();
        }

        public void PlayWin(Dictionary<int, List<int>> result_dic)
        {
            for (int i = 0; i < 6; i++)
            {
                // result_dic needs keys 0 to 5, since a missing column key makes the indexer throw
                // KeyNotFoundException.
                slotsScrollColumns[i].PlayWin(result_dic[i]);
            }
        }

        public void PlayZeusWin(List<int> zeus)
        {
            for (int i = 0; i < zeus.Count; i++)
            {
                slotsScrollColumns[zeus[i] / 5].PlayZeusWin(zeus[i] % 5);
            }
        }

        /// <summary>
        /// 掉落
        /// </summary>
        public void Drop()
        {
            // Each column's delay counts the earlier columns that have cells to fill. If only
            // columns 0 and 2 do, columns 0 to 3 wait 0, 60, 60 and 120.
            int Count = 0;
            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i].Drop(Count * 60).Coroutine();
                if (slotsScrollColumns[i].GetFillCount() > 0)
                {
                    Count++;
                }
            }
        }
        /// <summary>
        /// 填充
        /// </summary>
        public void Fill()
        {
            // Unlike Drop, Fill staggers by column position alone, so column i waits i * 60.
            Game.Scene.GetComponent<FUIZeusMainComponent>()?.SetScrollBlockState(0);
            int Count = 0;
            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i].Fill(i * 60).Coroutine();
                if (slotsScrollColumns[i].GetFillCount() > 0)
                {
                    Count++;
                }
            }
        }

        /// <summary>
        /// 中奖移除
        /// </summary>
        public async ETVoid Remove()
        {
            // Remove_Tcs is created here and completed at the end, so Start, which awaits it, has
            // to follow a call to Remove.
            Remove_Tcs = new ETTaskCompletionSource();
            await SlotsHelper.WaitUntilCancel(160);
            Game.Scene.GetComponent<FUIZeusMainComponent>()?.SetScrollBlockState(0);
            for (int i = 0; i < 6; i++)
            {
                // Columns start removing 100 ms apart; removal counts as over once the 650 ms wait
                // after the loop ends.
                slotsScrollColumns[i].Remove(i * 100).Coroutine();
            }
            await SlotsHelper.WaitUntilCancel(650);
            isRemoveOver = true;
            // If a stop was requested during removal, every column is cleared at once and
            // SetBottom(0, false) is called before Start is released.
            if (isStopImmediately)
            {
                for (int i = 0; i < 6; i++)
                {
                    slotsScrollColumns[i].RemoveImmediately();
                }
                Game.Scene.GetComponent<FUIZeusMainComponent>()?.SetBottom(0, false);
            }
            Remove_Tcs.TrySetResult();
        }

        /// <summary>
        /// 结果滚动
        /// </summary>
        public async ETVoid Start(List<Slots_Item> result)
        {
            // With a stop pending, every column places its result with SyncMove at once. Otherwise
            // each column's Move starts 130 ms after the previous one and receives this spin's
            // token.
            await Remove_Tcs.Task;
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
                    slotsScrollColumns[i].Move(i * 130, CancellationTokenSource.Token).Coroutine();
                }

            }
        }

        public GObject FlyRate(int index)
        {
            return slotsScrollColumns[index / 5].FlyRate(index % 5);
        }

        public void PlayFlyRate(int index)
        {
            slotsScrollColumns[index / 5].PlayFlyRate(index % 5);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            ScrollFinished = null;
            slotsScrollColumns = null;
            ScrollSound_Finished = null;
            // Cancels this spin's token before the source is dropped.
            CancellationTokenSource?.Cancel();
            CancellationTokenSource = null;
        }
    }
}
