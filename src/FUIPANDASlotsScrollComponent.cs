/*
 * Builds the five-column slot board from the children of a FUIPANDASlotsScroll view and
 * coordinates the columns. It starts them with staggered delays, hands each its result and speed,
 * and relays each column's finish to ScrollFinish with a stop sound. Win display works on a flat
 * list of visible items, three per column in column order: apertures are switched and item
 * animations played by cell index. isStopMovie is a latch: once StopAllMovie sets it, PlayWin,
 * StopWin, Apertures and the async win loops do nothing, and nothing in this class clears it.
 */
using ETModel;
using FairyGUI;
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPANDASlotsScrollComponentAwakeSystem : AwakeSystem<FUIPANDASlotsScrollComponent, FUIPANDASlotsScroll>
    {
        public override void Awake(FUIPANDASlotsScrollComponent self, FUIPANDASlotsScroll a)
        {
            self.Awake(a);
        }
    }

    public class FUIPANDASlotsScrollComponent : Component
    {
        private FUIPANDASlotsScrollColumnComponent[] slotsScrollColumns;

        /// <summary>
        /// Receives the column index whenever a column finishes its spin.
        /// </summary>
        public System.Action<int> ScrollFinish { get; set; }

        /// <summary>
        /// Column c's visible items sit at indices 3c to 3c+2. The cell indices given to PlayWin
        /// and StopWin index this list, and Apertures uses the same number for the apertures array.
        /// </summary>
        private List<FUIPANDASlotsScrollItemComponent> scrollItems;

        //遮罩
        private FUIPANDAAperture[] apertures;

        //环绕慢滚框
        private GObject[] playKuang_List;

        /// <summary>
        /// Set by StopAllMovie. It blocks every later win animation and aperture change.
        /// </summary>
        public bool isStopMovie = false;

        private int CardRandomType = 0;

        /// <summary>
        /// Sorts children by group in child order. scrollColums members become numbered columns,
        /// aperturelist members fill apertures, and playKuangList members fill the frame array. The
        /// arrays are fixed at 5, 15 and 5 entries.
        /// </summary>
        public void Awake(FUIPANDASlotsScroll component)
        {
            this.slotsScrollColumns = new FUIPANDASlotsScrollColumnComponent[5];
            this.apertures = new FUIPANDAAperture[15];
            this.playKuang_List = new GObject[5];
            int _index = 0, _index2 = 0, _index3 = 0;
            for (int i = 0; i < component.self.numChildren; i++)
            {
                if (component.self.GetChildAt(i).group == component.scrollColums)
                {
                    slotsScrollColumns[_index] = FUIPANDASlotsScrollColumnComponent.Create(component.self.GetChildAt(i), this, _index);
                    ++_index;
                }
                else if (component.self.GetChildAt(i).group == component.aperturelist)
                {
                    apertures[_index2++] = FUIPANDAAperture.Create(component.self.GetChildAt(i));
                }
                else if (component.self.GetChildAt(i).group == component.playKuangList)
                {
                    playKuang_List[_index3++] = component.self.GetChildAt(i);
                }
            }

            for (int i = 0; i < slotsScrollColumns.Length; ++i)
            {
                // Each column's finish is forwarded with its index, and the stop sound plays.
                slotsScrollColumns[i].ScrollFinish = (index) =>
                {
                    ScrollFinish?.Invoke(index);
                    MusicSoundComponent.Instance.PlaySound("sound_panda_stop");
                };
            }
            // Init and InitScrollItems read the columns, so they run after the loop has created
            // them.
            Init();
            InitScrollItems();
        }

        /// <summary>
        /// 开始播放选中框动画
        /// </summary>
        /// <param name="index">列数</param>
        public void PlayKuang(int index)
        {
            playKuang_List[index].visible = true;
        }

        /// <summary>
        /// 停止蒙层动画
        /// </summary>
        public void StopAllKuang()
        {
            for (int i = 0; i < playKuang_List.Length; i++)
            {
                playKuang_List[i].visible = false;
            }
        }


        /// <summary>
        /// 停止
        /// </summary>
        public void StopImmediately()
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                // Each column ignores this unless it is spinning with a result already set.
                slotsScrollColumns[i].StopImmediately();
            }
        }
        /// <summary>
        /// 初始化滚动列表
        /// </summary>
        public void Init()
        {
            // Gives each column its initial symbols from the pool SlotsPANDAHelper returns for
            // that column and the Three random type.
            CardRandomType = (int)E_Slots_CardRandomType.Three;
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].InitItems(SlotsPANDAHelper.GetPANDARandomSlotsItem(i, (E_Slots_CardRandomType)CardRandomType));
            }
        }

        /// <summary>
        /// 初始化滚动可见度的卡牌列表
        /// </summary>
        private void InitScrollItems()
        {
            scrollItems = new List<FUIPANDASlotsScrollItemComponent>();

            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                scrollItems.AddRange(slotsScrollColumns[i].GetVisibleItems());
            }
        }

        /// <summary>
        /// 播放坐标全局一致的动画，便于停止
        /// </summary>
        /// <param name="info"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async ETTask PlayAllWinAsync(List<int> info, CancellationToken cancellationToken, bool isOnlyOne = false)
        {

            cancellationToken.Register(() =>
            {
                StopAllMovie();
                HideAllApertures();
            });

            if (isStopMovie)
                return;

            foreach (int item in info)
            {
                Apertures(item, true);
                PlayWin(item);
            }

            await SlotsHelper.Wait(1500, cancellationToken);

            if (!isOnlyOne)
            {
                HideAllApertures();
                StopAllWin();
            }
        }
        /// <summary>
        /// 停止动画与遮罩
        /// </summary>
        public void StopAllMovie()
        {
            // The latch is set before the IsDisposed check. The aperture controllers are written
            // directly because Apertures ignores calls once the latch is set.
            isStopMovie = true;
            if (!IsDisposed)
            {
                for (int i = 0; i < apertures.Length; i++)
                {
                    apertures[i].di.selectedIndex = 0;
                }
                for (int i = 0; i < scrollItems.Count; i++)
                {
                    scrollItems[i].StopWin();
                }
            }
        }

        /// <summary>
        /// 循环播放每一列的中奖动画
        /// </summary>
        /// <param name="info"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async ETTask PlayWinAsync(List<List<int>> info, CancellationToken cancellationToken)
        {
            var bTrue = true;
           
            List<int> lastResult = new List<int>();
            cancellationToken.Register(() =>
            {
                StopAllMovie();
                bTrue = false;
            });

            while (bTrue && !isStopMovie && info.Count > 0)
            {
                foreach (List<int> item in info)
                {
                    if (isStopMovie || !bTrue)
                        break;

                    foreach (var itemId in lastResult)
                    {
                        Apertures(itemId, false);
                        StopWin(itemId);
                    }

                    // Keeps a reference to the group so the next pass can clear it.
                    lastResult = item;

                    foreach (int i in item)
                    {
                        Apertures(i, true);
                        PlayWin(i);
                    }

                    await SlotsHelper.Wait(1500);

                }
            }

        }


        /// <summary>
        /// 设置每列的滚动速度
        /// </summary>
        /// <param name="scrollSpeed"></param>
        public void SetSpeed(EScrollSpeed scrollSpeed)
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].SetSpeed(scrollSpeed);
            }
        }

        /// <summary>
        /// Goes through Apertures, so it has no effect once isStopMovie is set.
        /// </summary>
        private void HideAllApertures()
        {
            for (int i = 0; i < apertures.Length; i++)
            {
                Apertures(i, false);
            }
        }
        private void StopAllWin()
        {
            for (int i = 0; i < scrollItems.Count; i++)
            {
                scrollItems[i].StopWin();
            }
        }

        /// <summary>
        /// 播放中奖线动画
        /// </summary>
        /// <param name="index"></param>
        public void PlayWin(int index)
        {
            if (isStopMovie)
                return;
            scrollItems[index].PlayWin();
        }

        /// <summary>
        /// 停止动画
        /// </summary>
        /// <param name="index"></param>
        public void StopWin(int index)
        {
            if (isStopMovie)
                return;
            scrollItems[index].StopWin();
        }

        /// <summary>
        /// 设置结果
        /// </summary>
        /// <param name="result"></param>
        public void SetResult(IList<int> result)
        {
            // SlotsPANDAHelper.Result turns the flat result into a column-by-row grid. Each column
            // gets its three rows in order.
            int[,] resultArr = SlotsPANDAHelper.Result(result);
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].SetResult(new int[] { resultArr[i,0], resultArr[i,1], resultArr[i,2] });
            }
        }

        /// <summary>
        /// 刷新可视结果卡牌
        /// </summary>
        /// <param name="result"></param>
        public void Reload(List<int> result)
        {
            // Same conversion as SetResult, but the symbols appear at once without spinning.
            int[,] resultArr = SlotsPANDAHelper.Result(result);
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].Reload(new int[] { resultArr[i, 0], resultArr[i, 1], resultArr[i, 2] });
            }
        }

        /// <summary>
        /// 出现或隐藏遮罩
        /// </summary>
        /// <param name="index"></param>
        /// <param name="isVisible"></param>
        public void Apertures(int index, bool isVisible)
        {
            if (isStopMovie)
                return;
         
            // Controller page 1 shows the aperture and page 0 hides it.
            apertures[index].di.selectedIndex = isVisible ? 1 : 0;
        }
        /// <summary>
        /// 开始滚动
        /// </summary>
        public void Start()
        {
            MusicSoundComponent.Instance.PlaySound("sound_panda_begin");
            float delayTime = 0;
            // Columns start 0.3 s apart: delays of 0, 0.3, 0.6, 0.9 and 1.2 for the five columns.
            // Columns ignore the delay at any speed other than Normal.
            foreach (FUIPANDASlotsScrollColumnComponent item in this.slotsScrollColumns)
            {
                item.Start(delayTime);
                delayTime += 0.3f;
            }

        }

        /// <summary>
        /// 播放环绕慢滚动画
        /// </summary>
        /// <param name="playKuangList"></param>
        public void AddDelayTime(List<int> playKuangList)
        {
            // Lengthens the spin of each listed column, following board order rather than list
            // order. The first listed column gets 2 s more, the next 4 s, and so on. For example,
            // {3, 1} adds 2 s to column 1 and 4 s to column 3.
            if (playKuangList.Count > 0)
            {
                float delayTime = 2f;
                for (int i = 0; i < slotsScrollColumns.Length; i++)
                {
                    if (playKuangList.Contains(i))
                    {
                        slotsScrollColumns[i].AddDelayTime(delayTime);
                        delayTime += 2f;
                    }
                }
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
                return;

            base.Dispose();
            ScrollFinish = null;

            foreach (FUIPANDASlotsScrollColumnComponent item in this.slotsScrollColumns)
            {
                item.Dispose();
            }

            this.slotsScrollColumns = null;

            // These are the same objects the columns disposed above; the item's Dispose checks
            // IsDisposed first.
            foreach (FUIPANDASlotsScrollItemComponent itemId in this.scrollItems)
            {
                itemId.Dispose();
            }

            scrollItems.Clear();
            this.scrollItems = null;

            foreach (FUIPANDAAperture item in apertures)
            {
                item.Dispose();
            }

            this.apertures = null;

            foreach (GObject item in this.playKuang_List)
            {
                item.Dispose();
            }

            this.playKuang_List = null;
        }
    }
}
