/*
 * Groups the reel columns into one slot board and drives them together. Awake creates a column for
 * each child of the scroll view, forwards each column's stop to ScrollFinish with a stop sound,
 * fills the columns with normal symbols and gathers their visible items into one flat list, three
 * per column. The start methods play the spin sound and stagger the columns 0.3 s apart.
 * SetResult, SetBonusGameResult, Reload and ReloadBonusItem split a flat result into per-column
 * triples through SlotsPigBankHelper.Result. PlayWinAsync then cycles win lines over the flat list
 * until StopAllMovie ends it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Lets the framework run Awake with the scroll view when this component is added.
    /// </summary>
    [ObjectSystem]
    public class FUIPigBank_ScrollComponentAwakeSysteml : AwakeSystem<FUIPigBank_ScrollComponent, FUIPigBank_SlotsScroll>
    {
        public override void Awake(FUIPigBank_ScrollComponent self, FUIPigBank_SlotsScroll a)
        {
            self.Awake(a);
        }
    }
    public class FUIPigBank_ScrollComponent : Component
    {
        /// <summary>
        /// 滚动列数
        /// </summary>
        FUIPigBank_ScrollColumnComponent[] slotsScrollColumns;
        /// <summary>
        /// Visible items of all columns in column order: flat index = column * 3 + row, so index 7
        /// is column 2, row 1. PlayWin and StopWin use these indices.
        /// </summary>
        List<FUIPigBank_ScrollItemComponent> scrollItems;
		public Action<int> ScrollFinish{get;set;}
        public Action<int> BonusScrollFinish { get; set; }
        public Action<List<int>> PlayAnim { get; set; }
        public Action<List<int>> PlayThreeGold { get; set; }
        public Action StopAnim { get; set; }
        /// <summary>
        /// Keeps PlayWinAsync looping. It is cleared by StopAllMovie or an empty win dictionary.
        /// </summary>
        private bool bTrue;

        /// <summary>
        /// The array has five slots, and each child of the view fills the next one. Callbacks are
        /// wired before Init, and InitScrollItems needs the columns already built.
        /// </summary>
        public void Awake(FUIPigBank_SlotsScroll component)
        {
            slotsScrollColumns = new FUIPigBank_ScrollColumnComponent[5];
            int index = 0;
            for (int i = 0; i < component.self.numChildren; i++)
            {
				slotsScrollColumns[index] = FUIPigBank_ScrollColumnComponent.Create(component.self.GetChildAt(i), this, index);
                index += 1;
            }
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                // Each column passes its own index, which is forwarded before the stop sound
                // plays.
                slotsScrollColumns[i].ScrollFinish = (index)=>
                {
                    this.ScrollFinish?.Invoke(index);
                    MusicSoundComponent.Instance.PlaySound("sound_pigbank_stop", 1f);
                };
            }
            this.Init();
            InitScrollItems();
        }
        
        public FUIPigBank_ScrollColumnComponent[] GetColumns()
        {
            return slotsScrollColumns;
        }

        public void StopImmediately()
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].StopImmediately();
            }
        }

        public void Init()
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                // Each column gets the normal symbol pool for its position.
                slotsScrollColumns[i].InitItems( SlotsPigBankHelper.GetNormalSlotsItem(i));
            }
        }

        private void InitScrollItems()
        {
            scrollItems = new List<FUIPigBank_ScrollItemComponent>();
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                scrollItems.AddRange(slotsScrollColumns[i].GetVisibleItems());
            }
        }
        /// <summary>
        /// 播放线框特效
        /// </summary>
        public async ETVoid PlayWinAsync(Dictionary<int, List<int>> info, Action<int> action, CancellationToken cancellationToken)
        {
            // Each entry is one win: its value lists flat cell indices, and its key goes to
            // action. bTrue is checked only between full passes, so after StopAllMovie the current
            // pass still runs to its end.
            bTrue = info.Count > 0;
            while (bTrue)
            {
                foreach (var item in info)
                {
                    // For each entry: clear earlier effects, flash its cells, show them for 2 s,
                    // then clear and pause 0.5 s. Example: two entries make a 5 s cycle.
                    StopAnim?.Invoke();
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        PlayWin(item.Value[i]);
                    }
                    action?.Invoke(item.Key);
                    PlayAnim?.Invoke(item.Value);
                    PlayThreeGold?.Invoke(item.Value);
                    await SlotsHelper.Wait(2000, cancellationToken);
                    StopAnim?.Invoke();
                    await SlotsHelper.Wait(500, cancellationToken);
                }
            }
        }

        /// <summary>
        /// Ends the loop after the current pass and stops the flash on every visible item.
        /// </summary>
        public void StopAllMovie()
        {
            bTrue = false;
            for (int i = 0; i < scrollItems.Count; i++)
            {
                scrollItems[i].StopWin();
            }
        }

        /// <summary>
        /// index is a flat cell index, as laid out by InitScrollItems.
        /// </summary>
        public void PlayWin(int index)
        {
            scrollItems[index].PlayWin();
        }
        public void StopWin(int index)
        {
            scrollItems[index].StopWin();
        }
        
        /// <summary>
        /// 几列重置
        /// </summary>
        public void SetNormalSymbol()
        {
            // ResetItems re-rolls only the hidden items, so the shown symbols change only on the
            // next spin.
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].ResetItems(SlotsPigBankHelper.GetNormalSlotsItem(i));
            }

        }
        public void SetFreeGameSymbol()
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].ResetItems(SlotsPigBankHelper.GetFreeGameSlotsItem(i));
            }
        }
        public void SetBonusGame()
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                // All columns share the one bonus pool.
                slotsScrollColumns[i].ResetItems(SlotsPigBankHelper.GetBonusGameSlotsItem());
            }

        }
        public void SetBonusGameItem()
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].SetBonusGameItem();
            }
        }

        public void ReloadBonusItem(IList<int> result)
        {
            // values[i, r] is row r of column i.
            int[,] values = SlotsPigBankHelper.Result(result);
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].ReloadBonusItem(new int[] { values[i, 0], values[i, 1], values[i, 2] });
            }
        }
        /// <summary>
        /// 显示结果
        /// </summary>
        public void SetResult(IList<int> result,List<E_ThreeGoldPosType> types, List<E_ThreeGoldTweenPosType> tweentypes)
        {
            // types and tweentypes are indexed by column and need an entry for each column.
            int[,] values = SlotsPigBankHelper.Result(result);
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].SetResult(new int[] { values[i, 0], values[i, 1], values[i, 2] }, types[i],tweentypes[i]);
            }
        }

        public void SetBonusGameResult(IList<int> result)
        {
            int[,] values = SlotsPigBankHelper.Result(result);
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].SetBonusGameResult(new int[] { values[i, 0], values[i, 1], values[i, 2] });
            }
        }
        public void Reload(IList<int> result, List<E_ThreeGoldPosType> types)
        {
            int[,] values = SlotsPigBankHelper.Result(result);
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].Reload(new int[] { values[i, 0], values[i, 1], values[i, 2] }, types[i]);
            }
        }
        /// <summary>
        /// Column i may stop 0.3 * i s later than the first. Example: with scrollTime 1, the fifth
        /// column stops no sooner than 2.2 s after the start.
        /// </summary>
        public void Start()
        {
            {
                float time = 0;
                MusicSoundComponent.Instance.PlaySound("sound_pigbank_spin", 1f);
                foreach (var item in slotsScrollColumns)
                {
                    item.Start(time);
                    time += 0.3f;
                }
            }
        }

        public void FreeGameStart()
        {
            MusicSoundComponent.Instance.PlaySound("sound_pigbank_spin", 1f);
            float time = 0;
            foreach (var item in slotsScrollColumns)
            {
                item.FreeGameStart(time);
                time += 0.3f;
            }
        }

        public void BonusGameStart()
        {
            MusicSoundComponent.Instance.PlaySound("sound_pigbank_spin", 1f);
            float time = 0;
            foreach (var item in slotsScrollColumns)
            {
                item.BonusGameStart(time);
                time += 0.3f;
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            
            // Columns are disposed before the flat list, which holds the same item objects the
            // columns own.
            base.Dispose();
            ScrollFinish = null;
            PlayAnim = null;
            PlayThreeGold = null;
            StopAnim = null;
            foreach (var item in slotsScrollColumns)
                item.Dispose();
            slotsScrollColumns = null;
            foreach (var item in scrollItems)
                item.Dispose();
            scrollItems = null;

        }
    }
}
