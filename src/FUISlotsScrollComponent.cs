/*
 * Two components animate the slot reels. Each FUISlotsScrollColumnComponent owns one column of
 * pooled cells and runs a per-frame state machine in Update. The states go: Start spins and wraps
 * the cells; Result writes the three stop symbols into cells 3 to 5 while they are out of view;
 * Down overshoots by 60 pixels; Up tweens the cells back and raises ScrollFinish with the column
 * index. FUISlotsScrollComponent builds five columns and fifteen apertures from child groups and
 * gathers the visible cells into one list of fifteen. It staggers the column starts, passes
 * results to the columns and plays win highlights. SetResult must follow Start, because Start
 * clears the result flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ETModel;
using FairyGUI;
using UnityEngine;
using Vector2 = UnityEngine.Vector2;

namespace ETHotfix
{
    [ObjectSystem]
    public class FuiSlotsScrollColumnComponentAwakeSystem : AwakeSystem<FUISlotsScrollColumnComponent, GComponent, int>
    {
        public override void Awake(FUISlotsScrollColumnComponent self, GComponent gComponent, int index)
        {
            self.Awake(gComponent, index);
        }
    }

    [ObjectSystem]
    public class FuiSlotsScrollColumnComponentUpdateSystem : UpdateSystem<FUISlotsScrollColumnComponent>
    {
        public override void Update(FUISlotsScrollColumnComponent self)
        {
            self.Update();
        }
    }
    
    ///<summary>
    ///  一列图标的滚动组件 Pool
    ///</summary>
    public class FUISlotsScrollColumnComponent : Component
    {
        /// <summary>
        /// Minimum spin in seconds; the column's stagger delay is added to it.
        /// </summary>
        private float scrollTime = 1f;

        private FUIScrollItemComponent[] scrollItems;
        
        /// <summary>
        /// Pixels per second; at 60 fps a cell moves about 58 pixels a frame.
        /// </summary>
        private int speed = 3500;

        private EScrollState scrollState;

        /// <summary>
        /// Stop symbols for cells 3, 4 and 5, top to bottom.
        /// </summary>
        private List<int> result;

        /// <summary>
        /// Symbol pool from which random picks are drawn.
        /// </summary>
        private List<int> items;

        public Action<int> ScrollFinish;

        private float delayTime;

        private int index;

        /// <summary>
        /// Symbols placed by InitItems; RandomInitItem reads it to limit symbols 16 and 17.
        /// </summary>
        private List<int> InitItem;

        /// <summary>
        /// Set by SetResult; cleared by Start and when Update enters Result.
        /// </summary>
        private bool isSetResult;

        /// <summary>
        /// True once the stop symbols have been written during the current Result pass.
        /// </summary>
        private bool isResult;

        private float time;

        public void Awake(GComponent gComponen, int index)
        {
            this.index = index;
            result = new List<int>();
            items = new List<int>();
            InitItem = new List<int>();
            // One cell per child; cells 3 to 5 are indexed directly, so a column needs at least
            // six children.
            scrollItems = new FUIScrollItemComponent[gComponen.numChildren];
            for (int i = 0; i < gComponen.numChildren; i++)
            {
                scrollItems[i] = FUIScrollItemComponent.GetFromPool(gComponen.GetChildAt(i),this);
            }
            scrollState = EScrollState.None;
            time = 0f;
            delayTime = 0f;
            // Rest layout is -480 + i*160: cell 0 sits at -480, cell 3 at 0 and cell 5 at 320.
            ResetPositon(0);
        }

       
        public void InitItems(List<int> items)
        {
            this.items.Clear();
            this.items.AddRange(items);
            
            InitItem.Clear();
            for (int i = 0; i < scrollItems.Length; i++)
            {
                // InitItem grows inside this loop, so each pick sees the symbols already placed.
                int random = RandomInitItem();
                InitItem.Add(random);
                scrollItems[i].SetData(random);
            }
        }


        private int RandomInitItem()
        {
            List<int> tempItems = new List<int>();
            for (int i = 0; i < items.Count; i++)
            {
                tempItems.Add(items[i]);
            }

            // Once a 16 or 17 has been placed, both are dropped from the candidates, so the
            // initial column holds at most one of them.
            if (InitItem.Contains(16) || InitItem.Contains(17))
            {
                for (int j = tempItems.Count-1; j >=0; j--)
                {
                    if (tempItems[j] == 16 || tempItems[j] == 17)
                    {
                        tempItems.RemoveAt(j);
                    }
                }
            }

            return tempItems[RandomHelper.RandomNumber(0, tempItems.Count)];
        }

        /// <summary>
        /// 立即停止滚动
        /// </summary>
        public void StopImmediately()
        {
            // Does nothing unless the column is spinning and a result has been set; otherwise it
            // skips the remaining spin time and delay.
            if (scrollState == EScrollState.Start && isSetResult)
            {
                time = 0f;
                delayTime = 0f;
                isResult = false;
                scrollState = EScrollState.Result;
            }
        }

        public FUIScrollItemComponent[] GetVisibleItems()
        {
            // These three cells rest at y 0, 160 and 320 and form the visible rows.
            return new[] {scrollItems[3], scrollItems[4], scrollItems[5]};
        }

        /// <summary>
        /// 根据滚动增添的动物种类重置
        /// </summary>
        /// <param name="items"></param>
        public void ResetItems(List<int> items)
        {
            this.items.Clear();
            this.items.AddRange(items);
            // Integer division: only the first half of the cells are redrawn now; the rest change
            // as they wrap during spinning.
            for (int i = 0; i < scrollItems.Length/2; i++)
            {
                scrollItems[i].SetData(RandomItem());
            }
        }

        public void Reload(int[] result)
        {
            // Writes the stop symbols directly, with no spin.
            scrollItems[3].SetData(result[0]);
            scrollItems[4].SetData(result[1]);
            scrollItems[5].SetData(result[2]); 
        }

        private int RandomItem()
        {
            return items[RandomHelper.RandomNumber(0, items.Count)];
        }

        public static FUISlotsScrollColumnComponent Create(GObject gObject, Component parent, int index)
        {
            FUISlotsScrollColumn fUISlotsScrollColumn = FUISlotsScrollColumn.Create(gObject);
            fUISlotsScrollColumn.Parent = parent;
            // The GComponent and index given here reach Awake through the AwakeSystem above.
            return fUISlotsScrollColumn.AddComponent<FUISlotsScrollColumnComponent, GComponent, int>(fUISlotsScrollColumn.self,index);
        }

        public void SetResult(int[] result)
        {
            // Lets Update leave Start once enough time has passed.
            isSetResult = true;
            this.result.Clear();
            this.result.AddRange(result);
        }

        public void Start(float delayTime)
        {
            // Drops any earlier result, so SetResult must be called after this.
            isSetResult = false;
            this.delayTime = delayTime;
            scrollState = EScrollState.Start;
        }

        public void Update()
        {
            switch (scrollState)
            {
                case EScrollState.Start:
                    foreach (FUIScrollItemComponent item in scrollItems)
                    {
                        // Positive y moves down. 960 is six rows of 160, so a cell passing 480
                        // re-enters above the top: y 500 becomes -460 and gets a random symbol.
                        item.Y += speed * Time.deltaTime;
                        if (item.Y > 480)
                        {
                            item.Y -= 960;
                            item.SetData(RandomItem());
                        }
                    }

                    time += Time.deltaTime;

                    // With a 1.2 s stagger, a column spins at least 2.2 s and then stops only once
                    // a result is present.
                    if (time >= scrollTime + delayTime && isSetResult)
                    {
                        time = 0f;
                        scrollState = EScrollState.Result;
                        isSetResult = false;
                    }

                    break;
                case EScrollState.Result:
                    if (!isResult)
                    {
                        // Stop symbols are written only while cell 3 is between -480 and -320,
                        // above the visible rows, so the swap is hidden.
                        if (scrollItems[3].Y >= -480 && scrollItems[3].Y <= -320)
                        {
                            scrollItems[3].SetData(result[0]);
                            scrollItems[4].SetData(result[1]);
                            scrollItems[5].SetData(result[2]);
                            isResult = true;
                        }
                    }

                    for (int i = 0; i < scrollItems.Length; i++)
                    {
                        scrollItems[i].Y += speed * Time.deltaTime;
                        if (scrollItems[i].Y > 480)
                        {
                            scrollItems[i].Y -= 960;
                            // After the write, cells 3 to 5 keep their stop symbols when they
                            // wrap; the other cells stay random.
                            if (!isResult || (i!=3&&i!=4&&i!=5))
                            {
                                scrollItems[i].SetData(RandomItem());
                            }
                        }
                    }
                    // Cell 3 is still negative right after the write, so this switches to Down in
                    // that same frame.
                    if (isResult && scrollItems[3].Y < 0)
                    {
                        isResult = false;
                        scrollState = EScrollState.Down;    
                    }
                    break;
                case EScrollState.Down: 
                    // Moves until the next step would carry cell 3 past 60, then snaps every cell
                    // to the rest layout shifted down 60 pixels.
                    if (scrollItems[3].Y + speed * Time.deltaTime >= 60)
                    {
                        ResetPositon(60);
                        scrollState = EScrollState.Up;
                    }
                    else
                    {
                        for (int i = 0; i < scrollItems.Length; i++)
                        {
                            scrollItems[i].Y += speed * Time.deltaTime;
                            if (scrollItems[i].Y > 480)
                            {
                                // Wraps without new symbols, so the written results survive.
                                scrollItems[i].Y -= 960;
                            }
                        }
                    }
                    
                    break;
                case EScrollState.Up:
                    for (int i = 0; i < scrollItems.Length; i++)
                    {
                        // Each cell tweens back to its rest row over 0.3 s, giving a bounce up
                        // from the overshoot.
                        scrollItems[i].self.TweenMoveY(-480+i*160,0.3f).SetEase(EaseType.QuartOut);
                    } 
                    
                    scrollState = EScrollState.None;
                    // Fires in the same frame the tweens start, before they finish.
                    ScrollFinish?.Invoke(index);
                    break;
                case EScrollState.FreeGamStart:
                    break;
                    
                default: break;
            }
        }

        private void ResetPositon(int offset)
        {
            for (int i = 0; i < scrollItems.Length; i++)
            {
                scrollItems[i].Y = -480+i*160 + offset;
            }
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            // The shared cell pool is disposed before this column's own cells.
            ItemPoolComponent<FUIScrollItemComponent>.DisposePool();
            foreach (FUIScrollItemComponent scrollItem in scrollItems)
            {
                scrollItem.Dispose();
            }

            scrollItems = null;
            ScrollFinish = null;
            result.Clear();
            result = null;
            items?.Clear();
            items = null;
        }
    }
    
    /// <summary>
    /// 老虎机滚动
    /// </summary>
    [ObjectSystem]
    public class FUISlotsScrollComponentAwakeSystem : AwakeSystem<FUISlotsScrollComponent, FUISlotsScroll>
    { 
        public override void Awake(FUISlotsScrollComponent self, FUISlotsScroll component)
        {
            self.Awake(component);
        }
    }
    
    ///<summary>
    ///  老虎机滚动
    ///</summary>
    public class FUISlotsScrollComponent : Component
    {
        /// <summary>
        /// Filled in child order from the scrollColums group, up to five columns.
        /// </summary>
        private FUISlotsScrollColumnComponent[] slotsScrollColumns;
        
        /// <summary>
        /// Visible cells, column-major: index = column*3 + row. Index 7 is column 2, middle row.
        /// </summary>
        private List<FUIScrollItemComponent> scrollItems;
        
        /// <summary>
        /// PlayWin uses one index for both an aperture and a visible cell.
        /// </summary>
        private FUIAperture[] apertures;

        private int CardRandomType;

        public Action<int> ScrollFinish { get; set; }
        public void Awake(FUISlotsScroll component)
        {
            slotsScrollColumns = new FUISlotsScrollColumnComponent[5];
            apertures = new FUIAperture[15];
            int t = 0;
            int k = 0;
            for (int i = 0; i < component.self.numChildren; i++)
            {
                if (component.self.GetChildAt(i).group == component.scrollColums)
                {
                    slotsScrollColumns[t] = FUISlotsScrollColumnComponent.Create(component.self.GetChildAt(i),this,t);
                    t++;
                }
                else if (component.self.GetChildAt(i).group == component.aperturelist)
                {
                    apertures[k++] = FUIAperture.Create(component.self.GetChildAt(i));
                }
            }

            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                // Each column forwards its index and plays the stop sound, so the sound plays once
                // per column.
                slotsScrollColumns[i].ScrollFinish = (index =>
                {
                    ScrollFinish?.Invoke(index);
                    MusicSoundComponent.Instance.PlaySound("sound_Bangup_Stop", 1f);
                });
            }

            // Init needs the columns created above; InitScrollItems then collects the cells they
            // expose.
            this.Init();
            InitScrollItems();
        }


        public void StopImmediately()
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].StopImmediately();
            }
        }

        public void SetFu(int index, bool isWin)
        {
            scrollItems[index].SetIcon("DFDC_Fu");
            var transition = scrollItems[index].Icon.component.GetTransition(isWin ? "chang" : "duan");
            // The transition then follows the engine time scale instead of ignoring it.
            transition.ignoreEngineTimeScale = false;
            transition.Play();
        }
        public void SetLuo(int index, bool isWin)
        {
            scrollItems[index].SetIcon("DFDC_Luo");
            var transition = scrollItems[index].Icon.component.GetTransition(isWin ? "FreeGame" : "t2");
            transition.ignoreEngineTimeScale = false;
            transition.Play();
        }

        public Vector2 TransformPoint(int index, GObject gObject)
        {
            return scrollItems[index].TransformPoint(gObject);
        }
        /// <summary>
        /// 播放光圈特效
        /// </summary>
        public void Apertures(int index, bool isVisible)
        {
            // Page 1 with the frame shown marks a highlighted cell; page 0 with the frame hidden
            // clears it.
            apertures[index].di.selectedIndex = isVisible?1:0;
            apertures[index].frame.visible = isVisible;
        }

        public void ResetTongLuo()
        {
            for (int i = 0; i < 15; i++)
            {
                PlayTongLuo(i,false);
            }
        }

        public void PlayTongLuo(int index, bool isVisible)
        {
            apertures[index].di.selectedIndex = isVisible ? 1 : 0;
            apertures[index].state.selectedIndex = isVisible?1:0;
        }

        /// <summary>
        /// 图标初始值   15个
        /// </summary>
        public void Init()
        {
            CardRandomType = 2;
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                // Each column gets five random symbols for its index, with random type 2.
                slotsScrollColumns[i].InitItems(SlotsDFDCHelper.GetDFDCRandomSlotsItem(5,i,(E_Slots_CardRandomType)CardRandomType));
            }

            for (int i= 0;i<apertures.Length;i++)
            {
                // Aperture transitions follow the engine time scale.
                apertures[i].t1.ignoreEngineTimeScale = false;
            }
        }

        private void InitScrollItems()
        {
            scrollItems = new List<FUIScrollItemComponent>();
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                scrollItems.AddRange(slotsScrollColumns[i].GetVisibleItems());
            }
        }
        /// <summary>
        /// 设置遮罩
        /// </summary>
        /// <param name="index"></param>
        public void SetMask(int index, bool isMask)
        {
            scrollItems[index].SetMask(isMask);
        }

        public void SetAllMask(bool isMask)
        {
            foreach (FUIScrollItemComponent scrollItem in scrollItems)
            {
                scrollItem.SetMask(isMask);
            }
        }
        /// <summary>
        /// 播放中奖
        /// </summary>
        /// <param name="info"></param>
        /// <param name="cancellationToken"></param>
        public async ETVoid PlayWin(List<List<int>> info, List<int> all_Info,CancellationToken cancellationToken)
        {
            // Masks everything, then shows each winning line unmasked with apertures for 500 ms
            // and remasks it. After that, every winning cell is shown together for 1400 ms. Three
            // lines take about 2.9 s. The music runs alongside.
            SetAllMask(true);
            PlayMusic(info.Count, cancellationToken).Coroutine();
            foreach (List<int> item in info)
            {
                foreach (int i in item)
                {
                    SetMask(i,false);
                    PlayApertures(i,cancellationToken).Coroutine();
                }
                await SlotsHelper.Wait(500,cancellationToken);
                SetAllMask(true);
            }

            foreach (int key in all_Info)
            {
                scrollItems[key].SetMask(false);
            }
            foreach (int i in all_Info)
            {
                Apertures(i, true);
                apertures[i].t1.Play();
            }
            // Apertures shown for all winning cells stay up this long before everything is
            // cleared.
            await SlotsHelper.Wait(1400,cancellationToken);
            HideAllApertures();
            SetAllMask(false);
            MusicSoundComponent.Instance.PlaySound("sound_Bangup_End", 1f);
        }


        public void StopAllMovie()
        {
            for (int i = 0; i < apertures.Length; i++)
            {
                apertures[i].di.selectedIndex = 0;
                apertures[i].frame.visible = false;
                apertures[i].t1.Stop();
            }

            foreach (FUIScrollItemComponent scrollItemComponent in scrollItems)
            {
                scrollItemComponent.SetMask(false);
            }
        }


        /// <summary>
        /// One line plays one sound, two lines play two and three or more play three, 500 ms apart;
        /// a count of 0 still plays the first.
        /// </summary>
        private async ETVoid PlayMusic(int count, CancellationToken cancellationToken)
        {
            MusicSoundComponent.Instance.PlaySound("sound_dfdc_line_1", 1f);
            if (count > 2)
            {
                await SlotsHelper.Wait(500, cancellationToken);
                MusicSoundComponent.Instance.PlaySound("sound_dfdc_line_2", 1f);
                await SlotsHelper.Wait(500, cancellationToken);
                MusicSoundComponent.Instance.PlaySound("sound_dfdc_line_3", 1f);
            }
            else if (count > 1)
            {
                await SlotsHelper.Wait(500, cancellationToken);
                MusicSoundComponent.Instance.PlaySound("sound_dfdc_line_2", 1f);
            }

        }
        /// <summary>
        /// 处理动画隐藏
        /// </summary>
        private void HideAllApertures()
        {
            for (int i = 0; i < apertures.Length; i++)
            {
                Apertures(i, false);
            }
        }
        /// <summary>
        /// 处理光圈动画
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async ETVoid PlayApertures(int index,CancellationToken cancellationToken)
        {
            // Used for one line's highlight; PlayWin's 500 ms wait runs alongside this one.
            Apertures(index, true);
            await SlotsHelper.Wait(500, cancellationToken);
            Apertures(index, false);
        }

        /// <summary>
        /// 设置普通老虎动态资源
        /// </summary>
        public void SetNormalSymbol()
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].ResetItems(SlotsDFDCHelper.GetNormalSlotsItem(i));
            }
        }
        /// <summary>
        /// 设置老虎特殊资源
        /// </summary>
        public void SetFreeGameSymbol()
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].ResetItems(SlotsDFDCHelper.GetFreeGameSlotsItem(i));
            }
        }

        /// <summary>
        /// 设置停止结果
        /// </summary>
        /// <param name="result"></param>
        public void SetResult(IList<int> result)
        {
            // SlotsDFDCHelper.Result turns the flat list into a [column, row] grid; each column
            // takes its three rows.
            int[,] results = SlotsDFDCHelper.Result(result);
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].SetResult(new int[] { results[i, 0], results[i, 1], results[i, 2] });
            }
           
        }

        public void Reload(List<int> result)
        {
            int[,] results = SlotsDFDCHelper.Result(result);
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].Reload(new int[] { results[i, 0], results[i, 1], results[i, 2] });
            }
        }

        public void Start()
        {
            // Stagger delays of 0, 0.3, 0.6, 0.9 and 1.2 s, so the columns stop left to right.
            float delayTime = 0f;
            foreach (FUISlotsScrollColumnComponent item in slotsScrollColumns)
            {
                item.Start(delayTime);
                delayTime += 0.3f;
            }
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            ScrollFinish = null;
            // Visible cells are disposed here and again by their columns; the IsDisposed guard
            // makes the second call return at once.
            foreach (FUIScrollItemComponent itemComponent in scrollItems)
            {
                itemComponent.Dispose();
            }

            scrollItems.Clear();
            scrollItems = null;
            foreach (FUISlotsScrollColumnComponent item in slotsScrollColumns)
            {
                item.Dispose();
            }

            slotsScrollColumns = null;
            foreach (FUIAperture fuiAperture in apertures)
            {
                fuiAperture.Dispose();
            }

            apertures = null;
        }
    }
}
