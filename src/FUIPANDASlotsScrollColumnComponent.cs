/*
 * Drives one reel column of the slot board. Its item components are stacked 160 units apart and
 * move down every frame while spinning. Any item that passes y 480 jumps back by 960 and gets a
 * random symbol. Update is called every frame by the update system and steps a spin through None,
 * Start, Result, Down, Up and back to None. Start or FreeGameStart begins the spin, but the column
 * cannot leave Start until SetResult has been called. The three result symbols are written into
 * items 3, 4 and 5 while item 3 is between y -480 and -320. When the Up stage begins the settle
 * tween, ScrollFinish reports the column index.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Forwards each frame's update to the column so the state machine in Update advances.
    /// </summary>
    [ObjectSystem]
    public class FUIPANDASlotsScrollColumnComponentUpdateSystem : UpdateSystem<FUIPANDASlotsScrollColumnComponent>
    {
        public override void Update(FUIPANDASlotsScrollColumnComponent self)
        {
            self.Update();
        }
    }

    public class FUIPANDASlotsScrollColumnComponent : Component
    {
        public System.Action<int> ScrollFinish;
        /// <summary>
        /// Minimum spin time in seconds before a set result is accepted. SetSpeed makes it 1 at
        /// Normal speed and 0.5 at any other speed.
        /// </summary>
        private float scrollTime = 1f;

        /// <summary>
        /// Movement in units per second, scaled by frame time and SlotsHelper.SlotsTimeScale. At a
        /// 1/60 s frame with scale 1, an item moves about 58 units.
        /// </summary>
        private const int speed = 3500;

        /// <summary>
        /// Extra seconds added to scrollTime for this column. Start sets the stagger and
        /// AddDelayTime lengthens it. Start, FreeGameStart and SetSpeed set it to 0 at any speed
        /// other than Normal.
        /// </summary>
        private float delayTime;

        private FUIPANDASlotsScrollItemComponent[] scrollItems;

        private EScrollSpeed scrollSpeed;
        private EScrollState scrollState;

        /// <summary>
        /// Column position on the board, reported back through ScrollFinish.
        /// </summary>
        private int index;

        /// <summary>
        /// The three symbols for items 3, 4 and 5, filled by SetResult.
        /// </summary>
        private List<int> result;
        /// <summary>
        /// Symbol pool for random fills while spinning.
        /// </summary>
        private List<int> items;
        /// <summary>
        /// Symbols picked for the initial layout so far; RandomInitItem reads it.
        /// </summary>
        private List<int> InitItem;

        /// <summary>
        /// True once a result has arrived since the last Start; the Start stage waits for it.
        /// </summary>
        private bool isSetResult;
        /// <summary>
        /// True once the result symbols have been written during the current Result stage.
        /// </summary>
        private bool isResult;

        /// <summary>
        /// Seconds spent in the current Start stage, scaled by SlotsTimeScale.
        /// </summary>
        private float time;

        /// <summary>
        /// Wraps each child of the column's GComponent in a pooled item component in child order,
        /// so array index matches child index. It then lines the items up from y -480 in 160-unit
        /// steps.
        /// </summary>
        public void Awake(GComponent gComponent, int index)
        {
            this.index = index;
            this.result = new List<int>();
            this.items = new List<int>();
            this.InitItem = new List<int>();

            this.scrollItems = new FUIPANDASlotsScrollItemComponent[gComponent.numChildren];

            for (int i = 0; i < gComponent.numChildren; i++)
            {
                this.scrollItems[i] = FUIPANDASlotsScrollItemComponent.GetFromPool(gComponent.GetChildAt(i), this);
            }

            this.scrollState = EScrollState.None;

            this.scrollSpeed = EScrollSpeed.Normal;

            delayTime = 0;

            time = 0;

            ResetPositon(0);
        }

        /// <summary>
        /// 初始化滚动卡牌列表
        /// </summary>
        /// <param name="items"></param>
        public void InitItems(List<int> items)
        {
            // The pool is copied first, because RandomInitItem draws from this.items.
            this.items.Clear();
            this.items.AddRange(items);
            InitItem.Clear();
            // Each pick is checked against the earlier ones, so InitItem grows as the loop runs.
            for (int i = 0; i < scrollItems.Length; i++)
            {
                int index = RandomInitItem();
                InitItem.Add(index);
                scrollItems[i].SetData(index);
            }
        }

        /// <summary>
        /// Acts only while spinning with a result already set. It skips the rest of the spin time
        /// and goes straight to the Result stage, clearing isResult so the symbols are written
        /// again. A stop before SetResult does nothing.
        /// </summary>
        public void StopImmediately()
        {
            if (scrollState == EScrollState.Start && isSetResult)
            {
                time = 0;
                delayTime = 0;
                isResult = false;
                isSetResult = false;
                scrollState = EScrollState.Result;
            }
        }

        /// <summary>
        /// Picks a random symbol from a copy of the pool. Once an 11 is in InitItem, every 11 is
        /// dropped from the candidates, and the same for 12. So the initial column gets at most one
        /// of each.
        /// </summary>
        private int RandomInitItem()
        {
            List<int> itemList = new List<int>();

            for (int j = 0; j < items.Count; j++)
            {
                itemList.Add(items[j]);
            }
            if (InitItem.Contains(11))
            {
                for (int j = itemList.Count - 1; j >= 0; j--)
                {
                    if (itemList[j] == 11)
                        itemList.RemoveAt(j);
                }
            }
            if (InitItem.Contains(12))
            {
                for (int j = itemList.Count - 1; j >= 0; j--)
                {
                    if (itemList[j] == 12)
                        itemList.RemoveAt(j);
                }
            }

            return itemList[RandomHelper.RandomNumber(0, itemList.Count)];
        }

        /// <summary>
        /// 获取滚动列表中当前可见度的卡牌
        /// </summary>
        /// <returns></returns>
        public FUIPANDASlotsScrollItemComponent[] GetVisibleItems()
        {
            // These are the same three items that receive the result symbols. The scroll component
            // appends them per column to build its flat cell list.
            return new FUIPANDASlotsScrollItemComponent[]{scrollItems[3], scrollItems[4], scrollItems[5] };
        }
        /// <summary>
        /// Free开局前设置随机卡牌
        /// </summary>
        /// <param name="items"></param>
        public void ResetItems(List<int> items)
        {
            this.items.Clear();
            this.items.AddRange(items);
            // Integer halving refills only the first half of the items. For example, six items
            // gives indices 0, 1 and 2; the rest keep their symbols.
            for (int i = 0; i < scrollItems.Length/2; i++)
            {
                scrollItems[i].SetData(RandomItem());
            }
        }

        /// <summary>
        /// 生成Item
        /// </summary>
        /// <param name="gObject"></param>
        /// <param name="parent"></param>
        /// <param name="index">当前Item列数</param>
        /// <returns></returns>
        public static FUIPANDASlotsScrollColumnComponent Create(GObject gObject, Component parent, int index)
        {
            // Builds the column's view wrapper from the GObject and parents it. Adding this
            // component with the wrapper's GComponent and column index runs Awake.
            FUIPANDASlotsScrollColumn fuiSlotsScrollColumn = FUIPANDASlotsScrollColumn.Create(gObject);
            fuiSlotsScrollColumn.Parent = parent;
            
            return fuiSlotsScrollColumn.AddComponent<FUIPANDASlotsScrollColumnComponent, GComponent, int>(fuiSlotsScrollColumn.self, index);
        }

        private int RandomItem()
        {
            return this.items[RandomHelper.RandomNumber(0, this.items.Count)];
        }

        /// <summary>
        /// 设置结果
        /// </summary>
        /// <param name="result"></param>
        public void SetResult(int[] result)
        {
            // Marks the result as ready so the Start stage can end. Only the first three entries
            // are used, for items 3, 4 and 5 in order.
            isSetResult = true;
            this.result.Clear();
            this.result.AddRange(result);
        }

        /// <summary>
        /// 刷新可视内容
        /// </summary>
        /// <param name="result"></param>
        public void Reload(int[] result)
        {
            // Writes the symbols straight into the three items, with no scrolling and no state
            // change.
            scrollItems[3].SetData(result[0]);
            scrollItems[4].SetData(result[1]);
            scrollItems[5].SetData(result[2]);
        }

        public void AddDelayTime(float time)
        {
            // Adds to the current delay, so repeated calls add up. A call after Start lengthens
            // that spin.
            delayTime += time;
        }

        /// <summary>
        /// 开始滚动
        /// </summary>
        /// <param name="delayTime"></param>
        public void Start(float delayTime)
        {
            // Clears any earlier result, so every Start needs a fresh SetResult.
            isSetResult = false;
            this.delayTime = scrollSpeed == EScrollSpeed.Normal ? delayTime : 0;
            scrollState = EScrollState.Start;
        }
        public void FreeGameStart(float delayTime)
        {
            // Unlike Start, keeps isSetResult, so a result set before this call still counts.
            this.delayTime = scrollSpeed == EScrollSpeed.Normal ? delayTime : 0;
            scrollState = EScrollState.Start;
        }

        public void SetSpeed(EScrollSpeed scrollSpeed)
        {
            this.scrollSpeed = scrollSpeed;
            this.scrollTime = scrollSpeed == EScrollSpeed.Normal ? 1f : 0.5f;
            // At Normal speed this assigns delayTime to itself and leaves it unchanged; at other
            // speeds it clears it.
            this.delayTime = scrollSpeed == EScrollSpeed.Normal ? delayTime : 0;
        }

        public void Update()
        {
            switch (this.scrollState)
            {
                case EScrollState.Start:
                    // The Start stage ends only when the time limit is reached and a result is
                    // set. Without SetResult the column keeps spinning.
                    foreach (FUIPANDASlotsScrollItemComponent item in this.scrollItems)
                    {
                        item.Y += speed * Time.deltaTime * SlotsHelper.SlotsTimeScale;

                        if (item.Y > 480)
                        {
                            item.Y -= 960;
                            item.SetData(RandomItem());
                        }
                    }

                    time += Time.deltaTime * SlotsHelper.SlotsTimeScale;

                    if (time >= this.scrollTime + this.delayTime)
                    {
                        if (isSetResult)
                        {
                            time = 0;
                            this.scrollState = EScrollState.Result;
                            isSetResult = false;
                        }
                    }
                    break;
                case EScrollState.Result:
                    // The result is written once, when item 3 is in the band from -480 to -320.
                    if (!isResult && scrollItems[3].Y >= -480 && scrollItems[3].Y <= -320)
                    {
                        scrollItems[3].SetData(this.result[0]);
                        scrollItems[4].SetData(this.result[1]);
                        scrollItems[5].SetData(this.result[2]);
                        isResult = true;
                    }
                    for (int i = 0; i < scrollItems.Length; i++)
                    {
                        scrollItems[i].Y += speed * Time.deltaTime * SlotsHelper.SlotsTimeScale;
                        if (scrollItems[i].Y > 480)
                        {
                            scrollItems[i].Y -= 960;
                            // After the result is written, items 3 to 5 keep their symbols when
                            // they wrap, while the others still get random ones.
                            if (!isResult || (i != 3 && i != 4 && i != 5))
                            {
                                scrollItems[i].SetData(RandomItem());
                            }
                        }

                    }

                    if (this.isResult)
                    {
                        // Item 3 is usually still above 0 right after the write, so this passes on
                        // the same frame. Down then carries item 3 on toward its landing spot.
                        if (this.scrollItems[3].Y < 0)
                        {
                            isResult = false;
                            this.scrollState = EScrollState.Down;
                        }
                    }

                    break;
                case EScrollState.Down:
                    // If the next step would put item 3 at y 60 or more, every item snaps 60 below
                    // its rest position instead. This overshoot is what Up tweens back. Items that
                    // pass 480 still wrap but keep their symbols.
                    if (this.scrollItems[3].Y + speed * Time.deltaTime * SlotsHelper.SlotsTimeScale >= 60)
                    {
                        this.ResetPositon(60);
                        this.scrollState = EScrollState.Up;
                    }
                    else
                    {
                        for (int i = 0; i < this.scrollItems.Length; i++)
                        {
                            this.scrollItems[i].Y += speed * Time.deltaTime * SlotsHelper.SlotsTimeScale;

                            if (this.scrollItems[i].Y > 480)
                            {
                                this.scrollItems[i].Y -= 960;
                            }
                        }
                    }
                    break;
                case EScrollState.Up:
                    for (int i = 0; i < this.scrollItems.Length; i++)
                    {
                        // Tweens item i to its rest y, -480 + i*160, over 0.3 s with a QuartOut
                        // ease. State becomes None and ScrollFinish fires in the same frame the
                        // tween starts, before it ends.
                        this.scrollItems[i].self.TweenMoveY(-480 + i * 160, 0.3f).SetEase(EaseType.QuartOut).SetTimeScale(SlotsHelper.SlotsTimeScale);
                    }
                    this.scrollState = EScrollState.None;
                    if (ScrollFinish != null)
                    {
                        ScrollFinish(this.index);
                    }
                    break;
                default:
                    break;
            }
        }

        private void ResetPositon(int offset)
        {
            for (int i = 0; i < this.scrollItems.Length; i++)
            {
                // Item i goes to -480 + i*160 + offset. With offset 0, item 3 sits at 0 and item 5
                // at 320.
                this.scrollItems[i].Y = -480 + i * 160 + offset;
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
                return;

            base.Dispose();
            ScrollFinish = null;
            // Besides disposing its own items, this calls the static DisposePool on the item
            // component type.
            ItemPoolComponent<FUIPANDASlotsScrollItemComponent>.DisposePool();

            foreach (FUIPANDASlotsScrollItemComponent item in this.scrollItems)
            {
                item.Dispose();
            }

            this.scrollItems = null;

            this.result.Clear();
            this.result = null;

            this.items?.Clear();
            this.items = null;
        }
    }
}
