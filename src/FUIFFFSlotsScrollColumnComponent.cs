/*
 * Runs one reel column as a state machine stepped every frame. Cells sit on a 162-pixel grid
 * starting at -324, move down at speed pixels per second, and jump up by 486 when they pass 162,
 * so the strip repeats. Start enters Start (or FreeGamStart), and the column keeps spinning until
 * scrollTime plus delayTime has passed and SetResult has been called. Result then writes random
 * cards and the result into the cells, Down runs until cell 2 reaches 60 below rest, and Up tweens
 * back, shows the result and raises ScrollFinish with the column's index. InitItems must supply
 * card ids before any random card is drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFFFSlotsScrollColumnComponentAwakeSystem : AwakeSystem<FUIFFFSlotsScrollColumnComponent, GComponent, int>
    {
        public override void Awake(FUIFFFSlotsScrollColumnComponent self, GComponent scrollItems, int index)
        {
            self.Awake(scrollItems, index);
        }
    }

    [ObjectSystem]
    public class FUIFFFSlotsScrollColumnComponentUpdateSystem : UpdateSystem<FUIFFFSlotsScrollColumnComponent>
    {
        public override void Update(FUIFFFSlotsScrollColumnComponent self)
        {
            self.Update();
        }

    }

    public class FUIFFFSlotsScrollColumnComponent : Component
    {
        /// <summary>
        /// Cell 2 is the one that ends on the shown row; GetVisibleItem, Reload and the Up state
        /// all use it.
        /// </summary>
        private FUIFFFScrollItemComponent[] scrollItems;
        private EScrollState scrollState;
        /// <summary>
        /// Card id from SetResult, written to cell 2 in Result and again in Up.
        /// </summary>
        private int result;
        /// <summary>
        /// Candidate card ids for RandomItem, filled by InitItems.
        /// </summary>
        private List<int> items;
        /// <summary>
        /// Invoked once per spin, from the Up state, with this column's index.
        /// </summary>
        public Action<int> ScrollFinish;
        /// <summary>
        /// Extra seconds added to scrollTime before Start may move on to Result; it is set by Start
        /// and SetFreeGameDelay and zeroed by StopImmediately.
        /// </summary>
        private float delayTime;
        private int index;
        /// <summary>
        /// Set by SetResult and cleared by Start and on entering Result; the spinning states never
        /// end while it is false.
        /// </summary>
        private bool isSetResult;
        /// <summary>
        /// Marks that the final cards were already written during the current Result phase.
        /// </summary>
        private bool isResult;
        private float time;
        private float scrollTime = 1.0f; //滚动时间
        private int offset = 60;    //下压距离
        private int speed = 3200; //滚动速度

        #region 扩圈滚动
        /// <summary>
        /// Counter for the numbered spin images; Start seeds it and GetScrollCardIndex steps it
        /// down.
        /// </summary>
        private int Scrollindex;
        #endregion
        public void Awake(GComponent gComponen, int index)
        {
            this.index = index;
            items = new List<int>();
            // One cell per child of the given component, in child order.
            scrollItems = new FUIFFFScrollItemComponent[gComponen.numChildren];
            for (int i = 0; i < gComponen.numChildren; i++)
            {
                scrollItems[i] = FUIFFFScrollItemComponent.GetFromPool(gComponen.GetChildAt(i), this);
            }
            scrollState = EScrollState.None;
            delayTime = 0;
            time = 0;
            // Cell i rests at -324 + 162*i, so cells 0, 1 and 2 rest at -324, -162 and 0.
            ResetPosition(0);
        }

        /// <summary>
        /// Copies the ids into this column's own list, then gives every cell a random card from
        /// them.
        /// </summary>
        public void InitItems(List<int> items)
        {
            this.items.Clear();
            this.items.AddRange(items);
            for (int i = 0; i < scrollItems.Length; ++i)
            {
                scrollItems[i].SetData(RandomItem());
            }
        }

        public FUIFFFScrollItemComponent GetVisibleItem()
        {
            // Always cell 2, so the column needs at least three children.
            return scrollItems[2];
        }

        /// <summary>
        /// Only acts while in Start with a result already set: it drops the remaining time and
        /// delay and jumps to Result. It does nothing in any other state.
        /// </summary>
        public void StopImmediately()
        {
            if (scrollState == EScrollState.Start && isSetResult)
            {
                time = 0;
                delayTime = 0;
                isResult = false;
                scrollState = EScrollState.Result;
            }
        }

        public static FUIFFFSlotsScrollColumnComponent Create(GObject gObject, Component parent, int index)
        {
            FUIFFF_SlotsScrollColumn slotsScrollColumn = FUIFFF_SlotsScrollColumn.Create(gObject);
            slotsScrollColumn.Parent = parent;
            return slotsScrollColumn.AddComponent<FUIFFFSlotsScrollColumnComponent, GComponent, int>(slotsScrollColumn.self, index);
        }

        private int RandomItem()
        {
            return items[RandomHelper.RandomNumber(0, items.Count)];
        }



        /// <summary>
        /// Does not change state; the spinning states poll isSetResult.
        /// </summary>
        public void SetResult(int result)
        {
            this.result = result;
            isSetResult = true;
        }

        /// <summary>
        /// Writes the card straight into the shown cell without scrolling, and leaves the stored
        /// result unchanged.
        /// </summary>
        public void Reload(int result)
        {
            scrollItems[2].SetData(result);
        }

        public void SetFreeGameDelay(float delayTime)
        {
            this.delayTime = delayTime;
        }

        /// <summary>
        /// Clears both flags so a result set during an earlier spin cannot end this one.
        /// Random.Range with ints excludes the maximum, so the counter starts between 4 and 11.
        /// </summary>
        public void Start(float delayTime, bool isFreeGame)
        {
            isSetResult = false;
            isResult = false;
            Scrollindex = UnityEngine.Random.Range(4, 12);
            this.delayTime = delayTime;
            scrollState = isFreeGame ? EScrollState.FreeGamStart : EScrollState.Start;
        }

        /// <summary>
        /// Steps the number down by one and wraps values of 1 or less to 10; for example 5 gives 4
        /// and 1 gives 10, so the images cycle from 10 down to 1.
        /// </summary>
        public int GetScrollCardIndex(int index)
        {
            index--;
            if (index <= 0)
            {
                index = 10;
            }
            return index;
        }

        public void Update()
        {
            switch (scrollState)
            {
                case EScrollState.FreeGamStart:
                    foreach (var scrollItem in scrollItems)
                    {
                        // Each frame a cell moves speed times deltaTime, about 53 pixels at 3200
                        // px/s and 1/60 s.
                        scrollItem.Y += speed * UnityEngine.Time.deltaTime;

                        // A cell past 162 jumps up three cell heights (486) and gets the next
                        // numbered image.
                        if (scrollItem.Y > 162)
                        {
                            scrollItem.Y -= 486;
                            // Both calls use the same counter value, so the shown image and the
                            // stored counter agree.
                            scrollItem.SetScrollCard(GetScrollCardIndex(Scrollindex));
                            Scrollindex = GetScrollCardIndex(Scrollindex);
                        }
                    }

                    time += UnityEngine.Time.deltaTime;
                    // The free-game phase ignores delayTime. Once the result is in, it updates the
                    // main component's Fa_Guang state and moves to Start with time back at 0,
                    // where the delay then applies.
                    if (time >= scrollTime && isSetResult)
                    {
                        Game.Scene.GetComponent<FUIFFFMainComponent>().SetFa_GuangState();
                        time = 0;
                        // scrollTime is set back to 1 second here.
                        scrollTime = 1.0f;
                        scrollState = EScrollState.Start;
                    }
                    break;
                case EScrollState.Start:
                    foreach (var scrollItem in scrollItems)
                    {
                        scrollItem.Y += speed * UnityEngine.Time.deltaTime;

                        if (scrollItem.Y > 162)
                        {
                            scrollItem.Y -= 486;
                            scrollItem.SetScrollCard(GetScrollCardIndex(Scrollindex));
                            Scrollindex = GetScrollCardIndex(Scrollindex);
                        }
                    }

                    time += UnityEngine.Time.deltaTime;
                    // For example, a column started with a 0.3 s delay leaves Start 1.3 s after
                    // the spin starts, but only if its result has arrived; otherwise it keeps
                    // spinning.
                    if (time >= scrollTime + delayTime && isSetResult)
                    {
                        time = 0;
                        scrollState = EScrollState.Result;
                        isSetResult = false;
                    }
                    break;
                case EScrollState.Result:
                    // The final cards are written once, while cell 2 is between -324 and -162, one
                    // to two cells above its rest position at 0.
                    if (!isResult && (scrollItems[2].Y >= -324 && scrollItems[2].Y <= -162))
                    {
                        scrollItems[0].SetData(RandomItem());
                        scrollItems[1].SetData(RandomItem());
                        scrollItems[2].SetData(result);
                        isResult = true;
                    }
                    for (int i = 0; i < scrollItems.Length; i++)
                    {
                        scrollItems[i].Y += speed * UnityEngine.Time.deltaTime;

                        if (scrollItems[i].Y > 162)
                        {
                            scrollItems[i].Y -= 486;

                            // After the result is written, cell 2 keeps its card if it wraps, and
                            // the other cells get new random cards.
                            if (!isResult || i != 2)
                            {
                                scrollItems[i].SetData(RandomItem());
                            }

                        }
                    }
                    // Cell 2 was negative when the result was written, so unless it wraps this
                    // normally holds in the same frame and Down starts at once.
                    if (isResult && scrollItems[2].Y < 0)
                    {
                        isResult = false;
                        scrollState = EScrollState.Down;
                    }
                    break;
                case EScrollState.Down:
                    // If the next step would carry cell 2 to 60 or beyond, all cells snap to rest
                    // plus 60 instead of overshooting. For example, from 20 with a 53-pixel step,
                    // 73 is at least 60, so they snap.
                    if ((scrollItems[2].Y + speed * UnityEngine.Time.deltaTime) >= offset)
                    {
                        ResetPosition(offset);
                        scrollState = EScrollState.Up;
                    }
                    else
                    {
                        for (int i = 0; i < scrollItems.Length; i++)
                        {
                            scrollItems[i].Y += speed * UnityEngine.Time.deltaTime;

                            if (scrollItems[i].Y > 162)
                            {
                                scrollItems[i].Y -= 486;
                            }
                        }
                    }
                    break;
                case EScrollState.Up:
                    for (int i = 0; i < scrollItems.Length; i++)
                    {
                        // Each cell tweens from 60 below rest back to its rest position over 0.3 s
                        // with QuadOut easing.
                        scrollItems[i].self.TweenMoveY(-324 + i * 162, 0.3f).SetEase(EaseType.QuadOut);
                    }
                    // Sets the result on cell 2 again, which also rewinds its icon to frame 0.
                    scrollItems[2].SetData(result);
                    if (scrollItems[2].IsFa)
                    {
                        scrollItems[2].PlayFa().Coroutine();
                    }

                    // The state is cleared before the callback, so Up lasts one frame and Update
                    // stays idle until the next Start.
                    scrollState = EScrollState.None;
                    ScrollFinish?.Invoke(index);
                    break;
            }
        }

        /// <summary>
        /// offset shifts every cell down by the same number of pixels.
        /// </summary>
        private void ResetPosition(int offset)
        {
            for (int i = 0; i < scrollItems.Length; i++)
            {
                scrollItems[i].Y = -324 + i * 162 + offset;
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed) return;
            base.Dispose();

            // Clears the cell component pool, then disposes this column's own cells and drops the
            // callback.
            ItemPoolComponent<FUIFFFScrollItemComponent>.DisposePool();

            ScrollFinish = null;

            foreach (var item in scrollItems)
            {
                item.Dispose();
            }
            scrollItems = null;

            items?.Clear();
            items = null;
        }
    }
}
