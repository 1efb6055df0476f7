/*
 * Runs one reel column as a per-frame state machine over the cells taken from a GComponent's
 * children, laid out 174 units apart, with cells 0–2 above the view and 3–5 as the visible rows.
 * Start or FreeGameStart enters the Start state, where every cell moves by speed × deltaTime ×
 * time scale and wraps up by 1044 (six cells × 174) once past 522, taking a random card from the
 * pool. After scrollTime plus delayTime, and only if SetResult was called, the Result state writes
 * the three result cards into cells 3–5 and Down carries them to a 60-unit overshoot. Up then
 * tweens back to rest and fires ScrollFinish with the column index. InitItems or ResetItems must
 * fill the card pool before scrolling.
 */
using System;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIWL_2SlotsScrollColumnComponentAwakeSystem:AwakeSystem<FUIWL_2SlotsScrollColumnComponent,GComponent,int>
    {
        /// <summary>
        /// Runs when the column component is added with its GComponent and column index, as Create
        /// does.
        /// </summary>
        public override void Awake(FUIWL_2SlotsScrollColumnComponent self, GComponent gComponent, int index)
        {
            self.Awake(gComponent, index);
        }
    }

    [ObjectSystem]
    public class FUIWL_2SlotsScrollColumnComponentUpdateSystem:UpdateSystem<FUIWL_2SlotsScrollColumnComponent>
    {
        public override void Update(FUIWL_2SlotsScrollColumnComponent self)
        {
            self.Update();
        }
    }
    
    public class FUIWL_2SlotsScrollColumnComponent : Component
    {
        /// <summary>
        /// Cells in child order; indexes 3–5 hold the visible rows and 0–2 are the cells hidden
        /// again after a stop.
        /// </summary>
        private FUIWL_2ScrollItemComponent[] scrollItems;

        /// <summary>
        /// Seconds of free spinning before a result may be applied; SetSpeed sets 1 for the first
        /// speed value and 0.5 otherwise.
        /// </summary>
        private float scrollTime = 1f;

        /// <summary>
        /// Units per second, scaled each frame by Time.deltaTime and SlotsHelper.SlotsTimeScale.
        /// </summary>
        private int speed = 3500;

        private EScrollState scrollState;
        private List<int> result;
        private List<int> items;
        public Action<int> ScrollFinish;
        private float delayTime;
        private EScrollSpeed scrollSpeed;
        private int index;
        private List<int> InitItem;
        private List<FUIWL_2ScrollItemComponent> NoShowScrollItems;
        /// <summary>
        /// Set by SetResult; the Start state will not leave for Result until it is true.
        /// </summary>
        private bool isSetResult = false; //结果已确立
        /// <summary>
        /// True from the frame the result cards are written into cells 3–5 until the column enters
        /// Down, so they are not overwritten on wrap.
        /// </summary>
        private bool isResult=false; //获取结果
        /// <summary>
        /// Scaled seconds spent in the Start state, compared against scrollTime + delayTime.
        /// </summary>
        private float time;

        /// <summary>
        /// Pulls every child from the pool, remembers cells 0–2 as the ones to hide, then lays them
        /// out: cell 0 at -522, cell 3 at 0, cell 5 at 348.
        /// </summary>
        public void Awake(GComponent gComponen,int index)
        {
            this.index = index;
            this.result = new List<int>();
            this.items = new List<int>();
            InitItem = new List<int>();
            
            this.scrollItems = new FUIWL_2ScrollItemComponent[gComponen.numChildren]
                ;
            NoShowScrollItems = new List<FUIWL_2ScrollItemComponent>();
            
            for (var i = 0; i < gComponen.numChildren; i++)
            {
                scrollItems[i] = FUIWL_2ScrollItemComponent.GetFromPool(gComponen.GetChildAt(i), this);
            }

            scrollState = EScrollState.None;
            scrollSpeed = EScrollSpeed.Normal;
            delayTime = 0;
            time = 0;
            
            NoShowScrollItems.AddRange(GetNoVisibleItems());
         
            ResetPositon(0);
        }
        

        /// <summary>
        /// Copies the column's card pool, then draws one card per cell; InitItem is cleared first
        /// and grows as cells are filled, so each draw sees the earlier ones.
        /// </summary>
        public void InitItems(List<int> items)
        {
            this.items.Clear();
            this.items.AddRange(items);

            InitItem.Clear();
            for (var i = 0; i < scrollItems.Length; i++)
            {
                int initCardType = RandomInitItem();

                InitItem.Add(initCardType);
                scrollItems[i].SetData(initCardType);
            }
        }

        //设置其他item不显示或显示
        private void SetNoShowItemVisiable(bool isShow)
        {
            // Cells 0–2 are shown while spinning and hidden once the column stops.
            for (var i = 0; i < NoShowScrollItems.Count; i++)
            {
                NoShowScrollItems[i].SetVisiable(isShow);
            }
        }

        /// <summary>
        /// Only acts mid-spin after a result is known; it skips the remaining wait and goes
        /// straight to Result, placing the result cards once cell 3 reaches the placement window.
        /// </summary>
        public void StopImmediately()
        {
            if (scrollState != EScrollState.Start || !isSetResult)
                return;
            time = 0;
            delayTime = 0;
            isResult = false;
            isSetResult = false;
            scrollState = EScrollState.Result;
        }

        /// <summary>
        /// Copies the pool and drops every 12 if a 12 is already among this column's initial cards,
        /// and likewise for 13, so each appears at most once. Example: pool {1,12,12,13} with
        /// InitItem {12} leaves {1,13} to choose from.
        /// </summary>
        private int RandomInitItem()
        {
            List<int> items = new List<int>();
            for (int i = 0; i < this.items.Count; i++)
            {
                items.Add(this.items[i]);
            }

            //过滤，当前排轴已有金卡和白银卡则不能重新出现白银卡和金卡
            if (InitItem.Contains(12))
            {
                for (int i = items.Count - 1; i >=0 ; i--)
                {
                    if (items[i] == 12)
                    {
                        items.RemoveAt(i);
                    }
                }
            }

            if (InitItem.Contains(13))
            {
                for (int i = items.Count - 1; i >=0 ; i--)
                {
                    if (items[i] == 13)
                    {
                        items.RemoveAt(i);
                    }
                }
            }

            return items[RandomHelper.RandomNumber(0, items.Count)];
        }
        
        /// <summary>
        /// Returns a new array on each call; the board collects these once into its flat cell list.
        /// </summary>
        public FUIWL_2ScrollItemComponent[] GetVisibleItems()
        {
            return new[]
            {
               scrollItems[3],
               scrollItems[4],
               scrollItems[5]};
        }

        public FUIWL_2ScrollItemComponent[] GetNoVisibleItems()
        {
            return new[]
            {
                scrollItems[0],
                scrollItems[1],
                scrollItems[2]};
        }

        /// <summary>
        /// Replaces the card pool but rerandomizes only the first half of the cells (0–2 with six
        /// cells), so the visible cards stay as they are.
        /// </summary>
        public void ResetItems(List<int> items)
        {
            this.items.Clear();
            this.items.AddRange(items);
            for (var i = 0; i < scrollItems.Length/2; i++)
            {
                scrollItems[i].SetData(RandomItem());
            }
        }
        
        /// <summary>
        /// Builds the column wrapper from the GObject, parents it and adds this component with the
        /// wrapper's GComponent and the index, which runs the awake system above.
        /// </summary>
        public static FUIWL_2SlotsScrollColumnComponent Create(GObject gObject,Component parent,int index)
        {
            var item = FUIWL_2SlotsScrollColumn.Create(gObject);
            item.Parent = parent;
            
            return item.AddComponent<FUIWL_2SlotsScrollColumnComponent,GComponent,int>(item.self,index);
        }
        
        private int RandomItem()
        {
            return items[RandomHelper.RandomNumber(0,items.Count)];
        }

        /// <summary>
        /// Expects at least three cards, top to bottom for cells 3, 4 and 5; without this call the
        /// column never leaves the Start state.
        /// </summary>
        public void SetResult(int[] result)
        {
            isSetResult = true;
            this.result.Clear();
            this.result.AddRange(result);
        }

        /// <summary>
        /// Writes the cards straight into the visible cells with no scrolling.
        /// </summary>
        public void Reload(int[] result)
        {
            scrollItems[3].SetData(result[0]);
            scrollItems[4].SetData(result[1]);
            scrollItems[5].SetData(result[2]);
        }

        /// <summary>
        /// Adds to the current delay; Start and FreeGameStart overwrite delayTime, so this only
        /// counts when called after them.
        /// </summary>
        public void AddDelayTime(float time)
        {
            this.delayTime += time;
        }

        /// <summary>
        /// Clears any result from an earlier spin so the column waits for a new SetResult; the
        /// start delay applies only at the first speed value and is 0 otherwise.
        /// </summary>
        public void Start(float delayTime)
        {
            isSetResult = false;
            SetNoShowItemVisiable(true);
            this.delayTime = (int)scrollSpeed == 0 ? delayTime:0;
            scrollState = EScrollState.Start;
        }

        /// <summary>
        /// 免费次数滚轴开始
        /// </summary>
        public void FreeGameStart(float delayTime)
        {
            // Unlike Start, leaves isSetResult unchanged, so a result set before this call is
            // still used.
            this.delayTime = (int)scrollSpeed == 0 ? delayTime:0;
            SetNoShowItemVisiable(true);
            scrollState = EScrollState.Start;
        }
        
        public void SetSpeed(EScrollSpeed scrollSpeed)
        {
            this.scrollSpeed = scrollSpeed;
            
            // Speed value 0 gives 1 second of spin and keeps the delay; any other value gives 0.5
            // seconds and drops the pending delay.
            scrollTime = (int) scrollSpeed == 0 ? 1:0.5f;
            delayTime = (int) scrollSpeed == 0 ? delayTime:0;
        }

        public void Update()
        {
            switch (scrollState)
            {
                case EScrollState.None:
                    return;
                case EScrollState.Start:
                    foreach (var item in scrollItems)
                    {
                        // At 3500 units per second and 60 frames per second a cell moves about 58
                        // units per frame; a cell past 522 jumps up 1044 to close the loop without
                        // a gap.
                        item.Y += speed * Time.deltaTime * SlotsHelper.SlotsTimeScale;

                        if (item.Y > 522)
                        {
                            item.Y -= 1044;
                            item.SetData(RandomItem());
                        }
                    }

                    time += Time.deltaTime * SlotsHelper.SlotsTimeScale;
                    // Both the elapsed time and a known result are needed to move on.
                    if (time >= scrollTime + delayTime && isSetResult)
                    {
                        time = 0;
                        scrollState = EScrollState.Result;
                        isSetResult = false;
                    }

                    break;
                case EScrollState.Result:
                    // The window -522 to -348 is one cell height at the top of the layout, so
                    // cells 3–5 receive the result cards while still above their resting rows.
                    if (!isResult && scrollItems[3].Y>=-522  && scrollItems[3].Y<=-348)
                    {
                        scrollItems[3].SetData(result[0]);
                        scrollItems[4].SetData(result[1]);
                        scrollItems[5].SetData(result[2]);
                        isResult = true;
                    }
      
                    for (int i = 0; i < scrollItems.Length; i++)
                    {
                        scrollItems[i].Y += speed * Time.deltaTime * SlotsHelper.SlotsTimeScale;

                        if (scrollItems[i].Y > 522)
                        {
                            scrollItems[i].Y -= 1044;
                            // Once the result is placed, wrapping cells 3–5 keep their cards; the
                            // other cells still get random ones.
                            if (!isResult || (i != 3 && i != 4 && i != 5))
                            {
                                scrollItems[i].SetData(RandomItem());
                            }
                        }
                    }
                    
                    // Cell 3 is at or below -348 when the result is placed, so unless one frame's
                    // step exceeds 348 this holds in that same frame and Down starts at once.
                    if (isResult && scrollItems[3].Y <0)
                    {
                        isResult = false;
                        scrollState = EScrollState.Down;
                    }

                    break;
                case EScrollState.Down:
                    // Stops when the next step would bring cell 3 to 60 or beyond, then snaps
                    // every cell to its resting place plus 60 as an overshoot.
                    if (scrollItems[3].Y + speed*Time.deltaTime * SlotsHelper.SlotsTimeScale >= 60)
                    {
                        ResetPositon(60);
                        scrollState = EScrollState.Up;
                    }
                    else
                    {
                        for (int i = 0; i < scrollItems.Length; i++)
                        {
                            scrollItems[i].Y += speed * Time.deltaTime * SlotsHelper.SlotsTimeScale;
                            if (scrollItems[i].Y > 522)
                            {
                                scrollItems[i].Y -= 1044;
                            }
                        }
                    }

                    break;
                case EScrollState.Up:
                    for (int i = 0; i < scrollItems.Length; i++)
                    {
                        // Tweens each cell to -522 + i × 174 over 0.3 s, so cell 3 settles at 0;
                        // state, ScrollFinish and hiding run in this same frame, before the tween
                        // ends.
                        scrollItems[i].self.TweenMoveY(-522 + i * 174, 0.3f).SetEase(EaseType.QuartOut).SetTimeScale(SlotsHelper.SlotsTimeScale);
                    }

                    scrollState = EScrollState.None;
                    ScrollFinish?.Invoke(index);
                    SetNoShowItemVisiable(false);
                    break;
                // Does nothing; no code here sets this state.
                case EScrollState.FreeGamStart:
                    break;
            }
        }
        
        /// <summary>
        /// Places cell i at -522 + i × 174 + offset, for example cell 3 at 60 when offset is 60.
        /// </summary>
        private void ResetPositon(int offset)
        {
            for (var i = 0; i < scrollItems.Length; i++)
            {
                scrollItems[i].Y = -522+i*174+offset;
            }
        }

#region override

        /// <summary>
        /// Clears the cell type's pool before disposing each cell this column holds and dropping
        /// the lists.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
                return;
            
            base.Dispose();
            FUIWL_2ScrollItemComponent.DisposePool();
            ScrollFinish = null;

            foreach (var item in scrollItems)
            {
                item.Dispose();
            }

            scrollItems = null;
            result.Clear();
            result = null;
            items?.Clear();
            items = null;
        }

#endregion
    }
}
